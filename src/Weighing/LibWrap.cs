using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Weighing
{
	/// <summary>
	/// 声音控制类
	/// </summary>
	public class LibWrap
	{
        /// <summary>
        /// API函数：mciSendString函数
        /// </summary>
        /// <param name="lpszCommand"></param>
        /// <param name="lpszReturnString"></param>
        /// <param name="cchReturn"></param>
        /// <param name="hwndCallback"></param>
        /// <returns></returns>
		[DllImport("winmm.dll ", EntryPoint = "mciSendString", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int MciSendString(string lpszCommand, string lpszReturnString,
            uint cchReturn, int hwndCallback);
	}
}
