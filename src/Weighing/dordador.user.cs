/*
 * Declares shared enums and two small contracts: kinds of base tables and downloads, a reply shape
 * exposing code and msg, a heartbeat call, and plate colors with fixed numbers.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net.Http;
using Customize;

namespace Weighing
{
    public enum BaseTableType
    {
        CarType, Category, Region, Source, Stall
    }

    public enum DownloadType
    {
        Heartbeat, QrCode, Order, CarPlan, Consigner, Consignee, ConsigneeDeduction, PlateResult, OrderSummary, CustomerGoodsPrice, ConsignerPrice,
        CarNumbers,RechargeRecord,Goods,Spec,OrderCarNum,IsOverload,CheckStatus,
        OrderIsLoading,DownloadGoodsCategory
    }

    public interface IDordadorResponse { int code { get; } string msg { get; } }

    public interface IUploadOverload { void Heartbeat(); }

    public enum HDWPlateColor
    {
        /// <summary>
        /// Each value is assigned explicitly, so reordering members keeps their numbers unchanged.
        /// </summary>
        绿色 = 0, 蓝色 = 1, 黄色 = 2, 白色 = 3, 黑色 = 3, 未知 = 5
    }
}
