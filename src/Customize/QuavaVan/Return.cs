/*
 * Holds an untyped data object, a msg string and an int ret, all plainly settable with no checks;
 * ret starts at 0 and the other two start null.
 */
using System;

namespace Customize.QuavaVan
{
    public class Return
    {
        private object _data;

        public object data
        {
            get { return _data; }
            set { _data = value; }
        }
        private String _msg;

        public String msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private int _ret;

        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        public Return() { }
    }
}
