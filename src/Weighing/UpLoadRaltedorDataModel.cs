/*
 * Holds the types that Newtonsoft.Json maps to and from the platform's JSON by property name.
 * ReturnMsg is read from both login and upload replies, where Code 0 means success and Token with
 * ExpiresTime matter only after login. VehicleData holds one weighing record, and VehicleDataBean
 * wraps it under Entity as the upload body.
 */
using System;

namespace Weighing
{
    public class UpLoadRaltedorDataModel
    {


        public class ReturnMsg
        {
            public int Code { get; set; }
            public string Message { get; set; }

            public string Token { get; set; }

            public DateTime ExpiresTime { get; set; }
        }

        public class VehicleData
        {
            public string Rule { get; set; }
            public string Plate { get; set; }
            public string Goods { get; set; }
            public string Site { get; set; }
            public string Reunit { get; set; }
            public string Wttype { get; set; }
            public double wt1 { get; set; }
            public string wt1time { get; set; }
            public double wt2 { get; set; }
            public string wt2time { get; set; }
            public double Net { get; set; }
            public string Operator { get; set; }
        }

        public class VehicleDataBean
        {
            public VehicleData Entity { get; set; }
        }

    }
}
