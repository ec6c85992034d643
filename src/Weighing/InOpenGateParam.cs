using System;

namespace Weighing
{
    /// <summary>One sample for OpenGateInfo.CheckGateOpenOrClose.</summary>
    public class InOpenGateParam
    {
        /// <summary>Current weight on the scale.</summary>
        public float Weight { get; set; }

        /// <summary>Empty-scale threshold.</summary>
        public float LessThan { get; set; }

        /// <summary>Loaded-scale threshold.</summary>
        public float MoreThan { get; set; }

        /// <summary>Whether the current record has been saved, and when.</summary>
        public bool IsSaved { get; set; }

        public DateTime DateTimeSaved { get; set; }

        /// <summary>Vehicle sensors of lane A and lane B.</summary>
        public bool SignalA { get; set; }

        public bool SignalB { get; set; }
    }
}
