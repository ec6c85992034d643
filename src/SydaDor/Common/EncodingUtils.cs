/*
 * Checks whether a byte sequence follows UTF-8's lead-byte and continuation-byte layout, using one
 * fixed mask/value pair for each sequence length.
 */
namespace SydaDor.Common
{
	public class EncodingUtils
	{
		private static byte SingleByteMask = 128;

		private static byte SingleByteValue = 0;

		private static byte TwoByteMask = 224;

		private static byte TwoByteValue = 192;

		private static byte ThreeByteMask = 240;

		private static byte ThreeByteValue = 224;

		private static byte FourByteMask = 248;

		private static byte FourByteValue = 240;

		private static byte ContinuationMask = 192;

		private static byte ContinuationValue = 128;

		public EncodingUtils()
		{
		}

		/// <summary>
		/// Counts the continuation bytes still owed. For example, 0xE4 masked with 240 gives 224,
		/// so two bytes matching 10xxxxxx must follow. A stray 0x80 at the start matches no lead
		/// pattern and returns false, an empty array returns true, and a sequence cut off at the
		/// end returns false.
		/// </summary>
		public static bool IsUTF8Bytes(byte[] bytes)
		{
			short pendingBytes = 0;
			byte[] array = bytes;
			for (int i = 0; i < array.Length; i++)
			{
				byte current = array[i];
				if (pendingBytes > 0)
				{
					pendingBytes--;
					if ((current & EncodingUtils.ContinuationMask) != EncodingUtils.ContinuationValue)
					{
						return false;
					}
				}
				else if ((current & EncodingUtils.SingleByteMask) != EncodingUtils.SingleByteValue)
				{
					if ((current & EncodingUtils.TwoByteMask) == EncodingUtils.TwoByteValue)
					{
						pendingBytes = 1;
					}
					else if ((current & EncodingUtils.ThreeByteMask) == EncodingUtils.ThreeByteValue)
					{
						pendingBytes = 2;
					}
					else if ((current & EncodingUtils.FourByteMask) != EncodingUtils.FourByteValue)
					{
						return false;
					}
					else
					{
						pendingBytes = 3;
					}
				}
			}
			return pendingBytes == 0;
		}
	}
}
