using System.Collections.Generic;
using System.Linq;
using Customize.renmerix;

namespace BhwPictureModel
{
    /// <summary>
    /// One weighing as the smart-road platform takes it: weights as text, the photo names the
    /// pictures are uploaded under.
    /// </summary>
    public class BhwsrWeigh
    {
        public string id { get; set; }
        public string ticketSn { get; set; }
        public string stationName { get; set; }
        public string clientTicketId { get; set; }
        public int stationId { get; set; }
        public string lorryNumber { get; set; }
        public string roughWeight { get; set; }
        public string tareWeight { get; set; }
        public string netWeight { get; set; }
        public string roughTime { get; set; }
        public string addTime { get; set; }
        public string photoLorryNumber { get; set; }
        public string photoFront { get; set; }
        public string photoGoods { get; set; }
        public string photoBehind { get; set; }
    }

    /// <summary>
    /// The four pictures of a weighing (plate, front, goods, behind); a slot with no file keeps
    /// an empty entry.
    /// </summary>
    public class BwhWeighPictures
    {
        public BhwPictureData PhotoLorryNumber { get; } = new BhwPictureData();
        public BhwPictureData PhotoFront { get; } = new BhwPictureData();
        public BhwPictureData PhotoGoods { get; } = new BhwPictureData();
        public BhwPictureData PhotoBehind { get; } = new BhwPictureData();

        /// <summary>
        /// The slots that hold a picture, in the order plate, front, goods, behind.
        /// </summary>
        public IEnumerable<BhwPictureData> Photos
        {
            get
            {
                return new[] { PhotoLorryNumber, PhotoFront, PhotoGoods, PhotoBehind }
                    .Where(p => !string.IsNullOrEmpty(p.photo)).ToList();
            }
        }
    }
}
