/*
 * Holds the message texts shown to the player through DialogController; ShopController uses the
 * purchase, store error and billing ones.
 */
namespace Velnotia
{
	internal class Dialogs
	{
		public const string NOT_ENOUGH_MONEY = "Not enough cash";
		public const string REWARDED_VIDEO_NOT_AVAILABLE = "Video is not available at the moment";
		public const string REWARDED_VIDEO_FETCH_FAILED = "Rewarded video fetch failed";
		public const string MARKET_PURCHASE_CANCELLED = "Purchase has been cancelled";
		public const string STORE_ERROR = "Unexpected store error";
		/// <summary>
		/// These texts must stay in step with the amounts added by ShopController.onMarketPurchase.
		/// </summary>
		public const string BOUGHT_40K = "You have + $40 000!";
		public const string BOUGHT_100K = "You have + $100 000!";
		public const string BILLING_NOT_SUPPORTED = "Billing is not supported";
		public const string BILLING_SUPPORTED = "Billing is supported";
	}
}
