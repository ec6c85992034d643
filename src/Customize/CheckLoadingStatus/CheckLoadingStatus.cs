/*
 * Polls a loading-status web API for recent weighing tickets and marks each ticket the API reports
 * as loaded. ReUpload is gated by an option and by IsError. It reads tickets of type 1 or 3 from
 * the last three days and passes each serial number and plate to Check. Check sends one GET per
 * ticket and parses the JSON reply into ResultModel. On success it sets isload=1 on the matching
 * row, and any failure is logged before the loop moves on to the next ticket.
 */
using Newtonsoft.Json;
using System;
using Weighing;

namespace Customize.CheckLoadingStatus
{
    [CustomizeKey("0ac0f9dc-f936-11ed-b0a6-18c04d751846", "检查装车状态")]
    public class CheckLoadingStatus : CustomizerBase
    {


        /// <summary>
        /// Created once when the class is first used; Instance hands out this object.
        /// </summary>
        private static CheckLoadingStatus instance = new CheckLoadingStatus();
        public static CheckLoadingStatus Instance
        {
            get { return instance; }
        }


        /// <summary>
        /// Base address that Check appends its query string to.
        /// </summary>
        [Option("CheckLoadingStatus_ApiUrl")]
        public string CheckLoadingStatus_ApiUrl { get; set; } = null;


        /// <summary>
        /// ReUpload does its polling only while this is false.
        /// </summary>
        bool IsError = false;

        public CheckLoadingStatus()
        {
        }

        public override void ReUpload()
        {
            if (!Options.CheckLoadingStatusBeforeSaving)
            {
                TraceLog("检查装车状态接口未启用，将不会执行任何操作.");
                return;
            }

            try
            {
                if (!this.IsError)
                {

                    // The ticket types are grouped in parentheses, so the input_time limit
                    // applies to both types.
                    var ticketList = Weighing.BLL.weight_informationBLL.Instance.GetList($"(ticket_type=1 or ticket_type=3) and input_time > dateadd(day,-3, getdate())");    //只获取磅单类型为 进厂、自磅的数据
                    foreach (var ticket in ticketList)
                    {
                        // Check catches its own exceptions, so one failing ticket does not stop
                        // the rest.
                        Check(ticket.serial_number, ticket.car_number);
                    }
                    this.IsError = false;
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("频站：" + ex.Message);
                this.IsError = false;
            }
        }

        private void Check(string serial_number, string car_number)
        {
            try 
            { 
            //检查装车状态
            var httpResult = HttpHelper.Get($"{CheckLoadingStatus_ApiUrl}?stationID={Options.DordadorStationId}&submitTime={serial_number}&recordID={car_number}");
            // An empty reply leaves the ticket untouched and logs nothing.
            if (!httpResult.IsEmpty() )
            {
                var queryResult = httpResult.ToObject<ResultModel>();
                if (queryResult.success)
                {
                        TraceLog("已装车：运单：" + serial_number + "，车牌：" + car_number + "-" + queryResult.msg);
                        // Parameters @0 and @1 take the serial number and the plate, and the row
                        // must match both.
                        Weighing.BLL.weight_informationBLL.Instance.Execute("update weight_information set isload=1 where serial_number=@0 and plate1=@1", new object[] { serial_number, car_number });
                }
                else
                {
                        TraceLog("未装车：运单：" + serial_number + "，车牌：" + car_number + "-" + queryResult.msg);
                }
            }
            }
            catch (Exception ex)
            {
                ErrorLog("装车接口异常：" + ex.Message);
            }

        }

        public class ResultModel
        {
            public bool success { get; set; }
            public string msg { get; set; }
        }

    }
}
