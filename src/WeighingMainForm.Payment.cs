/*
 * Handles settlement of weighing records on the main form: saving a card holder, starting payment
 * for the selected grid record, recording a debt through a reweigh dialog, applying deductions,
 * checking customer balances and updating order progress. A payment starts from the current
 * RecordGrid row, is checked against weight_information, gets its price and amount, and goes to
 * paymentProcess.BeginPayment. The completion paths (OnWeightMessage and ProcessWeightPayment)
 * write the status, signal the gate, set the "保存" flag of the bridge chosen by
 * weighParams.Weighbridge_Clicked, reload the grid and reset paymentProcess. SQL is built with
 * string.Format, and most text values go through SqlEscape.
 */
#pragma warning disable CA1416
#pragma warning disable CA1416
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 操作区
/// </summary>
public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    #region 检测人脸
    /// <summary>
    /// Writes the user into the recognizer's preset table, keyed by pin. A SELECT by pin decides
    /// between INSERT and UPDATE. Success is only logged, and only when Execute reports more than
    /// zero affected rows. Nothing is reported when no row is written.
    /// </summary>
    public void SaveCardHolder(Weighing.User _user)
    {
        // The cast throws InvalidCastException if FaceRecognizer is any other type, so this method
        // only works with that recognizer.
        string presetTable = ((FaceRecognition_ZK)FaceRecognizer).PresetTable;
        string pin = _user.pin;
        string strSql = string.Format("select pin from {0} where pin='{1}'", presetTable, SqlEscape(pin));
        DataTable dt = weight_informationBLL.Instance.GetDataTable(strSql);
        // Zero matches means a new pin, so a row is inserted. Any match, including several rows
        // with the same pin, takes the update branch, which rewrites every row with that pin.
        if (dt.Rows.Count == 0)
        {
            // Placeholder {1} appears twice, so the pin fills both the pin and fpcode columns. The
            // user's nation property goes into the column named national. createtime comes from
            // the database's getdate().
            strSql = string.Format("insert into {0}(pin,fpcode,identity_number,sex,name,national,birth,address,depart,validity_time,card_number,createtime) values('{1}','{1}', '{2}', '{3}', '{4}' ,'{5}', '{6}', '{7}', '{8}', '{9}', '{10}',getdate())",
                presetTable, SqlEscape(_user.pin), SqlEscape(_user.identity_number), SqlEscape(_user.sex), SqlEscape(_user.name), SqlEscape(_user.nation), SqlEscape(_user.birth), SqlEscape(_user.address), SqlEscape(_user.depart), SqlEscape(_user.validity_time), SqlEscape(_user.card_number));
        }
        else
        {
            // The pin fills fpcode as {1} and the WHERE clause as {11}, so the row keeps its key
            // while its other columns are replaced.
            strSql = string.Format("update {0} set fpcode='{1}',identity_number='{2}',sex='{3}',name='{4}' ,national='{5}', birth='{6}', address='{7}', depart='{8}', validity_time='{9}', card_number='{10}',createtime=getdate() where pin='{11}'",
                presetTable, SqlEscape(_user.pin), SqlEscape(_user.identity_number), SqlEscape(_user.sex), SqlEscape(_user.name), SqlEscape(_user.nation), SqlEscape(_user.birth), SqlEscape(_user.address), SqlEscape(_user.depart), SqlEscape(_user.validity_time), SqlEscape(_user.card_number), SqlEscape(_user.pin));
        }

        int result = weight_informationBLL.Instance.Execute(strSql);
        if (result > 0)
        {
            LogHelper.Trace("添加用户 " + _user.pin + "，用户名 " + _user.name);
        }
    }
    #endregion
    #region 保存
    /// <summary>
    /// MessageDialog is shown modally. WinForms does not dispose a form shown with ShowDialog, so
    /// the finally block disposes it even if ShowDialog throws.
    /// </summary>
    public void ShowInfoDialog()
    {
        MessageDialog window = new MessageDialog();
        try
        {
            window.Text = "保存";
            window.ShowDialog();
        }
        finally
        {
            window.Dispose();
        }
    }
    #endregion

    #region 欠款
    /// <summary>
    /// Acts only while paymentProcess is not Closed. After the user confirms, it needs a selected
    /// current row whose status is one of the two values also accepted by OnPaymentClick. It then
    /// opens ReweighDialog for that serial, and the dialog reports back through OnWeightMessage.
    /// </summary>
    private void OnReweighClick(object sender, EventArgs e)
    {
        if (paymentProcess.PaymentStatus != PaymentStatusEnum.Closed)
        {
            if (MessageBox.Show("您确认产生欠款吗？", "操作确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A grid can have a CurrentRow that is not selected, so both conditions are
                // required before any cells are read.
                if (RecordGrid.CurrentRow != null && RecordGrid.CurrentRow.Selected)
                {
                    int celIndex_Serial = RecordGrid.Columns["serial_number"].Index;
                    int celIndex_Status = RecordGrid.Columns["data_status"].Index;
                    int selectedIndex = RecordGrid.CurrentRow.Index;

                    // Value.ToString() throws NullReferenceException on an empty cell. No null
                    // check guards either cell read.
                    string serialNumber = RecordGrid.Rows[selectedIndex].Cells[celIndex_Serial].Value.ToString();
                    string dataStatus = RecordGrid.Rows[selectedIndex].Cells[celIndex_Status].Value.ToString();

                    LogHelper.Debug(serialNumber + " " + dataStatus);

                    if (dataStatus != StringResources.gwx(1031727517) &&
                        dataStatus != StringResources.gwx(1031717650))
                    {
                        ShowMsg("满磅或二次过磅的数据才可以结算");
                        return;
                    }

                    // The handler is attached before ShowDialog, so messages raised while the
                    // dialog is open reach OnWeightMessage. The using block disposes the dialog
                    // after it closes.
                    using (ReweighDialog form = new ReweighDialog(serialNumber))
                    {
                        form.AddMessageHandler(OnWeightMessage);
                        form.ShowDialog(this);
                    }
                }
                else
                {
                    MessageBox.Show("没有选择数据！");
                }
            }
        }
    }

    /// <summary>
    /// 结算时欠款后消息是否关闭门
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnWeightMessage(object sender, MessageArgs e)
    {
        // Expects e.Object to be a WeightPaymentModel. The "as" cast yields null for any other
        // type, and the next-but-one line then throws.
        var context = new SerialContext();
        context.Owner = this;
        var weightInfo = e.Object as WeightPaymentModel;
        context.Tag = weightInfo.serial_number;

        // This is the default status id. It is replaced when weighing mode one is selected, or
        // when the record already has a second weighing time.
        string dataTypeDictionaryId = "20161216154210858";
        if (IsWeighingModeOneSelected())
        {
            dataTypeDictionaryId = "20170324142918120";
        }

        // The record is found by the serial number held in context.Tag. When no record matches,
        // the debt is not stored, but the gate, flags and grid steps below still run.
        var weight_informationEntity = weight_informationBLL.Instance.Get(f => f.serial_number == context.Tag);
        if (weight_informationEntity != null)
        {
            //处理欠款
            weight_informationEntity.weighing_charges += weightInfo.amount;
            // The debt amount has already been added to weighing_charges (for example 50 + 30
            // gives 80). A non-empty second weighing time then forces the alternate status,
            // whatever the weighing mode.
            if (!weight_informationEntity.second_weighing_time.IsEmpty())
            {
                dataTypeDictionaryId = "20170324142918120";
            }
            weight_informationEntity.data_status = dataTypeDictionaryId;
            weight_informationEntity.remarks = string.Format("客户欠款{0}元，收货", weightInfo.amount);
            LogHelper.Debug(weight_informationEntity.remarks);
            // Save's return value is only logged. A failed save does not stop the gate signal or
            // the reset that follow.
            if (weight_informationBLL.Instance.Save(weight_informationEntity, weight_informationEntity.id) > 0)
            {
                LogHelper.Debug("关闭出货红绿灯成功");
            }
        }

        // strPlaceNum is never assigned after this line. It only pads the error log entry when the
        // print query returns no rows.
        string strPlaceNum = string.Empty;
        HandleGateSignalAsync(weightInfo.serial_number, this.isPriceEditable);
        // ChannelOneTags stays the default when Weighbridge_Clicked is outside 1–4. In that case
        // no "保存" flag is set.
        var realItem = ChannelOneTags;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                //当前保存状态置为True
                StatusFlags["保存"] = true;
                realItem = this.ChannelOneTags;
                break;
            case 2:
                //当前保存状态置为True
                BridgeTwoPermissions["保存"] = true;
                realItem = this.ChannelTwoTags;
                break;
            case 3:
                //当前保存状态置为True
                BridgeThreePermissions["保存"] = true;
                realItem = this.CargoNames;
                break;
            case 4:
                //当前保存状态置为True
                BridgeFourPermissions["保存"] = true;
                realItem = this.ChannelFourTags;
                break;

        }

        // Reads the third element of the chosen tag collection and prints only when "TwoWagon" is
        // found at an index above zero. The indexer throws if the collection has fewer than three
        // items.
        if (realItem[2].IndexOf("TwoWagon") > 0)
        {
            var printJob = new PrintJob();
            printJob.Context = context;
            // When the resource query returns no rows for the serial, the method logs and returns.
            // The TwoWagon flag, grid reload, combo clearing and paymentProcess.Reset below are
            // then skipped.
            DataTable table = weight_informationBLL.Instance.GetDataTable(StringResources.gwx(1031712959), printJob.Context.Tag);
            if (table.Rows.Count < 1)
            {
                LogHelper.Error(StringResources.gwx(1031713468) + strPlaceNum);
                return;
            }
            printJob.Data = new DataSet();
            printJob.Data.Tables.Add(table);
            // Printing runs on a separate STA thread so the UI thread is not blocked. STA is the
            // apartment WinForms printing components expect, and IsBackground keeps the thread
            // from holding the process open on exit.
            var thread = new Thread(printJob.Print) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // The TwoWagon flag for the active bridge is set on every path that reaches here, whether
        // or not a print job was started.
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                StatusFlags["TwoWagon"] = true;
                break;
            case 2:
                BridgeTwoPermissions["TwoWagon"] = true;
                break;
            case 3:
                BridgeThreePermissions["TwoWagon"] = true;
                break;
            case 4:
                BridgeFourPermissions["TwoWagon"] = true;
                break;

        }
        // Refreshes the grid, clears the combos marked for auto-clear and resets paymentProcess,
        // so the form is ready for the next record.
        LoadMainGridAsync(StringResources.gwx(1031705540));
        ClearAutoClearCombos();
        paymentProcess.Reset();
    }
    #endregion

    #region 结算 将结算改为修改价格和收费金额，然后执行付款操作
    private void OnPaymentClick(object sender, EventArgs e)
    {
        // Any status other than Voiced is reset first. A Voiced process skips the reset and is
        // then refused by the Closed check below, because Voiced differs from Closed.
        if (paymentProcess.PaymentStatus != PaymentStatusEnum.Voiced)
        {
            paymentProcess.Reset();
        }
        if (paymentProcess.PaymentStatus != PaymentStatusEnum.Closed)
        {
            ShowMsg("有尚未完成的交易，请检查是否是上次未完结的交易");
            return;
        }

        // The check uses SelectedRows, but the serial number is read from CurrentRow. CurrentRow
        // must therefore be non-null here or the index read throws.
        if (RecordGrid.SelectedRows.Count < 1)
        {
            ShowMsg("没有选择需要结算的称重信息");
            return;
        }
        if (!RecordGrid.Columns.Contains("serial_number"))
        {
            ShowMsg("没有流水号绑定列");
            return;
        }
        int serial_numberIndex = RecordGrid.Columns["serial_number"].Index;
        int CurrentRowIndex = RecordGrid.CurrentRow.Index;
        var serialNumer = RecordGrid.Rows[CurrentRowIndex].Cells[serial_numberIndex].Value.ToString();

        var item = weight_informationBLL.Instance.Get(p => p.serial_number == serialNumer);
        if (item == null)
        {
            ShowMsg("没有选择流水记录");
            return;
        }
        var Data_StatusField = item.data_status;
        if (Data_StatusField != StringResources.gwx(1031727517) && Data_StatusField != StringResources.gwx(1031717650))
        {
            ShowMsg("满磅或二次过磅的数据才可以结算");
            return;
        }

        //获取净重
        var netWeight = item.net_weight.ToDecimal();
        // When net weight is zero, gross weight is used instead. This covers a record with only
        // one weighing.
        if (netWeight == 0)
            netWeight = item.gross_weight.ToDecimal();

        var price = item.price.ToDecimal();
        // A zero stored price falls back to sysOptions.PaymentPrice. Payment is refused when that
        // is not positive either.
        if (price == 0)
        {
            var defaultPrice = sysOptions.PaymentPrice;

            if (defaultPrice > 0)
            {
                price = defaultPrice;
            }
            else
            {
                ShowMsg("单价没有设置,没有配置默认单价");
                return;
            }
        }

        var minAmount = sysOptions.MinPaymentAmount;
        var amount = item.money.ToDecimal();
        // A non-zero stored money value is used as is, even below the minimum. Only a zero value
        // is computed: net 12.5 × price 40 = 500, which becomes 600 if MinPaymentAmount is 600.
        if (amount == 0)
        {
            amount = netWeight * price;
            if (amount < minAmount)
            {
                amount = minAmount;
            }
        }

        // The amount can still be zero here, for example when both weights are zero and
        // MinPaymentAmount is zero.
        if (amount == 0)
        {
            ShowMsg("金额没有设置");
            return;
        }

        // The derived price and amount are written back before the payment starts. The record
        // keeps them even if the payment never completes.
        weight_informationBLL.Instance.Execute("update weight_information set price={0},money={1} where serial_number='{2}'", price, amount, SqlEscape(serialNumer));

        var weightPaymentModel = new WeightPaymentModel()
        {
            serial_number = item.serial_number,
            price = price,
            weight = netWeight,
            amount = amount,
            car_number = item.car_number
        };
        // Hands the model to paymentProcess. The model carries the derived price and amount, not
        // necessarily the stored values.
        paymentProcess.BeginPayment(weightPaymentModel);
    }
    #endregion

    #region 扣减
    /// <summary>
    /// A success result optionally moves the weighing record to the fixed status and shows a
    /// success message. Result code 1002 also moves the status, even when isWeighing is false, and
    /// lets the flow continue. Any other code only shows the failure text.
    /// </summary>
    private void ApplyDeduction(CustDeductionModel deductionModel, bool isWeighing)
    {
        var result = T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTrans(deductionModel);
        if (result.Code == ResultCode.success)
        {
            if (isWeighing)
            {
                weight_informationBLL.Instance.UpdateWeightStatus(deductionModel.SerialNumber,
                    "20170324142918120");
            }

            // With no matching preset, the ?. yields null, which is not "dis", so the normal path
            // runs. That path also logs the model as JSON.
            if (cardPresetService.Get(f => f.Field2 == deductionModel.CustName)?.Field5 == "dis")
            {
                ShowMsg(MultiLanguage.Translate("成功扣减", "Successfully deducted"));
                return;
            }

            LogHelper.Debug("扣减成功", Json.ToJson(deductionModel));
            ShowMsg(MultiLanguage.Translate("扣减成功", "Deduction successful"));
            return;
        }

        if ((int)result.Code == 1002)
        {
            weight_informationBLL.Instance.UpdateWeightStatus(deductionModel.SerialNumber,
                "20170324142918120");
            LogHelper.Debug("扣减失败不会退单", Json.ToJson(deductionModel));
            ShowMsg(result.Msg + "，但依然进行后续流程，通行场内扣减");
            return;
        }

        ShowMsg(MultiLanguage.Translate("扣减失败:", string.Empty) + result.Msg);
    }
    #endregion
    /// <summary>
    /// 完成结算，业务层面关闭红灯
    /// </summary>
    /// <param name="weightPaymentModel"></param>
    public void ProcessWeightPayment(WeightPaymentModel weightPaymentModel, bool isWeighing)
    {
        try
        {
            // The data_status column is updated only for weighing payments, and only when overload
            // reweighing is off.
            if (isWeighing && !(sysOptions.IsOverloadReweighing))
            {
                string sqlCmd = string.Format("update weight_information set data_status='{0}' WHERE serial_number='{1}' ", WeightCategoryEnum.SecondClosingline.GetDescription(), SqlEscape(weightPaymentModel.serial_number));
                weight_informationBLL.Instance.Execute(sqlCmd);
            }

            // The text of this form field is passed to IsCashCustomer, which decides whether the
            // gate rule below applies.
            string residueAmount = GetFieldText("textBoxManagementAccountsNoPickedUpLSFL");

            var targetCust = new PresetInfoBLL().IsCashCustomer(residueAmount);

            // The gate is signalled unless both conditions hold: the "no gate for cash customers"
            // option is on and the customer is a cash customer. In that case only GateLocked is
            // cleared.
            if (!sysOptions.NotOpenGateForCashCustomer || !targetCust)
            {
                HandleGateSignalAsync(weightPaymentModel.serial_number, this.isPriceEditable);
            }
            else
            {
                GateLocked = false;
            }

            CurrentStatus = weightPaymentModel.serial_number;
            switch (weighParams.Weighbridge_Clicked)
            {
                case 1:
                    //当前保存状态置为True
                    StatusFlags["保存"] = true;
                    break;
                case 2:
                    //当前保存状态置为True
                    BridgeTwoPermissions["保存"] = true;
                    break;
                case 3:
                    //当前保存状态置为True
                    BridgeThreePermissions["保存"] = true;
                    break;
                case 4:
                    //当前保存状态置为True
                    BridgeFourPermissions["保存"] = true;
                    break;

            }

            LoadMainGridAsync(StringResources.gwx(1031705540));
            SetControlProperty(ConfirmButton, StringResources.gwx(1031705560), StringResources.gwx(1031680269));
            paymentProcess.Reset();
        }
        catch (Exception ex)
        {
            // Every exception is only logged. The steps after the failure point, including
            // paymentProcess.Reset, are then skipped.
            LogHelper.Error("完成结算，业务层面关闭红灯" + ex.ToString());
        }
    }
    /// <summary>
    /// 订购吨数检测是否能提货
    /// </summary>
    /// <param name="customer_name">客户名称</param>
    /// <param name="goods_name">商品名称</param>
    /// <param name="tons">吨数</param>
    /// <param name="spareweight">单价</param>
    /// <param name="accountweight">金额</param>
    /// <returns></returns>
    private bool CheckPresetDeduction(string customer_name, string goods_name, decimal tons, ref decimal spareweight, ref decimal accountweight)
    {
        // Despite the parameter documentation, both branches put the unit price into spareweight
        // and the amount into accountweight. In manual mode an empty customer name passes at once,
        // skipping all balance checks.
        bool result = true;
        try
        {
            if (sysOptions.InputRechartDeductAmount)//订单手动输入价格
            {
                if (customer_name.IsEmpty())
                {
                    return true;
                }

                string price = string.Empty;
                // If the amount field is missing, spareweight keeps its incoming value. If it
                // exists but does not parse, the check fails.
                if (contentPanel2.Controls.Find("textManualInputPaymentLSFL", false).Length > 0 && !decimal.TryParse(GetControlProperty(contentPanel2.Controls.Find("textManualInputPaymentLSFL", false)[0], "Text"), out spareweight))
                {
                    ShowMessageThrottled("手动输入金额串中含有非法字符", 30, new[] { "继续称重", "确认" });

                    return false;
                }

                if (contentPanel2.Controls.Find("textManualInputPaskpg", false).Length > 0)
                {
                    price = GetControlProperty(contentPanel2.Controls.Find("textManualInputPaskpg", false)[0], "Text");
                }

                // A missing price field leaves price empty, so TryParse fails and the check
                // returns false.
                if (!(decimal.TryParse(price, out accountweight)))//单价转换失败
                {
                    ShowMessageThrottled("手动输入金额串中含有非法字符", 30, new[] { "继续称重", "确认" });

                    return false;
                }
            }
            else
            {
                if (customer_name.IsEmpty() || goods_name.IsEmpty())
                {
                    ShowMessageThrottled("客户名称或者商品名称为空", 30, new[] { "继续称重", "重新选择客户名称和商品名称", "如果不需要吨数控制，点击系统设置 - 业务设置 -勾除订购吨数控制" });

                    return false;
                }

                decimal? custGoodsPrice = CustGoodsInfoBLL.Instance.GetCustGoodsPriceByName(customer_name, goods_name);
                if (custGoodsPrice == null)
                {
                    ShowMessageThrottled("当前客户" + goods_name + "历史商品未设置单价，请设置该商品在客户自定义价格", 30, new[] { "当前客户", "选择客户重新设置单价", "如果不需要吨数控制，点击系统设置 - 业务设置 - 关闭订购吨数控制" });

                    return false;
                }
                else
                {
                    spareweight = custGoodsPrice.Value;
                    // Math.Round uses banker's rounding by default: 12.5 t × 35 = 437.5 rounds to
                    // 438, and 2.5 rounds to 2.
                    accountweight = Math.Round(tons * spareweight, 0);
                }
            }
            // spw is the customer's recharge balance. ckd comes from the preset's Field4 and
            // conttype from Field5.
            decimal spw = RechangeInfoBLL.Instance.GetRechangeAmount(customer_name);
            decimal ckd = 0;
            string conttype = string.Empty;

            var customerModel = cardPresetService.GetModel("Name", customer_name);
            if (customerModel != null)
            {
                ckd = Utils.StrToDecimal(customerModel.Field4, 0);
                // The parsed value is discarded, so this line has no effect on the result.
                Utils.StrToInt(customerModel.Field6, 0);//系统表基础数据类型
                conttype = customerModel.Field5;//查看当前客户是否为现金客户
            }
            else
            {
                // An unknown customer is refused unless temporary customers are allowed. Otherwise
                // ckd stays 0 and conttype becomes "contact", so the check passes.
                if (!sysOptions.IsTemporaryCustomers)
                {
                    string MsgText = "添加客户档案中无此客户，不允许产生订单"; LogHelper.Trace(MsgText); ShowMsg(MsgText);
                    return false;

                }
                else
                {
                    string MsgText = "客户预置信息中无此客户，可产生订单"; LogHelper.Trace(MsgText); ShowMsg(MsgText);
                }
            }
            // An empty contract type defaults to "contact", and contact customers pass without any
            // balance check.
            if (conttype.IsEmpty()) conttype = "contact";

            if (conttype == "contact")
            {
                return true;
            }
            decimal result1 = new decimal();
            result1 = spw;
            // A negative ckd raises the allowance by its absolute value. With balance 1000 and ckd
            // −200 the limit is 1200, so an amount of 1250 is refused.
            if (ckd < 0)
            {
                result1 = result1 + Math.Abs(ckd);
            }
            if (accountweight > result1)
            {
                LogHelper.Trace(string.Format("客户名称[{0}]商品名称[{1}]当前账户余额[{2}]合同余额[{3}]扣减额度[{4}]", customer_name, goods_name, accountweight, spw, ckd));
                ShowMessageThrottled("当前客户账户余额不足：", 30, new[] { "取消称重", "充值" });

                return false;
            }

            //如果账户余额小于减免金额，那么提示客户账户余额过少，减免金额超出允许的范围
            if (ckd > 0 && spw < ckd)
            {
                ShowMessageThrottled(string.Format("客户余额{0}，减免金额超出允许的范围，无法继续称重", ckd), 30, new[] { "取消称重", string.Format("充值金额必须大于{0}元", ckd), "减免额度不等于零" });
                return false;
            }
        }
        catch (Exception ex)
        {
            // Any exception during the checks makes the method return false, so weighing is
            // blocked when lookups fail.
            ShowMessageThrottled("检查订购吨数是否能提货异常,请检查数据相关设置是否正确以及数据库是否连接正常...", 30, new[] { "继续称重", "确认", "请确保数据库连接正常", StringResources.gwx(1031794707) });
            LogHelper.Error("检查订购吨数是否能提货异常" + ex.Message);
            result = false;
        }

        return result;
    }

    private bool RefundRechange(string serial_number, string customer_name, string goods_name, decimal price, decimal proceeds, decimal tons)
    {
        bool result = true;
        try
        {
            // The balance lookup and the Field4/Field6 parses below discard their results. Only
            // conttype affects the outcome.
            RechangeInfoBLL.Instance.GetRechangeAmount(customer_name);
            string conttype = string.Empty;
            var customerModel = cardPresetService.GetModel("Name", customer_name);
            if (customerModel != null)
            {
                Utils.StrToDecimal(customerModel.Field4, 0);
                Utils.StrToInt(customerModel.Field6, 0);//系统表基础数据类型
                conttype = customerModel.Field5;//查看当前客户是否为现金客户
            }
            // An empty type gets a resource value and is then compared with "contact". Contact
            // customers return true without any deduction.
            if (conttype.IsEmpty()) conttype = StringResources.gwx(1031677052);
            if (conttype == "contact")
            {
                LogHelper.Trace("合同客户，放行");
                return true;
            }
            LogHelper.Trace(string.Format(StringResources.gwx(1031794896), price, proceeds, tons));
            //充值表中扣减金额
            int res = RechangeInfoBLL.Instance.Execute("update rechange_information set rechange_amount=rechange_amount-{0},rechange_date=getdate() where serial_number=(select top 1 serial_number from rechange_information where customer_name='{1}')", tons, SqlEscape(customer_name));
            // A deduction record is saved with −tons only when the update touched a row. Zero
            // affected rows still returns true, and no record is written.
            if (res > 0)
            {
                if (!SaveDeductionRecord(serial_number, customer_name, -tons))
                {
                    LogHelper.Trace("微信对冲失败");
                    return false;
                }
                else
                {
                    ShowMsg(MultiLanguage.Translate("成功扣减", string.Empty));
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(MultiLanguage.Translate("微信对冲异常,请检查数据相关设置是否正确以及数据库是否连接正常...", string.Empty));
            LogHelper.Error("微信对冲异常" + ex.ToString());
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Sets price to the customer's stored price for the goods. A missing price shows a throttled
    /// message and returns false, and an exception shows a message box and returns false. On those
    /// paths price keeps its incoming value.
    /// </summary>
    private bool TryGetGoodsPrice(string customer_name, string goods_name, ref decimal price)
    {
        bool result = true;
        try
        {
            decimal? custGoodsPrice = CustGoodsInfoBLL.Instance.GetCustGoodsPriceByName(customer_name, goods_name);
            if (custGoodsPrice == null)
            {
                ShowMessageThrottled("当前客户" + goods_name + "历史商品未设置单价，请设置该商品在客户自定义价格", 30, new[] { "当前客户", "选择客户重新设置单价", "如果不需要吨数控制，点击系统设置 - 业务设置 - 关闭订购吨数控制" });

                return false;
            }
            else
            {
                price = custGoodsPrice.Value;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(MultiLanguage.Translate("检查客户单价管理负荷差异,请检查数据相关设置是否正确以及数据库是否连接正常...", string.Empty));
            LogHelper.Error("检查客户单价管理负荷差异异常" + ex.Message);
            result = false;
        }
        return result;
    }
    /// <summary>
    /// 检测订单余额报警
    /// </summary>
    /// <param name="serialNumber"></param>
    /// <param name="residueAmount"></param>
    /// <returns></returns>
    private bool CheckOrderSurplus(string serialNumber, decimal residueAmount)
    {
        //提前接近报警
        bool result = true;
        // IsRecording is cleared at the start and set again only when the prompt threshold is
        // reached. After an exception it stays false.
        this.IsRecording = false;

        decimal surplusQuantity = 0;
        try
        {
            var order = order_infoBLL.Instance.Get(p => p.serial_number == serialNumber);

            if (order != null)
            {
                surplusQuantity = order.surplus_quantity.ToDecimal();
            }
            // A missing order leaves the surplus at 0 before subtracting. For example, surplus 30
            // minus 25 is 5, which is at or below a prompt of 10, so the method returns false and
            // sets IsRecording.
            surplusQuantity -= residueAmount;
            if (surplusQuantity <= sysOptions.OrderQuantityPrompt)
            {
                result = false;
                this.IsRecording = true;
            }
        }
        catch (Exception ex)
        {
            ShowMsg(ex.Message);
            result = false;
        }
        return result;
    }
    /// <summary>
    /// 更新订单余额及完成情况
    /// </summary>
    /// <param name="serialNumber"></param>
    /// <param name="residueAmount"></param>
    /// <param name="standbyField"></param>
    /// <returns></returns>
    private bool UpdateOrderProgress(string serialNumber, decimal residueAmount, string standbyField)
    {
        bool result = true;
        try
        {
            if (serialNumber.IsEmpty())
            {
                return false;
            }

            string sqlCmd = string.Empty;
            // A failure of UpdateOrderInfo stops here. The UpdateOrderCarCount result is stored
            // but does not stop the steps that follow.
            result = order_infoBLL.Instance.UpdateOrderInfo(serialNumber);
            if (!result)
            {
                return false;
            }

            result = order_infoBLL.Instance.UpdateOrderCarCount(serialNumber);

            // The order is reloaded after both updates, so the displayed quantities reflect them.
            var order = order_infoBLL.Instance.Get(p => p.serial_number == serialNumber);
            if (order == null)
            {
                return false;
            }

            var surplusQuantity = order.surplus_quantity.ToDecimal();
            var completedQuantity = order.completed_quantity.ToDecimal();
            var carCount = order.car_count.GetValueOrDefault();

            if (contentPanel2.Controls.Find("textSurplusQuantityTonnageWSF", false).Length > 0)
            {
                SetControlProperty(contentPanel2.Controls.Find("textSurplusQuantityTonnageWSF", false)[0], "Text", surplusQuantity.ToString());
            }

            if (contentPanel2.Controls.Find("textCompletedQuantity", false).Length > 0)
            {
                SetControlProperty(contentPanel2.Controls.Find("textCompletedQuantity", false)[0], "Text", completedQuantity.ToString());
            }

            if (contentPanel2.Controls.Find("tCCompleteLoadingCountComplete", false).Length > 0)
            {
                SetControlProperty(contentPanel2.Controls.Find("tCCompleteLoadingCountComplete", false)[0], "Text", carCount.ToString());
            }

            // When nothing remains and the resource-named control exists, that field and the
            // surplus field are cleared. The field definition is also flagged for refresh.
            if (surplusQuantity <= 0 && contentPanel2.Controls.Find(StringResources.gwx(1031787163), false).Length > 0)
            {
                SetControlProperty(contentPanel2.Controls.Find(StringResources.gwx(1031787163), false)[0], "Text", string.Empty);
                if (contentPanel2.Controls.Find("textSurplusQuantityTonnageWSF", false).Length > 0)
                {
                    SetControlProperty(contentPanel2.Controls.Find("textSurplusQuantityTonnageWSF", false)[0], "Text", string.Empty);
                }

                var fieldDefinition = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(g => g.FieldName == "@processing_status" && g.FormName == "订装管理控制");
                if (fieldDefinition != null)
                {
                    fieldDefinition.IsRefresh = true;
                }
            }

            // The WHERE clause matches serial_number against standbyField and remarks against
            // serialNumber. When no row matches, the method reports failure.
            sqlCmd = string.Format("update weight_information set surplus_quantity1={0},completed_quantity={1},complete_loading_count={2} where serial_number='{3}' and remarks='{4}'", surplusQuantity, completedQuantity, carCount, SqlEscape(standbyField), SqlEscape(serialNumber));
            if (weight_informationBLL.Instance.Execute(sqlCmd) == 0)
            {
                ShowMsg("更新订单余额失败2");
                return false;
            }
        }
        catch (Exception ex)
        {
            ShowMsg(ex.Message);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Doubles single quotes (O'Brien becomes O''Brien). Convert.ToString returns an empty string
    /// for a null object.
    /// </summary>
    private static string SqlEscape(object value)
    {
        return Convert.ToString(value)?.Replace("'", "''");
    }
}
