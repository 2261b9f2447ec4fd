/*
 * Keeps one IAP handler alive across scene loads. It registers for Soomla store events,
 * initializes the store with GameAssets, and applies the reward for each market purchase according
 * to its item id. Rewards are written to PlayerPrefs or PlayerPrefsX and mirrored into the
 * PalyerPrefControllerScript on the PlayerPrefsStore object. Coin packs are also shown on the
 * TotalCoin text mesh, and each reward plays a purchase sound.
 */
using Soomla.Store;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store.Example
{
    public class IAPInitializer : MonoBehaviour
    {
        public GameObject reward;

        public AudioClip BuySound;
        private AudioSource audioSource;
        private Canvas canvas;
        private GameObject BagImage;

        /// <summary>
        /// The field is static, so the first instance is remembered across scene loads and later
        /// copies can find it.
        /// </summary>
        private static IAPInitializer instance = null;

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
                DontDestroyOnLoad(this.gameObject);
            }
            else
            {
                // Destroys only this component, not its GameObject, so the duplicate object stays
                // in the scene.
                Destroy(this);
            }
        }

        private void Start()
        {
            // Subscribing before SoomlaStore.Initialize means any event raised during
            // initialization reaches these handlers.
            StoreEvents.OnSoomlaStoreInitialized += new StoreEvents.Action(this.onSoomlaStoreInitialized);
            StoreEvents.OnMarketPurchase += new Action<PurchasableVirtualItem, string, Dictionary<string, string>>(this.onMarketPurchase);
            SoomlaStore.Initialize(new GameAssets());
            // The AudioSource is only added here in Start, so PlayAudio called before Start would
            // find audioSource null.
            gameObject.AddComponent<AudioSource>();
            audioSource = GetComponent<AudioSource>();


        }

        public void onSoomlaStoreInitialized()
        {
        }

        public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
        {
            // Only the purchased item's id is used; payload and extra are ignored.
            saveIAP(pvi.ItemId);

        }
        private void saveIAP(string var)
        {
            // REMOVE AD
            if (var == "remove_ads_iap")
            {
                // AdMobManager, ApplovinManager and RemoveAds read this flag to decide whether ads
                // are shown.
                PlayerPrefsX.SetBool("removeAd", true);
                // GameObject.Find needs an active object named PlayerPrefsStore in the current
                // scene; otherwise it returns null and this call throws.
                GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().removeAd = true;
                PlayAudio();
            }

            // These are separate ifs, but any id matches at most one branch.
            int Current;

            // bag of coins purchase
            if (var == "bag_of_coin")
            {
                Current = PlayerPrefs.GetInt("TotalCoin");
                // E.g. a stored total of 120 becomes 620; the text mesh, the controller and the
                // preference all get the same value.
                Current += 500;
                GameObject.Find("TotalCoin").GetComponent<tk2dTextMesh>().text = Current.ToString();
                GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().TotalCoin = Current;
                PlayerPrefs.SetInt("TotalCoin", Current);
                PlayAudio();
            }

            // sacks of coin purchase
            if (var == "sack_of_coin")
            {
                Current = PlayerPrefs.GetInt("TotalCoin");
                // Adds 1500 to the stored total, e.g. 120 becomes 1620.
                Current += 1500;
                GameObject.Find("TotalCoin").GetComponent<tk2dTextMesh>().text = Current.ToString();
                GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().TotalCoin = Current;
                PlayerPrefs.SetInt("TotalCoin", Current);
                PlayAudio();
            }

            // pile of coin purchase
            if (var == "pile_of_coin")
            {
                Current = PlayerPrefs.GetInt("TotalCoin");
                // Adds 3000 to the stored total, e.g. 120 becomes 3120.
                Current += 3000;
                GameObject.Find("TotalCoin").GetComponent<tk2dTextMesh>().text = Current.ToString();
                GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().TotalCoin = Current;
                PlayerPrefs.SetInt("TotalCoin", Current);
                PlayAudio();
            }

            // coin double 
            if (var == "coin_double")
            {
                // Stored under coindouble, which CoinDoubler reads to disable its button.
                PlayerPrefsX.SetBool("coindouble", true);
                GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().coindouble = true;
                print(PlayerPrefsX.GetBool("coindouble"));
                PlayAudio();
            }
        }

        private  void PlayAudio()
        {
            // PlayOneShot lets purchase sounds overlap without cutting each other off.
            audioSource.PlayOneShot(BuySound);
        }
    }
}
