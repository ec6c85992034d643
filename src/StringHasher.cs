/// <summary>
/// Computes the 32-bit FNV-1a hash over the string's UTF-16 code units, returning 0 for null.
/// </summary>
internal sealed class StringHasher
{
	internal static uint Fnv1aHash(string text)
	{
		uint hash = default(uint);
		if (text != null)
		{
			hash = 2166136261u;
			for (int i = 0; i < text.Length; i++)
			{
				hash = (text[i] ^ hash) * 16777619u;
			}
		}
		return hash;
	}
}
