using System.Windows.Forms;


using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

using SqlSugar;


using Weighing.Entity;



namespace Weighing

{
    /// <summary>
    /// 补传图片对象
    /// </summary>
    public class ReUploadPic : WeightInfoPicModel
    {
        /// <summary>
        /// 称重图片类型
        /// </summary>
        private int piantType;
        /// <summary>
        /// RFID流水号
        /// </summary>
        private string billGuid;
        /// <summary>
        /// 图片类型
        /// </summary>
        public int PicType { get { return this.piantType; } set { this.piantType = value; } }
        /// <summary>
        /// 票据号
        /// </summary>
        public string BillGuid { get { return this.billGuid; } set { this.billGuid = value; } }
    }
}
