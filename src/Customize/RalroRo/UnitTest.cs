/*
 * Holds canned JSON reply strings as public static fields. They cover card scans, security and
 * driver swipes, a failure reply and weight readings. Each is a verbatim @-string with doubled
 * quotes.
 */
using Weighing;

namespace Customize.RalroRo
{
    public static class UnitTest
    {
        /// <summary>
        /// Puts cardNumber and weighingOrderNo directly under data, with deviceCode inside
        /// stepParam.
        /// </summary>
        public static string ScanCardNo1 = @"{""stateCode"":0,""data"":{""cardNumber"":""353A84E9"", ""weighingOrderNo"":""11111"", ""nextStep"" : ""1002"", ""stepParam"" : { ""deviceCode"": ""DeviceCode1010""} } }";

        /// <summary>
        /// Nests card details in a cardInfo object and carries an errorMsg field.
        /// </summary>
        public static string ScanCardNo2 = @"{
  ""stateCode"" : 0,
  ""errorMsg"" : """",
  ""data"" : {
    ""cardInfo"": {
        ""id"": 1,
        ""createDate"": ""2018-04-11 01:31:52"",
        ""updateDate"": ""2018-04-21 07:31:52"",
        ""cardOn"": ""353A84E9"",
        ""state"": 0
    },
    ""weighingOrderNo"": ""ZLDB2018042114030"",
    ""nextStep"": ""1002"",
    ""stepParam"": {
        ""deviceCode"": ""1010""
    }
  }
}";
        /// <summary>
        /// Same as ScanCardNo2 but without weighingOrderNo, to cover a reply with no order number.
        /// </summary>
        public static string ScanCardNo3 = @"{
  ""stateCode"" : 0,
  ""errorMsg"" : """",
  ""data"" : {
    ""cardInfo"": {
        ""id"": 1,
        ""createDate"": ""2018-04-11 01:31:52"",
        ""updateDate"": ""2018-04-21 07:31:52"",
        ""cardOn"": ""353A84E9"",
        ""state"": 0
    },

    ""nextStep"": ""1002"",
    ""stepParam"": {
        ""deviceCode"": ""1010""
    }
  }
}";
        /// <summary>
        /// cardInfo is null and there is no order number, leaving only nextStep and stepParam.
        /// </summary>
        public static string ScanCardNo4 = @"{
  ""stateCode"" : 0,
  ""errorMsg"" : """",
  ""data"" : {
    ""cardInfo"": null,

    ""nextStep"": ""1002"",
    ""stepParam"": {
        ""deviceCode"": ""1010""
    }
  }
}";

        /// <summary>
        /// Both swipe samples are identical: success with nextStep 0 and no stepParam.
        /// </summary>
        public static string SecuritySwipe1 = @"{""stateCode"":0,""data"":{ ""nextStep"" : 0}}";
        public static string DriverSwipe1 = @"{""stateCode"":0,""data"":{ ""nextStep"" : 0}}";
        /// <summary>
        /// Failure sample: stateCode 1 with no data at all.
        /// </summary>
        public static string error = @"{""stateCode"":1}";


        /// <summary>
        /// Weight reading with nextStep 1009, grossWeight 200 and null times.
        /// </summary>
        public static string GetWeight1 = @"{""stateCode"":0,""data"":{ ""nextStep"" : 1009, ""stepParam"" : { ""deviceCode"": ""DeviceCode1010"", ""grossWeight"":200, ""grossTime"":null, ""weightTime"":null, qualityGoodsVarietyNo"":""vertyriter""} } }";
        /// <summary>
        /// Longer weight reading that adds errorCode, timestamp, isHide and relationQualityNumber,
        /// with inline notes in the text itself.
        /// </summary>
        public static string GetWeight2 = @"{
    ""stateCode"": 0,
    ""errorCode"": 0,
    ""errorMsg"": """",
    ""timestamp"": 1524195262585,
    ""data"": {
        ""nextStep"": 1009,
        ""stepParam"": {
            ""deviceCode"": ""DeviceCode1010"",
            ""grossWeight"": 200,
            ""weighingTime"": null,
            ""grossTime"": null,
            ""isHide"": false,  // 是否显示信息   （为false的时候可以过车， 为true的时候不显示信息并进行扣箱操作）
            ""relationQualityNumber"": ""合格证编号"" //  没有的话，为空字符串即可
        }
    }
}";
    }




}
