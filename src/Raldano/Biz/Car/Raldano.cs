using System.Collections.Generic;
using Weighing.Entity;

// The request and reply shapes of the cloud plan service that DownloadData.cs (the cloud plan
// version) calls: only the members it reads and sets.
namespace Raldano.Biz.Car
{
    /// <summary>计划列表应答: the plans, each with its cloud id and RFID.</summary>
    public class GetCarListResponse
    {
        public List<CarPlanItem> list { get; set; }
    }

    /// <summary>A plan of the list: the preset values plus the cloud id and RFID.</summary>
    public class CarPlanItem : PresetInfo10Entity
    {
        public int id { get; set; }
        public string rfid { get; set; }
    }

    public class GetCarPlanCommand
    {
        public string serialNumber { get; set; }
    }

    public class GetCarPlanRequest
    {
        public GetCarPlanCommand command { get; set; }
    }

    public class GetCarPlanResponse
    {
        public int code { get; set; }
        public List<CarPlanItem> list { get; set; }
    }

    public class GetPicCommand
    {
        public string serialNumber { get; set; }
    }

    public class GetPicRequest
    {
        public GetPicCommand command { get; set; }
    }

    public class GetPicResponse
    {
        public int code { get; set; }
        public string jpg { get; set; }
    }
}

namespace Raldano.Biz.DownLoadPic
{
    public class GetPicSetCommand
    {
        public string RFID { get; set; }
    }

    public class GetPicSetRequest
    {
        public GetPicSetCommand command { get; set; }
    }

    public class GetPicSetItem
    {
        public string jpg { get; set; }
    }

    public class GetPicSetResponse
    {
        public int code { get; set; }
        public string RFID { get; set; }
        public List<GetPicSetItem> list { get; set; }
    }
}
