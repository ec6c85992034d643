using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using WeighingComm;
using System.Runtime.Caching;

namespace Weighing
{
    /// <summary>
    /// Dog验证辅助类
    /// </summary>
    public class DogCheckedHelper
    {
    }
}
