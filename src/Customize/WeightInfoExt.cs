/*
 * Splits a weighing record into its first and second weighings by time, for callers that need them
 * in the order they happened.
 */
using System;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize
{
    public static class WeightInfoExt
    {
        /// <summary>
        /// 请传入称重数据状态为“称重完成”或“修改待确认”的称重数据，含皮重的称重数据按时间顺序解析得到第一次和第二次（时间和重量）,一次称重数据分别作为第一次重量
        /// 若为预称重数据，按皮重和毛重区分
        /// </summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        public static TwoWeight AnalyseTwoWeight(this weight_informationEntity wi)
        {
            TwoWeight ret = null;
            try
            {
                if (wi != null)
                {
                    ret = new TwoWeight();

                    // A net weight on a record that is not undone counts as complete; anything
                    // else is read as a single weighing, with only the gross side set as first.
                    if (wi.net_weight.HasValue && wi.data_status != DataState.undone) //称重完成
                    {
                        var tareTime = wi.tare_weight_time;
                        // Times are compared as strings, which follows the clock only when both
                        // use the same sortable format; equal times fall to the else branch, with
                        // gross first.
                        if (wi.gross_weight_time.CompareTo(tareTime) > 0)
                        {
                            ret.FirstWeight = wi.tare_weight;
                            ret.FirstTime = wi.tare_weight_time;

                            ret.SecondWeight = wi.gross_weight;
                            ret.SecondTime = wi.gross_weight_time;
                        }
                        else
                        {
                            ret.FirstWeight = wi.gross_weight;
                            ret.FirstTime = wi.gross_weight_time;

                            ret.SecondWeight = wi.tare_weight;
                            ret.SecondTime = wi.tare_weight_time;
                        }
                    }
                    else //预称重
                    {
                        ret.FirstWeight = wi.gross_weight;
                        ret.FirstTime = wi.gross_weight_time;
                    }
                }
            }
            catch (Exception ex)
            {
                // ret was created before the work, so an exception returns a partly filled object
                // rather than null; only a null record gives null.
                LogHelper.Error("JZQ.WeightInfoExt.AnalyseTwoWeight ex " + ex.Message);
            }
            return ret;
        }

        public class TwoWeight
        {
            public decimal? FirstWeight { get; set; }
            public string FirstTime { get; set; }
            public decimal? SecondWeight { get; set; }
            public string SecondTime { get; set; }
        }
    }
}
