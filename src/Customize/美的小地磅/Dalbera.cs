/*
 * Customizer that writes a default car number into the form's car_number field before weighing
 * when that field is empty. Its constructor registers this instance with ApiHelper and seeds the
 * default plate option if it is blank.
 */
using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.BLL;
using System;

namespace Customize.美的小地磅
{
    [CustomizeKey("31250F97-2D72-44E8-9090-5C2C9560B749", "顺德美的小地磅")]
    [WebApi("api/sys")]
    public class Dalbera : CustomizerBase
    {
        private Dalbera()
        {
            //注册api
            ApiHelper.Instance.RegisterApi(this);
            // A fixed fallback plate is stored only when the option is blank at construction.
            if (string.IsNullOrWhiteSpace(Options.DefaultCarNumber))
            {
                //设置默认车牌
                Options.DefaultCarNumber = "鲁之鼎牌999";
            }
        }

        public static readonly Dalbera Instance = new Dalbera();

        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            try
            {
                // Only an empty field is overwritten. Any exception is logged, and null is
                // returned in every case.
                if (string.IsNullOrEmpty(((IDataForm)IMain).GetFieldText(nameof(weight_informationEntity.car_number))))
                {
                    //设置默认车牌
                    ((IDataForm)IMain).SetFieldText(nameof(weight_informationEntity.car_number), Options.DefaultCarNumber);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }
            return null;
        }

    }
}
