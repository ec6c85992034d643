/*
 * On a card swipe, looks up the vehicle file bound to that card and copies its supplier, customer,
 * goods and specs into the weighing workflow. The class is a singleton: a private constructor plus
 * the static Instance, sharing CarFileBLL.Instance for lookups. When the main screen's sh_order
 * field holds text, it sets Cancel on the response and pushes the filled-in values straight to the
 * screen fields; otherwise it stores them in OrderInfo. A blank card id returns an empty response,
 * and exceptions are logged rather than thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Weighing.BLL;
using Weighing.Entity;
using Weighing;

namespace Customize.CardBindingGoods
{
    [CustomizeKey("5833EEBD-4413-4287-AFA0-0A6A3371B9E6", "刷卡带出货品", IsPublic = true)]
    public class CustCardBindingGoods : CustomizerBase
    {
        /// <summary>
        /// 业务逻辑层单实例
        /// </summary>
        private readonly CarFileBLL _carFileBLL = CarFileBLL.Instance;

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private CustCardBindingGoods() { }
        /// <summary>
        /// 静态单实例
        /// </summary>
        public static CustCardBindingGoods Instance = new CustCardBindingGoods();

        /// <summary>
        /// 刷卡自动带出三品
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            var resp = new CustomizePlateResponse();
            try
            {
                if (!string.IsNullOrWhiteSpace(cardId))
                {
                    CarFileModel carFile = _carFileBLL.GetCarFileByCardId(cardId);
                    if (carFile != null)
                    {
                        // An order counts as open only when the sh_order field shows non-blank
                        // text.
                        bool orderIsOpen = !string.IsNullOrWhiteSpace(IMain.GetFieldText("sh_order"));
                        if (orderIsOpen)
                        {
                            resp.Cancel = true;
                            Dictionary<string, object> dicBind = new Dictionary<string, object>();
                            dicBind["sup_Name"] = carFile.Supplier;
                            dicBind["cus_Name"] = carFile.Customer;
                            dicBind["goods_name"] = carFile.Goods;
                            dicBind["specs"] = carFile.Specs;

                            // Keeps only entries with a non-blank value, e.g. Supplier "A" and
                            // Customer null leave just sup_Name, so SetFieldText receives
                            // filled-in values only.
                            dicBind = dicBind.Where((it) => !string.IsNullOrWhiteSpace(it.Value?.ToString())).ToDictionary((p) => p.Key, (p) => p.Value);
                            IMain.SetFieldText(dicBind, true);
                        }
                        else
                        {
                            // With no open order, all four values go into OrderInfo unfiltered,
                            // blanks included, and Cancel stays false.
                            OrderInfo["sup_Name"] = carFile.Supplier;
                            OrderInfo["cus_Name"] = carFile.Customer;
                            OrderInfo["goods_name"] = carFile.Goods;
                            OrderInfo["specs"] = carFile.Specs;
                        }
                    }
                    else
                    {
                        // An unknown card writes nothing and only returns this message.
                        resp.NotifyMessage = $"不存在卡片：{cardId}";
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller still gets resp with whatever was set before the failure.
                LogHelper.Error("带卡片获取三品：" + ex.Message);
            }

            return resp;
        }

    }
}
