/*
 * Holds the list of ImageModel items returned for a weighing slip's pictures.
 */
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// 返回磅单图片对象
    /// </summary>
    public class CarImgList
    {
        public CarImgList()
        {
            imageList = new List<ImageModel>();
        }
        private List<ImageModel> _imageList;

        public List<ImageModel> imageList
        {
            get { return _imageList; }
            // The constructor starts the list empty, but this setter accepts any value, including
            // null.
            set { _imageList = value; }
        }
    }
}
