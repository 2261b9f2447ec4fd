/*
 * Starts market purchases of the three coin packs and the coin doubler by Soomla item id, and logs
 * any exception thrown instead of passing it on.
 */
using Soomla.Store;
using System;
using UnityEngine;

namespace Soomla.Store.Example
{
    public class BuyCoins : MonoBehaviour
    {
        private void Start()
        {
        }

        private void BuyPileOfCoin()
        {
            try
            {
                // The id must match an item id in GameAssets; a completed purchase arrives through
                // StoreEvents.OnMarketPurchase, which IAPInitializer handles.
                StoreInventory.BuyItem("pile_of_coin");
            }
            catch (Exception ex)
            {
                // The error is logged here, so a failed purchase call does not stop the calling
                // code.
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }

        private void BuyBagOfCoin()
        {
            try
            {
                StoreInventory.BuyItem("bag_of_coin");
            }
            catch (Exception ex)
            {
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }

        private void BuySackOfCoin()
        {
            try
            {
                StoreInventory.BuyItem("sack_of_coin");
            }
            catch (Exception ex)
            {
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern as the packs, but buys the lifetime coin_double good.
        /// </summary>
        private void coin2XButtonClicked()
        {
            try
            {
                StoreInventory.BuyItem("coin_double");
            }
            catch (Exception ex)
            {
                Debug.LogError("Error In-App-Purchase : " + ex.Message);
            }
        }
    }
}
