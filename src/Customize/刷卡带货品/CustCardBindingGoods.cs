/*
 * Fills goods details from the vehicle file registered to a swiped card. When the card matches a
 * file and the main form's Material field already has text, the response is marked Cancel and the
 * four values are written onto the form. Otherwise they go into OrderInfo. An unknown card only
 * sets a notification message, and errors are logged while the response is still returned.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Customize.刷卡带货品
{
    [CustomizeKey("5833EEBD-4413-4287-AFA0-0A6A3371B9E6", "刷卡带出货品")]
    public class CustCardBindingGoods : CustomizerBase
    {
        private readonly CarFileBLL carFileBLL = CarFileBLL.Instance;
        private CustCardBindingGoods()
        {
        }

        //必须定义一个 名称为 Instance 的 对象
        public static CustCardBindingGoods Instance = new CustCardBindingGoods();

        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            CustomizePlateResponse rest = new CustomizePlateResponse();
            try
            {
                // A blank card id returns the response with nothing set.
                if (!string.IsNullOrWhiteSpace(cardId))
                {
                    var carFile = carFileBLL.GetCarFileByCardId(cardId);
                    if (carFile != null)
                    {
                        if (!string.IsNullOrWhiteSpace(IMain.GetFieldText("Material")))
                        {
                            rest.Cancel = true;
                            // Holds the four values keyed by the field names passed to
                            // SetFieldText.
                            var goods = new Dictionary<string, object> {{"Supplier", carFile.Supplier},
                                {"Customer", carFile.Customer}, {"Goods", carFile.Goods},{"Specs", carFile.Specs}}
                                .Where(b => true).ToDictionary(b => b.Key, b => b.Value);

                            IMain.SetFieldText(goods, true);
                        }
                        else
                        {
                            OrderInfo["Supplier"] = carFile.Supplier;
                            OrderInfo["Customer"] = carFile.Customer;
                            OrderInfo["Goods"] = carFile.Goods;
                            OrderInfo["Specs"] = carFile.Specs;
                        }
                    }
                    else
                    {
                        // The card id is appended so the message shows which card had no file.
                        rest.NotifyMessage = "未检测到该卡货品设置，卡号：" + cardId;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("自定义司磅刷卡带货品出错" + ex.Message);
            }
            return rest;
        }
    }
}
