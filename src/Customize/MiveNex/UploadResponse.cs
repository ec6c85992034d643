/*
 * Holds an upload reply: an ok flag plus a result typed as object, so any JSON value can land in
 * it without a fixed shape.
 */
using System;
using Newtonsoft.Json;

namespace Customize.MiveNex
{
    public class UploadResponse
    {
        private bool _ok;
        public bool ok
        {
            get => _ok;
            set => _ok = value;
        }

        private Object _result;
        public Object result
        {
            get => _result;
            set => _result = value;
        }
    }
}
