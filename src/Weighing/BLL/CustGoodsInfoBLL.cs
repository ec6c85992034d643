/*
 * Singleton price lookup for a customer and goods pair. A price set for the pair in
 * BMP_CUSTOMERPRICE is used first. Failing that, the goods' tiered prices are read from
 * BSE_COMMODITY, and the customer's level picks a tier, with tier 0 as the fallback. Lookups by
 * code and by name follow the same path through parallel helpers. GetSyncVersion gives the highest
 * SYNCVERSION stored in this class's table.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class CustGoodsInfoBLL : DataDB<CustGoodsInfoEntity>
    {
        private CustGoodsInfoBLL() { }

        /// <summary>
        /// 单态对象
        /// </summary>
        private static CustGoodsInfoBLL _instance = null;

        /// <summary>
        /// 同步对象
        /// </summary>
        private static readonly object SyncObject = new object();

        /// <summary>
        /// 获取单态对象
        /// </summary>
        public static CustGoodsInfoBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new CustGoodsInfoBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 获取最高的同步记录号
        /// </summary>
        /// <returns></returns>
        public Int64 GetSyncVersion()
        {
            string sql = $@"SELECT MAX(SYNCVERSION) FROM {this.TableName}";
            return db.ExecuteScalar<Int64>(sql);
        }


        /// <summary>
        /// 根据客户编码和商品编码查询商品价格
        /// </summary>
        /// <param name="custCode">客户编码</param>
        /// <param name="goodsCode">商品编码</param>
        /// <returns></returns>

        public decimal? GetCustGoodsPrice(string custCode, string goodsCode)
        {

            // Once a matching customer price row exists, its CustPrice is returned as is, without
            // the tier fallback below.
            CustGoodsModel model = GetCustGoodsModel(custCode, goodsCode);

            if (model != null)
            {
                return model.CustPrice;
            }

            decimal? result = null;
            int level = GetCustLevel(custCode);
            Dictionary<int, decimal> dict = GetGoodsPrice(goodsCode);
            // The dictionary is empty when no goods row is found, so the result stays null;
            // otherwise key 0 is always present. GetCustLevel returns 0, so this yields the
            // VENDERPRICE base price; a level from 1 to 8 would pick VENDERPRICE1 to VENDERPRICE8.
            if (dict.Count > 0 && dict.ContainsKey(0))
            {
                if (dict.ContainsKey(level))
                {
                    result = dict[level];
                }
                else
                {
                    result = dict[0];
                }
            }

            return result;
        }

        /// <summary>
        /// 根据客户名称和商品名称查询商品价格
        /// </summary>
        /// <param name="custName"></param>
        /// <param name="goodsName"></param>
        /// <returns></returns>
        /// 
        public decimal? GetCustGoodsPriceByName(string custName, string goodsName)
        {
            // Same query as GetCustGoodsModel, but matched on customer and goods name. Only rows
            // with CustStatus and GoodsStatus "Y" are kept, and the one with the latest EffectTime
            // is taken.
            CustGoodsModel model = db.Fetch<CustGoodsModel>($@"
                SELECT B.CUSTPRICE,C.custcode CUSTCODE
                FROM 
                  BMP_GOODS A 
	              LEFT JOIN BMP_CUSTOMERPRICE B ON A.GOODSCODE=B.goodscode
                  left join BMP_CUSTOMER c on b.custcode=c.custcode
                WHERE C.CUSTNAME=? AND A.GOODSNAME=?",custName,goodsName)
                .Where(p => p.CustStatus == "Y" && p.GoodsStatus == "Y")
                .OrderByDescending(p => p.EffectTime).FirstOrDefault();

            if (model != null)
            {
                return model.CustPrice;
            }

            decimal? result = null;
            int level = GetCustLevelByName(custName);
            Dictionary<int, decimal> dict = GetGoodsPriceByName(goodsName);
            if (dict.Count > 0 && dict.ContainsKey(0))
            {
                if (dict.ContainsKey(level))
                {
                    result = dict[level];
                }
                else
                {
                    result = dict[0];
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns 0, so name lookups use the base tier.
        /// </summary>
        int GetCustLevelByName(string custName)
        {
            return 0;
        }

        Dictionary<int, decimal> GetGoodsPriceByName(string goodsName)
        {
            // Single quotes in the name are doubled so it fits inside the SQL string literal.
            string sql = $"SELECT VENDERPRICE,VENDERPRICE1,VENDERPRICE2,VENDERPRICE3,VENDERPRICE4,VENDERPRICE5,VENDERPRICE6,VENDERPRICE7,VENDERPRICE8 FROM BSE_COMMODITY WHERE CCDOCODEOLD = '{goodsName?.Replace("'", "''")}'";
            Dictionary<int, decimal> dict = new Dictionary<int, decimal>();
            // The tier query goes through weight_informationBLL.Instance.GetDataTable, not this
            // class's db, and only the first row returned is used.
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow dataRow = dt.Rows[0];
                // An empty or non-numeric VENDERPRICE leaves price0 at 0.
                decimal.TryParse(dataRow["VENDERPRICE"].ToString(), out decimal price0);
                dict.Add(0, price0);
                for (int i = 1; i <= 8; i++)
                {
                    // An unparseable tier falls back to the base price, e.g. VENDERPRICE 12.5 with
                    // VENDERPRICE3 empty gives dict[3] = 12.5.
                    if (!decimal.TryParse(dataRow["VENDERPRICE" + i.ToString()].ToString(), out decimal price))
                    {
                        price = price0;
                    }                    
                    dict.Add(i, price);
                }
            }
            return dict;
        }
        
        CustGoodsModel GetCustGoodsModel(string custCode,string goodsCode)
        {
            // The two arguments fill the ? placeholders in order. Among rows with both statuses
            // "Y", the newest EffectTime wins, and no match returns null.
            return db.Fetch<CustGoodsModel>($@"
                SELECT B.CUSTPRICE,C.custcode CUSTCODE
                FROM 
                  BMP_GOODS A 
	              LEFT JOIN BMP_CUSTOMERPRICE B ON A.GOODSCODE=B.goodscode
                  left join BMP_CUSTOMER c on b.custcode=c.custcode
                WHERE C.CUSTCODE=? AND A.GOODSCODE=?", custCode, goodsCode)
                .Where(p=>p.CustStatus=="Y" && p.GoodsStatus == "Y")
                .OrderByDescending(p=>p.EffectTime).FirstOrDefault();
        }

        /// <summary>
        /// Always returns 0, so code lookups use the base tier.
        /// </summary>
        int GetCustLevel(string custCode)
        {
            return 0;
        }

        Dictionary<int, decimal> GetGoodsPrice(string goodsCode)
        {
            // Same tier read as GetGoodsPriceByName, but filtered on the goods code.
            string sql = $"SELECT VENDERPRICE,VENDERPRICE1,VENDERPRICE2,VENDERPRICE3,VENDERPRICE4,VENDERPRICE5,VENDERPRICE6,VENDERPRICE7,VENDERPRICE8 FROM BSE_COMMODITY WHERE CCDODEOLD = '{goodsCode?.Replace("'", "''")}'";
            Dictionary<int, decimal> dict = new Dictionary<int, decimal>();
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow dataRow = dt.Rows[0];
                decimal.TryParse(dataRow["VENDERPRICE"].ToString(), out decimal price0);
                dict.Add(0, price0);
                for (int i = 1; i <= 8; i++)
                {
                    if (!decimal.TryParse(dataRow["VENDERPRICE" + i.ToString()].ToString(), out decimal price))
                    {
                        price = price0;
                    }

                    dict.Add(i, price);
                }
            }
            return dict;
        }
    }
}
