/*
 * Carries the gate commands from one call of OpenGateInfo.CheckGateOpenOrClose. OpenGate1 goes
 * with lane A and OpenGate2 with lane B, and each stays false unless that call started or
 * restarted tracking for its lane.
 */
namespace Weighing
{
    public class OutOpenGateParam
    {
        /// <summary>
        /// Every flag starts false, so a fresh instance means no gate action.
        /// </summary>
        public OutOpenGateParam()
        {

        }
        private bool openGate1;
        private bool closeGate1;
        private bool openGate2;
        private bool closeGate2;
        /// <summary>
        /// 开门操作
        /// </summary>
        public bool OpenGate1
        {
            get { return openGate1; }
            set { openGate1 = value; }
        }
        /// <summary>
        /// 关门操作
        /// </summary>
        public bool CloseGate1
        {
            get { return closeGate1; }
            set { closeGate1 = value; }
        }
        /// <summary>
        /// 开门操作
        /// </summary>
        public bool OpenGate2
        {
            get { return openGate2; }
            set { openGate2 = value; }
        }
        /// <summary>
        /// 关门操作
        /// </summary>
        public bool CloseGate2
        {
            get { return closeGate2; }
            set { closeGate2 = value; }
        }
    }
}
