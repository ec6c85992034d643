using System.Text;
using Xunit;

namespace Weighing.Tests
{
    public class MeterDataAnalysisTests
    {
        // The shipped settings of scale 1: frame, start, end, decimal, model, order, digit start, digit count.
        private static readonly string[] Scale1 = { "12", "2", "3", "0", "D2008F", "正序", "3", "6" };
        private readonly MeterDataAnalysis.MeterDataAnalysis analysis = new MeterDataAnalysis.MeterDataAnalysis();

        private static byte[] Frame(string body) => Encoding.ASCII.GetBytes("\u0002" + body + "\u0003");

        [Fact]
        public void AFrame_GivesItsWeight_WithSignAndDecimals()
        {
            Assert.Equal(12345, analysis.dataprocessing(Frame("+012345000"), Scale1));
            Assert.Equal(-500, analysis.dataprocessing(Frame("-000500000"), Scale1));
            string[] twoDecimals = (string[])Scale1.Clone();
            twoDecimals[3] = "2";
            Assert.Equal(123.45, analysis.dataprocessing(Frame("+012345000"), twoDecimals), 6);
        }

        [Fact]
        public void AShortFrameOrMissingSettings_GiveMinusOne()
        {
            Assert.Equal(-1, analysis.dataprocessing(Encoding.ASCII.GetBytes("\u0002+0123"), Scale1));
            Assert.Equal(-1, analysis.dataprocessing(Frame("+012345000"), new[] { "12", "2", "3", "0", "D2008F", "正序", "", "6" }));
        }
    }
}
