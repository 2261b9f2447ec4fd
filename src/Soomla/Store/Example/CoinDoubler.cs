/*
 * Connects a button to the purchase of the Soomla item named after this GameObject, and disables
 * the button when the coindouble flag is already stored.
 */
using Soomla.Store;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
    public class CoinDoubler : MonoBehaviour
    {
        [SerializeField]
        private Button coin2XButton;

        private void Start()
        {
            if (PlayerPrefsX.GetBool("coindouble"))
            {
                // A disabled button still gets the listener below but cannot be clicked.
                this.coin2XButton.GetComponent<Button>().interactable = false;
            }
            this.coin2XButton.onClick.AddListener(delegate
            {
                this.coin2XButtonClicked();
            });

        }

        private void coin2XButtonClicked()
        {
            try
            {
                // The item id comes from the GameObject name, so the object must be named
                // coin_double for this to buy the coin doubler.
                StoreInventory.BuyItem(base.gameObject.name);
            }
            catch (Exception ex)
            {
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }
    }
}
