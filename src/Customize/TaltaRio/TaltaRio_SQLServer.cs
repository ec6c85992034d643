using System;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
namespace Customize.TaltaRio
{
    public partial class TaltaRio
    {
        #region SQLServer
        /// <summary>
        /// 上一次重置出错上传状态的时间
        /// </summary>
        DateTime _upErrLastResetTime;
        #endregion
    }
}
