/*
 * Request carrying an integer Index and an OrderSerial string, with no behaviour.
 */
using System;
using System.Linq.Expressions;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.美的小地磅
{
    public class StableWeighRequest
    {
        public int Index { set; get; }
        public string OrderSerial { set; get; }
    }
}
