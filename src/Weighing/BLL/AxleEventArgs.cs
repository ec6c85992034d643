/*
 * Carries the axle order and the shifted direction that AINetAxle sends with its OnReceiveAxleNum
 * event.
 */
using System;

namespace Weighing.BLL
{
    /// <summary>
    /// 
    /// </summary>
    public class AxleEventArgs:EventArgs
    {
        private int axleNum;

        /// <summary>
        /// AINetAxle fills this with the raw Direction value plus one, so 0 becomes 1.
        /// </summary>
        private int direction;

        /// <summary>
        /// 
        /// </summary>
        public AxleEventArgs() { }
        /// <summary>
        /// 
        /// </summary>
        public int AxleNum { get => axleNum; set => axleNum = value; }

        /// <summary>
        /// 
        /// </summary>
        public int Direction { get => direction; set => direction = value; }
    }
}
