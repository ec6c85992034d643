/*
 * Carries one recognised container: its number, ISO type code and an integer recognition
 * confidence.
 */
using Newtonsoft.Json;
using System.Diagnostics.Contracts;

namespace Weighing.Entity
{
    public class ContainerInfo
    {
        public string containerNum { get; set; }//集装箱完整的上下部分集装箱号信息 带/
        public string containerISONumber { get; set; }
        public int containerNumConfidence { get; set; }
    }
}
