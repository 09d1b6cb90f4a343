/*
 * Describes the in-app store catalogue for the Soomla store: two single-use money packs bought
 * through the platform market, grouped in one category, with no virtual currencies or currency
 * packs.
 */
using System.Collections.Generic;
using Soomla.Store;

internal class CarStoreAssets : IStoreAssets
{		
	/// <summary>
	/// ShopController.onMarketPurchase compares these item ids to decide how much money to grant,
	/// while the market ids are the product ids on the platform market.
	/// </summary>
	public const string PACK_40K_ID = "pack_40k";
	public const string PACK_100K_ID = "pack_100k";
	public const string PACK_40K_MARKET_ID = "velnotia_40k_money_pack";
	public const string PACK_100K_MARKET_ID = "velnotia_100k_money_pack";

	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory ("General", new List<string> (){PACK_40K_ID, PACK_100K_ID});	
	
	public static VirtualGood PACK_40K = new SingleUseVG("40 000 game bucks", "$40K to buy new rides or upgrade existing", PACK_40K_ID, new PurchaseWithMarket(PACK_40K_MARKET_ID, 2));
	public static VirtualGood PACK_100K = new SingleUseVG("100 000 game bucks", "$100K to buy new rides or upgrade existing", PACK_100K_ID, new PurchaseWithMarket(PACK_100K_MARKET_ID, 5));

	public int GetVersion ()
	{
		return 0;
	}
	
	public VirtualCurrency[] GetCurrencies ()
	{
		return new VirtualCurrency[]{ };
	}
	
	public VirtualGood[] GetGoods ()
	{		
		return new VirtualGood[] {PACK_40K, PACK_100K};
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks ()
	{				
		return new VirtualCurrencyPack[]{ };
	}
	
	public VirtualCategory[] GetCategories ()
	{
		return new VirtualCategory[]{ GENERAL_CATEGORY };
	}

}
