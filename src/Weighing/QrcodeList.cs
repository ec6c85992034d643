/*
 * Wraps a list of QrcodeModel items; the constructor sets it to an empty list, so it is null only
 * if a caller assigns null.
 */
using System.Collections.Generic;

namespace Weighing
{
    public class QrcodeList
    {

        private List<QrcodeModel> _list;

        public QrcodeList()
        {
            //初始化列表
            this.list = new List<QrcodeModel>();
        }

        public List<QrcodeModel> list
        {
            get { return _list; }
            set { _list = value; }
        }
    }
}
