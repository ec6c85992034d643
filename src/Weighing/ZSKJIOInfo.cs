/*
 * Holds four input flags X1–X4 and four output flags Y1–Y4, filled by ZSKJIOControl.DataAnalysis.
 * Each new instance starts with every flag false, and one parse sets either all inputs or at most
 * one output.
 */
namespace Weighing
{
    public class ZSKJIOInfo
    {
        public ZSKJIOInfo() { }

        private bool x1;
        private bool x2;
        private bool x3;
        private bool x4;
        private bool y1;
        private bool y2;
        private bool y3;
        private bool y4;

        public bool X1 { get => x1; set => x1 = value; }
        public bool X2 { get => x2; set => x2 = value; }
        public bool X3 { get => x3; set => x3 = value; }
        public bool X4 { get => x4; set => x4 = value; }
        public bool Y1 { get => y1; set => y1 = value; }
        public bool Y2 { get => y2; set => y2 = value; }
        public bool Y3 { get => y3; set => y3 = value; }
        public bool Y4 { get => y4; set => y4 = value; }
    }
}
