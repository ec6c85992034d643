using System;
using System.Linq;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Entity;
using SydaDor.Plugin;

namespace Weighing
{
    /// <summary>
    /// Helpers shared by the kiosk pages.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>The kiosk start page (Home, an IMainForm, found the plug-in way).</summary>
        public static Form GetHomeForm()
        {
            return App.GetForm("Weighing.Home");
        }

        /// <summary>
        /// The kiosk page whose class (in namespace Weighing) has this name; the start page when
        /// there is no such page.
        /// </summary>
        public static Form CreatForm(string name)
        {
            Type type = typeof(CommonHelper).Assembly.GetType("Weighing." + name);
            if (type == null || !typeof(Form).IsAssignableFrom(type))
                return GetHomeForm();
            return (Form)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Puts the text of the pressed key (the FontControl's Tag) into the text box: at the caret,
        /// or in place of the whole text when replace is true.
        /// </summary>
        public static void InsertBlock(TextBox txt, object sender, bool replace)
        {
            string text = (sender as Control)?.Tag as string;
            if (string.IsNullOrEmpty(text))
                return;
            if (replace)
            {
                txt.Text = text;
                txt.SelectionStart = txt.Text.Length;
                return;
            }
            int start = txt.SelectionStart;
            txt.Text = txt.Text.Remove(start, txt.SelectionLength).Insert(start, text);
            txt.SelectionStart = start + text.Length;
            txt.Focus();
        }

        /// <summary>Whether payment is on (SysOptions.PaymentEnabled).</summary>
        public static bool IsEnablePayment()
        {
            return SydaDor.BLL.OptionsHelper.Options.PaymentEnabled;
        }

        /// <summary>Whether the plate is a member's (a Bus_Vip whose F_CarNumber, plates separated by commas as Core.LoadFeature reads them, holds it).</summary>
        public static bool IsVipCarnumber(string carNumber)
        {
            if (string.IsNullOrWhiteSpace(carNumber))
                return false;
            return Bus_VipBLL.Instance.Select.ToList()
                .Any(v => Utils.SplitToList(v.F_CarNumber, ",").Contains(carNumber));
        }

        /// <summary>Whether the vehicle is one that is charged (a member's plate, as IsVipCarnumber).</summary>
        public static bool IsSpecialCar(string carNumber)
        {
            return IsVipCarnumber(carNumber);
        }

        /// <summary>The weighing fee for a weight in kg, by the price bands of table pound_price (PubWeighingPrice).</summary>
        public static decimal WeightToMoney(decimal weight)
        {
            return (decimal)new PubWeighingPrice().CalAmount((double)weight);
        }

        /// <summary>
        /// The unit price (per tonne) that the price bands give a weight in kg: IsPrice when they give a
        /// fee for it.
        /// </summary>
        public static WeightPriceModel GetWeightPriceModel(decimal weight)
        {
            decimal money = WeightToMoney(weight);
            var model = new WeightPriceModel();
            if (weight > 0 && money > 0)
            {
                model.IsPrice = true;
                model.Price = Math.Round(money / (weight * 0.001M), 2);
            }
            return model;
        }

        /// <summary>A member's price ratio in percent (Bus_Vip.F_Discount; 100 when there is no member).</summary>
        public static decimal GetPriceRatio(Bus_Vip vip)
        {
            return vip == null ? 100M : vip.F_Discount;
        }

        /// <summary>Whether the device on the network port answers a ping (NetHelper.Ping).</summary>
        public static bool EnableMonitorNetwork(NetPortEntity port)
        {
            if (port == null || string.IsNullOrWhiteSpace(port.IP))
                return false;
            try
            {
                return Weighing.Comm.NetHelper.Instance.Ping(port.IP);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>The unit price a weight is charged at, and whether there is one.</summary>
    public class WeightPriceModel
    {
        public bool IsPrice { get; set; }
        public decimal Price { get; set; }
    }
}
