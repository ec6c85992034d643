using System;

namespace Weighing
{
    /// <summary>A card number read by an RFIDReader.</summary>
    public class CardIDventArgs : EventArgs
    {
        public CardIDventArgs(string cardID)
        {
            CardID = cardID;
        }

        public string CardID { get; }
    }
}
