/*
 * When the removeAd flag is stored, disables the collider of the scene object named Ad and greys
 * out its ButtonGraphic child; RemoveButtonClicked starts the remove_ads_iap market purchase.
 */
using Soomla.Store;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
    public class RemoveAds : MonoBehaviour
    {
        [SerializeField]
        private Button removeButton;

        private void Start()
        {
            if(PlayerPrefsX.GetBool("removeAd"))
            {
                GameObject.Find("Ad").GetComponent<BoxCollider>().enabled = false;
                // 103/255 on each channel gives a mid grey at full alpha; both Find and FindChild
                // must find their object, or this line throws.
                GameObject.Find("Ad").transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().color = new Color(103f / 255f, 103f / 255f, 103f / 255f, 1f);
            }
        }

        private void RemoveButtonClicked()
        {
            try
            {
                StoreInventory.BuyItem("remove_ads_iap");
            }
            catch (Exception ex)
            {
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }
    }
}
