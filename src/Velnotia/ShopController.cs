/*
 * Connects the Soomla store to the game: init subscribes to the store events and then initializes
 * the store with CarStoreAssets, and the buy methods start a market purchase by item id. A started
 * purchase blocks the shop UI. Success, cancellation and store errors each show a dialog and
 * unblock the shop, and a successful purchase also adds the pack's money through
 * MainMenuButtonHandler.
 */
using System;
using Soomla.Store;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Velnotia;

namespace Velnotia
{
	public class ShopController
	{
		static bool billingIsSupported = false;

		public static void init ()
		{
			// The handlers are attached before initialization so that early events are not missed;
			// each call to init adds them again.
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnUnexpectedStoreError += onUnexpectedErrorInStore;
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnBillingSupported += onBillingSupported;
			StoreEvents.OnBillingNotSupported += onBillingNotSupported;
			SoomlaStore.Initialize (new CarStoreAssets ());
		}

		private static void onSoomlaStoreInitialized ()
		{
			Debug.Log ("Soomla inited");
		}
		
		private static void onMarketPurchaseStarted (PurchasableVirtualItem pvi)
		{			
			UnityEngine.Object.FindObjectOfType<ShopHandler> ().blockShop ();

		}
		
		private static void onMarketPurchase (PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
		{											
			// The item id picks the amount: the 40K pack adds 40000 and the 100K pack 100000, each
			// with a three-second dialog.
			if (pvi.ItemId == CarStoreAssets.PACK_40K_ID) {
				addMoney (40000);
				DialogController.showGlobalDialog (Dialogs.BOUGHT_40K, 3.0f);
			}

			if (pvi.ItemId == CarStoreAssets.PACK_100K_ID) {
				addMoney (100000);
				DialogController.showGlobalDialog (Dialogs.BOUGHT_100K, 3.0f);
			}		

			UnityEngine.Object.FindObjectOfType<ShopHandler> ().unblockShop ();
		}

		private static void addMoney (int sum)
		{
			UnityEngine.Object.FindObjectOfType<MainMenuButtonHandler> ().addCoins (sum);			
		}

		private static void onMarketPurchaseCancelled (PurchasableVirtualItem pvi)
		{			
			DialogController.showGlobalDialog (Dialogs.MARKET_PURCHASE_CANCELLED, 3.0f);			
			UnityEngine.Object.FindObjectOfType<ShopHandler> ().unblockShop ();
		}
		
		/// <summary>
		/// The int error code is ignored, and the player sees one generic store error message.
		/// </summary>
		private static void onUnexpectedErrorInStore (int message)
		{
			DialogController.showGlobalDialog (Dialogs.STORE_ERROR, 3.0f);			
			UnityEngine.Object.FindObjectOfType<ShopHandler> ().unblockShop ();
		}

		private static void onBillingSupported ()
		{
			billingIsSupported = true;
		}

		private static void onBillingNotSupported ()
		{			
			DialogController.showGlobalDialog (Dialogs.BILLING_NOT_SUPPORTED, 3.0f);
		}
		
		public static void buy40K ()
		{
			StoreInventory.BuyItem (CarStoreAssets.PACK_40K_ID);
		}
		
		public static void buy100K ()
		{
			StoreInventory.BuyItem (CarStoreAssets.PACK_100K_ID);
		}


	}

	

	
}
