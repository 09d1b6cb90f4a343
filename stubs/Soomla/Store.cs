// Stand-in for the SOOMLA store: the game's catalogue and a billing service that takes no payment (a purchase is
// cancelled unpaid); only a test may make one pay.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public class VirtualCategory
    {
        public VirtualCategory(string name, List<string> goodsItemIds) { }
    }

    public class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public PurchaseWithMarket(string productId, double price) { }
    }

    public class PurchasableVirtualItem
    {
        public string ItemId { get; private set; }

        protected PurchasableVirtualItem(string itemId) { ItemId = itemId; }
    }

    public class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string itemId) : base(itemId) { }
    }

    public class SingleUseVG : VirtualGood
    {
        /// <summary>
        /// This stub keeps only the item id and drops the name, description and purchase type,
        /// unlike SOOMLA, whose items keep them.
        /// </summary>
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(itemId) { }
    }

    public class VirtualCurrency { }

    public class VirtualCurrencyPack { }

    public static class StoreEvents
    {
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
        public static Action<int> OnUnexpectedStoreError = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
        public static Action OnBillingSupported = delegate { };
        public static Action OnBillingNotSupported = delegate { };
    }

    public static class SoomlaStore
    {
        internal static IStoreAssets assets;

        public static void Initialize(IStoreAssets storeAssets)
        {
            assets = storeAssets;
            StoreEvents.OnSoomlaStoreInitialized();
        }

        public static void StartIabServiceInBg() { Debug.Log("Store: billing service started"); }

        public static void StopIabServiceInBg() { Debug.Log("Store: billing service stopped"); }
    }

    public static class StoreInventory
    {
        const int ItemNotFoundError = 1;

        /// <summary>
        /// Set by a test alone: the next purchase is paid.
        /// </summary>
        public static bool nextPurchasePaid;

        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = null;
            if (SoomlaStore.assets != null)
                foreach (VirtualGood good in SoomlaStore.assets.GetGoods())
                    if (good.ItemId == itemId) item = good;
            if (item == null)
            {
                StoreEvents.OnUnexpectedStoreError(ItemNotFoundError);
                return;
            }
            StoreEvents.OnMarketPurchaseStarted(item);
            // No market is reached here: unless nextPurchasePaid is set, the purchase is cancelled
            // at once, where SOOMLA would open the platform's billing flow.
            if (nextPurchasePaid)
            {
                nextPurchasePaid = false;
                StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
            }
            else
            {
                Debug.Log("Store: purchase of " + itemId + " cancelled, nothing paid");
                StoreEvents.OnMarketPurchaseCancelled(item);
            }
        }
    }
}
