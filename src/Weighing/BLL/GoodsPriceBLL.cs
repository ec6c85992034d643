/*
 * Manages goods price rows as a lazily created singleton built on DataDB<GoodsPriceEntity>, and
 * works alongside the goods rows held by a PresetInfoBLL of type GoodPresetInfo. Saving splits one
 * input dictionary in two. Keys without "Price" go to the goods row. The goods row is then looked
 * up by GoodsCode, and its "Field" keys become a price row keyed by GoodsId. Deletion removes the
 * goods row first and removes its price rows only after that succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using Weighing.Entity;
using Weighing.Comm;

namespace Weighing.BLL
{
    /// <summary>
    /// 货品价格信息表
    /// 构造方法私有化，外部引用实例通过Instance来获得。
    /// </summary>
    public class GoodsPriceBLL : DataDB<GoodsPriceEntity>
    {
        /// <summary>
        /// Goods-row access shared by deletion and price saving; GoodsId in a price row refers to
        /// the ID of one of these rows.
        /// </summary>
        private PresetInfoBLL goodsPresetBLL = new PresetInfoBLL(PresetType.GoodPresetInfo);

        private GoodsPriceBLL()
        {
        }

        private static GoodsPriceBLL instance = null;

        private static readonly object syncRoot = new object();

        /// <summary>
        /// The instance
        /// </summary>
        public static GoodsPriceBLL Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new GoodsPriceBLL();
                        }
                    }
                }

                return instance;
            }
        }

        public GoodsPriceModel GetByName(string name)
        {
            // An empty name returns null without querying, the same result as a name with no
            // matching row.
            if (name.IsEmpty())
            {
                return null;
            }

            GoodsPriceModel model = db.FirstOrDefault<GoodsPriceModel>("select Id,GoodsName,Price,GoodsCode,Field1 from T_Base_GoodsPrice where GoodsName=@name", name);
            if (model != null)
            {
                // Only the row's Price column feeds the levels.
                model.PriceLevels = GetPrices(model.Id, model.Price);
            }

            return model;
        }

        public int DeleteGoodsAndPrices(int goodsId)
        {
            int result = goodsPresetBLL.Delete(goodsId);
            // Price rows are removed only when the goods-row delete affected at least one row;
            // otherwise that count is returned unchanged.
            if (result > 0)
            {
                result = Delete(p => p.GoodsId == goodsId);
            }

            return result;
        }

        public int SaveGoodsByDict(Dictionary<string, object> dicts, int id)
        {
            int result;
            if (goodsPresetBLL.GetModel("ID", id) == null)
            {
                // For example, keys GoodsCode, Price and Field3 leave GoodsCode and Field3 for the
                // goods row, while the whole dictionary, Price included, still goes to GetPrices.
                Dictionary<string, object> dictPresetInfo = dicts.Where(p => !p.Key.Contains("Price")).ToDictionary(p => p.Key, p => p.Value);
                result = db.Insert(dictPresetInfo, DbNameManager.PresetInfo, "ID");
                if (result > 0)
                {
                    // Price saving runs only after the insert reports success, and its count
                    // replaces the insert's.
                    result = GetPrices(dicts);
                }
            }
            else
            {
                // On update every key containing "Price" is likewise dropped, so only the remaining
                // columns of the goods row change.
                Dictionary<string, object> dictPresetInfo = dicts.Where(p => !p.Key.Contains("Price")).ToDictionary(p => p.Key, p => p.Value);
                PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.GoodPresetInfo);
                result = presetInfoBLL.Update(dictPresetInfo, p => p.ID == id);
                if (result > 0)
                {
                    result = GetPrices(dicts);
                }
            }

            return result;
        }

        private int GetPrices(Dictionary<string, object> dicts)
        {
            int result = 0;
            // dicts must hold both a Price key and a GoodsCode key, because the dictionary indexer
            // throws for an absent key.
            decimal defaultPrice = Utils.ObjToDecimal(dicts["Price"], 0);
            PresetInfoEntity presetInfoEntity = goodsPresetBLL.GetModel("GoodsCode", dicts["GoodsCode"]);
            // If no goods row has this GoodsCode, nothing is written and 0 is returned.
            if (presetInfoEntity != null)
            {
                Dictionary<string, object> priceDict = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> item in dicts)
                {
                    // Every key containing Field is converted to decimal, with the base price
                    // passed as ObjToDecimal's second argument.
                    if (item.Key.Contains("Field"))
                    {
                        decimal price = Utils.ObjToDecimal(item.Value, defaultPrice);
                        priceDict.Add(item.Key, price);
                    }
                }

                // An existing price row for this goods ID is updated in place; GoodsId is added
                // only on insert, where it is also passed as the key column.
                if (Get(p => p.GoodsId == presetInfoEntity.ID) != null)
                {
                    result = Update(priceDict, p => p.GoodsId == presetInfoEntity.ID);
                }
                else
                {
                    priceDict.Add("GoodsId", presetInfoEntity.ID);
                    result = db.Insert(priceDict, DbNameManager.GoodsPrice, "GoodsId");
                }           
            }

            return result;
        }

        private Dictionary<int, decimal> GetPrices(int goodsId, decimal price)
        {
            Dictionary<int, decimal> levels = new Dictionary<int, decimal>();
            // Levels are numbered 1 to 8, so a price of 12.5 gives {1:12.5, …, 8:12.5}.
            for (int i = 1; i <= 8; i++)
            {
                levels.Add(i, price);
            }

            return levels;
        }
    }
}
