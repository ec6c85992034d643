/*
 * Tracks identification of the goods on the scale through an ActionStatus state and the selected
 * product. Each outcome is reported through the IMain sink as a message, a spoken prompt and an
 * LED display. BeginSelect or Reset(true) sets Ready. GoodsNameSelect and PLCSelect act only in
 * Ready, move to Doing while looking up the product, and fall back to Ready on any rejection. A
 * name match closes selection, while a barcode match stays Ready. Any exception is logged and the
 * selection is cleared through Reset(true).
 */
using System;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 货品识别、获取、状态类
    /// 货品识别状态切换
    /// 识别完成判断
    /// 重置
    /// </summary>
    [Aop]
    public class GoodsSelectBLL
    {
        //货品识别状态
        private ActionStatus selectStatus;
        //货品是否识别完成
        private bool goodsSelected = false;
        //识别后的货品
        private T_PLC_ProductEntity selectedGoods = null;
        
        //程序消息提示器
        private readonly IMain message;

        //通知云端识别次数
        private int notifyNo;

        public GoodsSelectBLL(IMain message)
        {
            //设置提示消息器
            this.message = message;
        }

        /// <summary>
        /// Ready means a select call will be handled; Doing and Closed make both select methods
        /// ignore calls until BeginSelect or Reset(true) sets Ready again.
        /// </summary>
        public ActionStatus SelectStatus
        {
            get { return selectStatus; }
        }

        /// <summary>
        /// 货品是否识别完成
        /// </summary>
        public bool GoodsSelected
        {
            get { return goodsSelected; }
        }

        /// <summary>
        /// 完成识别的货品
        /// </summary>
        public T_PLC_ProductEntity SelectedGoods
        {
            get { return selectedGoods; }
        }

        /// <summary>
        /// 允许识别货品
        /// </summary>
        public void BeginSelect()
        {
            selectStatus = ActionStatus.Ready;
        }

        /// <summary>
        /// 通知依据品名识别货品
        /// </summary>
        public void GoodsNameSelect(string goodsName)
        {
            try
            {
                // Calls in any other state, or with an empty name, return without messages or
                // state change.
                if (selectStatus == ActionStatus.Ready && goodsName.IsEmpty() == false)
                {
                    // Doing is set before the lookup, so a second call arriving during it fails
                    // the Ready check and is ignored.
                    selectStatus = ActionStatus.Doing;

                    //依据品名获取品名信息
                    T_PLC_ProductEntity model = T_PLC_ProductBLL.Instance.Get(p => p.GoodsName == goodsName);
                    if (model == null)
                    {
                        message.ShowMsg("品名【" + goodsName + "】未找到");
                        message.LedSpeak("品名【" + goodsName + "】未找到");
                        message.LedDisplay("品名未找到", "", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    // StockStatus 0 marks a product that cannot be weighed; the driver is told to
                    // change goods and selection reopens.
                    if (model.StockStatus == 0)
                    {
                        message.ShowMsg("品名【" + model.GoodsName + "】靶停用");
                        message.LedSpeak("品名【" + model.GoodsName + "】靶停用");
                        message.LedDisplay(model.GoodsName, "请换货再称", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    selectedGoods = model;
                    goodsSelected = true;
                    // Closed blocks further name or barcode selection until BeginSelect or
                    // Reset(true).
                    selectStatus = ActionStatus.Closed;
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged; Reset(true) then clears any earlier selection and
                // the notify counter and returns to Ready.
                LogHelper.Error("GoodsSelectBLL>" + ex.ToString());

                message.ShowMsg("品名识别时异常");
                message.LedSpeak("品名识别时异常");
                message.LedDisplay("车辆异常", "请下磅", "处理", "", 0);

                //发生错误情况，将状态设为【开启】
                Reset(true);
            }
        }

        /// <summary>
        /// 通知识别时，在Led上显示出来
        /// </summary>
        public bool NotifyToSelect(int repeatNum = 0)
        {
            bool result = false;
            // repeatNum 0 announces every call; otherwise only when the counter is a multiple,
            // e.g. repeatNum 3 announces at counts 0, 3, 6. The counter advances on every call
            // until Reset.
            if (repeatNum == 0 || notifyNo % repeatNum == 0)
            {
                message.ShowMsg("请上磅选货");
                message.LedSpeak("请上磅选货");
                message.LedDisplay("识别失败", "", "", "", 0);

                result = true;
            }

            // The increment shares the lock Reset uses when it zeroes the counter.
            lock (this)
            {
                notifyNo++;
            }

            return result;
        }
        
        /// <summary>
        /// 通知读取PLC中物料条码
        /// </summary>
        public void PLCSelect(string goodCode)
        {
            try
            {
                if (selectStatus == ActionStatus.Ready && !string.IsNullOrWhiteSpace(goodCode))
                {
                    // A repeat scan of the already selected code returns before any message, so a
                    // barcode read again and again is not announced again.
                    if (goodsSelected && selectedGoods != null)//已经完成
                    {
                        if (selectedGoods.Code == goodCode)//和之前扫描的一样  不再处理
                        {
                            return;
                        }
                    }

                    selectStatus = ActionStatus.Doing;
                    
                    //依据物料条码获取对应品名
                    T_PLC_ProductEntity model = T_PLC_ProductBLL.Instance.Get(p => p.Code == goodCode);
                    // The ?. operator covers a code with no product row as well as a product
                    // without a name.
                    if (string.IsNullOrWhiteSpace(model?.GoodsName))
                    {
                        message.ShowMsg("货物二维码未找到");
                        message.LedSpeak("货物二维码未找到");
                        message.LedDisplay("货物二维码", "", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    if (model?.StockStatus == 0)
                    {
                        message.ShowMsg("品名【" + model.GoodsName + "】靶停用");
                        message.LedSpeak("品名【" + model.GoodsName + "】靶停用");
                        message.LedDisplay(model.GoodsName, "请换货再称", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.GoodPresetInfo);
                    // The product's GoodsId is matched against the GoodsCode column of the preset
                    // goods rows; a row without a Field2 name counts as not found.
                    PresetInfoEntity preInfoModel = presetInfoBLL.GetModel("GoodsCode", model?.GoodsId); //依据货物编码获取预置货品信息
                    if (preInfoModel == null || string.IsNullOrWhiteSpace(preInfoModel?.Field2))
                    {
                        message.ShowMsg("货物二维码未找到");
                        message.LedSpeak("货物二维码未找到");
                        message.LedDisplay("货物二维码", "", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    // Field10 equal to "0" marks goods disabled in the system, a check separate
                    // from the product's StockStatus.
                    if(preInfoModel.Field10 == "0")
                    {
                        message.ShowMsg(preInfoModel?.Field2 + "在系统内禁用");
                        message.LedSpeak(preInfoModel?.Field2 + "在系统内禁用！");
                        message.LedDisplay(preInfoModel?.Field2 + "在系统内禁用！", "", "", "", 0);

                        selectStatus = ActionStatus.Ready;
                        return;
                    }

                    // Overwrites GoodsName on the returned product with the preset's Field2, so
                    // SelectedGoods carries that name.
                    model.GoodsName = preInfoModel.Field2; //设置新品名
                    selectedGoods = model;
                    goodsSelected = true;
                    // Unlike GoodsNameSelect, the status stays Ready, so a different barcode
                    // scanned later replaces this selection.
                    selectStatus = ActionStatus.Ready;//识别了一个货品后，重置为【准备】

                    message.ShowMsg("识别成功," + model.GoodsName + ",请下磅修改");
                    message.LedSpeak("识别成功," + model.GoodsName + ",請下榜修改");
                    message.LedDisplay("识别完成", model.GoodsName, "请下磅修改", "", 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GoodsSelectBLL>" + ex.ToString());

                message.ShowMsg("品名识别时异常");
                message.LedSpeak("品名识别时异常");
                message.LedDisplay("车辆异常", "请下磅", "处理", "", 0);

                //发生错误情况，将状态设为【开启】
                Reset(true);
            }
        }

        /// <summary>
        /// 重置(车辆下磅调用)
        /// </summary>
        /// <param name="keepSelecting">是否重新开始货物识别</param>
        public void Reset(bool keepSelecting = false)
        {
            // keepSelecting true reopens selection and false closes it; both clear the selection
            // and the notify counter under the same lock.
            lock (this)
            {
                if (keepSelecting)
                {
                    selectStatus = ActionStatus.Ready;
                }
                else
                {
                    selectStatus = ActionStatus.Closed;
                }

                goodsSelected = false;
                selectedGoods = null;
                notifyNo = 0;
            }
        }
    }
}
