/*
 * Declares the Soomla store catalog that IAPInitializer passes to SoomlaStore.Initialize: one coin
 * currency, three coin packs bought through the market, and two lifetime goods for ad removal and
 * coin doubling. Each item's id is repeated as the market product id in its PurchaseWithMarket and
 * as a constant below. IAPInitializer compares purchased ids against the same literal strings.
 * GetCategories returns an empty array, so no categories are defined.
 */
using Soomla.Store;

namespace Soomla.Store.Example
{
    public class GameAssets : IStoreAssets
    {
        public static VirtualCurrency ICEHOP_CURRENCY = new VirtualCurrency("Coin", string.Empty, "currency_icehop");
        /// <summary>
        /// Pack arguments are name, description, item id, currency amount, target currency id and
        /// market purchase; the target id must equal ICEHOP_CURRENCY's item id.
        /// </summary>
        public static VirtualCurrencyPack BAG_OF_COIN = new VirtualCurrencyPack("500 Coins", "Get bag full of 500 coins", "bag_of_coin", 500, "currency_icehop", new PurchaseWithMarket("bag_of_coin", 0.99));
        public static VirtualCurrencyPack SACK_OF_COIN = new VirtualCurrencyPack("1000 Coins", "Get sack full of 1000 coins", "sack_of_coin", 1000, "currency_icehop", new PurchaseWithMarket("sack_of_coin", 1.99));
        /// <summary>
        /// The 500, 1000 and 2000 amounts go to Soomla's currency balance; IAPInitializer
        /// separately adds its own fixed amounts to the TotalCoin preference.
        /// </summary>
        public static VirtualCurrencyPack PILE_OF_COIN = new VirtualCurrencyPack("2000 Coins", "Get pile of 2000 coins", "pile_of_coin", 2000, "currency_icehop", new PurchaseWithMarket("pile_of_coin", 3.99));
        /// <summary>
        /// 0.99000000953674316 is 0.99 converted from float to double.
        /// </summary>
        public static VirtualGood COIN_DOUBLE = new LifetimeVG("Coin Doubler", "This will double all coin collection.", "coin_double", new PurchaseWithMarket("coin_double", 0.99000000953674316));
        public static VirtualGood REMOVE_AD = new LifetimeVG("Remove Ad", "This will remove all ads from game.", "remove_ads_iap", new PurchaseWithMarket("remove_ads_iap", 0.99000000953674316));
        public const string REMOVE_AD_ID = "remove_ads_iap";
        public const string COIN_DOUBLE_ID = "coin_double";
        public const string ICEHOP_CURRENCY_ITEM_ID = "currency_icehop";
        public const string BAG_OF_COIN_ID = "bag_of_coin";
        public const string SACK_OF_COIN_ID = "sack_of_coin";
        public const string PILE_OF_COIN_ID = "pile_of_coin";
        public int GetVersion()
        {
            return 0;
        }

        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[]
	        {
		        GameAssets.ICEHOP_CURRENCY
	        };
        }

        public VirtualGood[] GetGoods()
        {
            // REMOVE_AD and COIN_DOUBLE are lifetime goods, so each is owned at most once.
            return new VirtualGood[]
	        {
                GameAssets.REMOVE_AD,
                GameAssets.COIN_DOUBLE,
		      
	        };
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            return new VirtualCurrencyPack[]
	        {
                GameAssets.BAG_OF_COIN,
                GameAssets.SACK_OF_COIN,
                GameAssets.PILE_OF_COIN
                
	        };
        }

        public VirtualCategory[] GetCategories()
        {
            return new VirtualCategory[0];
        }
    }
}
