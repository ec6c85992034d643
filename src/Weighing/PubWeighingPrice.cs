/*
 * Works out the charge for a load from price rules stored in pound_price rows whose pound_type is
 * 'default'. The constructor and ReloadPriceRule both load the rules. A "默认" row sets a flat
 * DefaultPrice. Each "花式" row becomes a tonnage range with a unit price. CalAmount charges weight
 * × unit price when the weight in tons falls inside a range, and the flat price otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Weighing.BLL;

namespace Weighing
{
    /// <summary>
    /// 计价类
    /// </summary>
    public class PubWeighingPrice
    {
        //单价,货物满足此值时,按此价格计费
        private double DefaultPrice { set; get; }
        //花式计价的门槛,以此值为界限
        private double CriticalWeight { set; get; }
        //花式计价规则
        private double[][] rules = null;


        public PubWeighingPrice()
        {
            setPriceRule();
        }


        /// <summary>
        /// 计算当前计价方式下的价格
        /// </summary>
        /// <param name="weight">货物重量(单位公斤)</param>
        /// <returns>返回这批货物的费用.</returns>
        public double CalAmount(double weight)
        {
            // Input is in kilograms, and the ranges are compared in tons; for example 2500 kg
            // becomes 2.5.
            weight *= 0.001;    //单位换为吨.
            // With no matching range the flat price is returned as it is, not multiplied by
            // weight.
            double total = this.DefaultPrice;
            if (this.rules != null)
            {
                foreach (double[] rule in rules)
                {
                    // Ranges are half-open, start included and end excluded. The first match wins,
                    // in base_point descending order. Example: rule [2, 5, 30] and 2500 kg gives
                    // 2.5 × 30 = 75.00.
                    if (weight >= rule[0] && weight < rule[1])
                    {
                        total = weight * rule[2];
                        break;
                    }
                }
            }
            return Math.Round(total, 2);   //返回四舍五入两位小数.
        }

        /// <summary>
        /// 重载计价规则
        /// </summary>
        public void ReloadPriceRule()
        {
            setPriceRule();
        }

        /// <summary>
        /// 设置计价规则
        /// </summary>
        private void setPriceRule()
        {
            string sql = "SELECT * FROM  pound_price WHERE pound_type = 'default' ORDER BY base_point DESC ";
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            // With no rows the earlier price and rules are kept; before any load these are 0 and
            // null, so CalAmount returns 0.
            if (dt.Rows.Count > 0)
            {
                List<double[]> lists = new List<double[]>();
                string rule;
                double start, end, unitPrice;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rule = dt.Rows[i]["cond_type"].ToString();
                    start = dt.Rows[i]["start_point"].ToString().ToDouble();
                    end = dt.Rows[i]["end_point"].ToString().ToDouble();
                    unitPrice = dt.Rows[i]["unit_price"].ToString().ToDouble();
                    if (rule == "默认")
                    {
                        this.DefaultPrice = unitPrice;          //默认价格
                        this.CriticalWeight = Math.Max(start, end);   //这个重量是基准重量,不用于计价,之计算时,重量就是此值
                    }
                    else if (rule == "花式")
                    {
                        // Min and Max make a row with start and end swapped still form a valid
                        // range.
                        double[] lsp = new double[3] { Math.Min(start, end), Math.Max(start, end), unitPrice };
                        lists.Add(lsp);
                    }
                    // The array is rebuilt from the growing list on each row, so after the loop it
                    // holds every "花式" range read.
                    this.rules = lists.ToArray();
                }
            }
        }

    }
}
