using System;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// The weighing bills of the WeighingMainForm version's channel flow (Form_Main's
    /// HandleWeighCompletion): a completed pass of a car is saved as a weight_information row.
    /// </summary>
    public static class WeightCarInfoBLL
    {
        /// <summary>
        /// Saves the bill of a completed pass: the plate of the weighed car (else of the car on the
        /// channel), its gross and tare weights and their difference as net weight, the time as
        /// weighing time, and the next serial number of the lane (weight_informationBLL's). Returns
        /// the rows written.
        /// </summary>
        public static int CreateWeightInfoBill(CarInfo carInfo, CarInfo weighed)
        {
            DateTime now = DateTime.Now;
            decimal gross = (decimal)weighed.CurrentGrossWeight;
            decimal tare = (decimal)weighed.CurrentTareWeight;
            var entity = new weight_informationEntity
            {
                serial_number = weight_informationBLL.Instance.GenSerialNumber(),
                car_number = string.IsNullOrEmpty(weighed.CarNumber) ? carInfo.CarNumber : weighed.CarNumber,
                gross_weight = gross,
                tare_weight = tare,
                net_weight = gross - tare,
                weighing_time = now.ToString(Utils.DefaultDataTimeFormat)
            };
            return weight_informationBLL.Instance.Save(entity);
        }
    }
}
