/*
 * Event data for a traffic-light change. The constructor sets IsRed. Index defaults to 0 and must
 * be set separately.
 */
using System;

namespace Weighing
{
    public class TrafficLightChangedEventArgs : EventArgs
    {
        private int index;
        private bool isRed;

        public TrafficLightChangedEventArgs(bool isRed)
        {
            IsRed = isRed;
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public bool IsRed
        {
            get { return isRed; }
            set { isRed = value; }
        }
    }
}
