/*
 * Pairs a card reader choice with a card box choice as two enum values in plain get/set
 * properties; both start at their enum's zero value until set.
 */
namespace SydaDor.Common
{
    /// <summary>
    /// 发卡机模型
    /// </summary>
    public class CardSenderModel
    {
        private CardReaderEnum cardReader;
        /// <summary>
        /// 读卡器
        /// </summary>
        public CardReaderEnum CardReader
        {
            get { return cardReader; }
            set { cardReader = value; }
        }

        private CardBoxEnum cardBox;
        /// <summary>
        /// 卡仓
        /// </summary>
        public CardBoxEnum CardBox
        {
            get { return cardBox; }
            set { cardBox = value; }
        }


    }
}
