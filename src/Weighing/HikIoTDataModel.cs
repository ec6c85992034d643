/*
 * Holds the parts of one message as five separate strings, each read and written through a plain
 * property with no checks, so values stay exactly as assigned and start as null.
 */
namespace Weighing
{
    public class HikIoTDataModel
    {
        private string _Head;

        public string Head
        {
            get { return _Head; }
            set { _Head = value; }
        }

        private string _Channel;

        public string Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }

        private string _CipherData;

        public string CipherData
        {
            get { return _CipherData; }
            set { _CipherData = value; }
        }
        /// <summary>
        /// Crc16 is only stored; nothing here computes it or checks it against the other fields.
        /// </summary>
        private string _Crc16;

        public string Crc16
        {
            get { return _Crc16; }
            set { _Crc16 = value; }
        }

        private string _Tail;

        public string Tail
        {
            get { return _Tail; }
            set { _Tail = value; }
        }
    }
}
