/*
 * Marks the game as ad-free after a market purchase and draws an invisible button on phase 1 of
 * the game. The first instance hooks StoreEvents.OnMarketPurchase, and any purchase then writes
 * "noAds" = 10, the value StartUp compares against. OnGUI chooses a button rectangle by screen
 * aspect ratio, and a click only sets Sounds.playButton.
 */
using System.Collections.Generic;
using UnityEngine;
using Soomla;
using Soomla.Store;
using Soomla.Store.Example;

namespace Soomla.Store.Example
{
    public class purchaseAds : MonoBehaviour
    {
        //instance
        private static purchaseAds instance = null;

        public void onSoomlaStoreInitialized()
        {

        }

        /// <summary>
        /// Ignores which item was bought, so every market purchase, coin packs included, sets
        /// noAds.
        /// </summary>
        public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
        {

            Debug.Log("Purchased PRO version");
            PlayerPrefs.SetInt("noAds",10);
        }
        void Start()
        {
            // The static field is never cleared, so only the first instance in a run subscribes
            // and later copies do nothing here.
            if (instance == null)
            {
                instance = this;
                // The lambda drops purchaseToken and passes null for extra, because
                // onMarketPurchase uses neither.
                StoreEvents.OnMarketPurchase += (pvi, purchaseToken, payload, extra) => instance.onMarketPurchase(pvi, payload, null);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        void OnGUI()
        {
            //iPad
            if (Ball.Phase == 1)
            {
                //Screen ratio (845,1125);f=0.7511
                if (((float)Screen.width / Screen.height > 0.74f) && ((float)Screen.width / Screen.height < 0.76f))
                {
                   
                    // Used when width/height is strictly between 0.74 and 0.76. For example,
                    // 768x1024 gives 0.75, which yields a square button 76.8 px wide at (222.7,
                    // 727).
                    if (GUI.Button(new Rect((Screen.width * 0.29f), (Screen.height * 0.71f), (Screen.width * 0.1f), (Screen.width * 0.1f)), string.Empty, GUIStyle.none))
                    {
                        // this object was clicked - do something
                        Sounds.playButton = true;
                    }
                
                }
                else
                {
                   
                    // Any other aspect ratio gets a larger square, 15% of the screen width, placed
                    // further left.
                    if (GUI.Button(new Rect((Screen.width * 0.20f), (Screen.height * 0.7f), (Screen.width * 0.15f), (Screen.width * 0.15f)), string.Empty, GUIStyle.none))
                    {
                        // this object was clicked - do something
                        Sounds.playButton = true;
                    }
                   
                }
            }
        }

    }

}
