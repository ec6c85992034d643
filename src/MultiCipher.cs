/*
 * Combines several SymmetricAlgorithm instances into one algorithm whose key size is the sum of
 * their key sizes. The constructor sorts a copy of the array by descending block size and sets
 * each algorithm to ECB with no padding. It reports the smallest block size as BlockSize and the
 * largest through GetCipherBlockSize, which is also the required IV length. CreateEncryptor and
 * CreateDecryptor check the key and IV lengths, then pass the algorithms, key and IV to the nested
 * CipherTransform. That transform copies the input to the output and runs EncryptBlocks or
 * DecryptBlocks there in place.
 */
using System;
using System.Security.Cryptography;

internal sealed partial class MultiCipher : SymmetricAlgorithm
{
	private readonly SymmetricAlgorithm[] algorithms;

	private readonly int cipherBlockSize;

	public MultiCipher(params SymmetricAlgorithm[] algorithms)
	{
		algorithms = (SymmetricAlgorithm[])algorithms.Clone();
		// Orders by descending block size: with block sizes 64 and 128, the 128-bit algorithm
		// comes first, so index 0 has the largest block and the last index has the smallest.
		Array.Sort(algorithms, (SymmetricAlgorithm x, SymmetricAlgorithm y) => y.BlockSize - x.BlockSize);
		this.algorithms = algorithms;
		int num = 0;
		foreach (SymmetricAlgorithm symmetricAlgorithm in algorithms)
		{
			// The combined key is the sum of the key sizes, so algorithms with 256-bit and 128-bit
			// keys need a 384-bit (48-byte) key.
			num += symmetricAlgorithm.KeySize;
			symmetricAlgorithm.Mode = CipherMode.ECB;
			symmetricAlgorithm.Padding = PaddingMode.None;
		}
		// The smallest block size becomes the reported block size.
		this.BlockSizeValue = algorithms[algorithms.Length - 1].BlockSize;
		this.LegalBlockSizesValue = new KeySizes[1]
		{
			new KeySizes(this.BlockSizeValue, this.BlockSizeValue, 0)
		};
		this.KeySizeValue = num;
		this.LegalKeySizesValue = new KeySizes[1]
		{
			new KeySizes(num, num, 0)
		};
		// The largest block size sets the required IV length.
		this.cipherBlockSize = algorithms[0].BlockSize;
		this.Mode = CipherMode.ECB;
		this.Padding = PaddingMode.None;
	}

	public int GetCipherBlockSize()
	{
		return cipherBlockSize;
	}

	public override byte[] IV
	{
		get
		{
			return base.IV;
		}
		set
		{
			// Cloning keeps later changes to the caller's array from reaching the stored IV.
			IVValue = (byte[])value.Clone();
		}
	}

	public override ICryptoTransform CreateDecryptor(byte[] key, byte[] iv)
	{
		return CreateTransform(key, iv, encrypting: false);
	}

	public override ICryptoTransform CreateEncryptor(byte[] key, byte[] iv)
	{
		return CreateTransform(key, iv, encrypting: true);
	}

	private ICryptoTransform CreateTransform(byte[] key, byte[] iv, bool encrypting)
	{
		if (key.Length * 8 != KeySize)
		{
			throw new ArgumentException(StringResources.Get(1031703668), StringResources.Get(1031703644));
		}
		// The IV must span the largest block; a 128-bit block needs a 16-byte IV.
		if (iv.Length * 8 != GetCipherBlockSize())
		{
			throw new ArgumentException(StringResources.Get(1031703625), StringResources.Get(1031703614));
		}
		return new CipherTransform(algorithms, key, iv, encrypting);
	}

	public override void GenerateIV()
	{
		throw new NotSupportedException();
	}

	public override void GenerateKey()
	{
		throw new NotSupportedException();
	}

	private sealed partial class CipherTransform : ICryptoTransform, IDisposable
	{
		private readonly byte[] key;

		private readonly byte[] iv;

		private readonly SymmetricAlgorithm[] algorithms;

		/// <summary>
		/// Built by PrepareTransforms before each transform; Dispose disposes every non-null entry
		/// and clears the field.
		/// </summary>
		private ICryptoTransform[] transforms;

		private readonly bool encrypting;

		private readonly int blockSize;

		public CipherTransform(SymmetricAlgorithm[] algorithms, byte[] key, byte[] iv, bool encrypting)
		{
			this.key = key;
			this.iv = iv;
			this.algorithms = algorithms;
			this.encrypting = encrypting;
			// The block size is the smallest algorithm block in bytes, so 64 bits gives 8.
			blockSize = algorithms[algorithms.Length - 1].BlockSize / 8;
		}

		public int InputBlockSize
		{
			get
			{
				return blockSize;
			}
		}

		public int OutputBlockSize
		{
			get
			{
				return blockSize;
			}
		}

		public bool CanTransformMultipleBlocks
		{
			get
			{
				return true;
			}
		}

		public bool CanReuseTransform
		{
			get
			{
				return true;
			}
		}

		public void Dispose()
		{
			if (transforms != null)
			{
				foreach (ICryptoTransform transform in transforms)
				{
					if (transform != null)
					{
						transform.Dispose();
					}
				}
				transforms = null;
			}
		}

		/// <summary>
		/// The output is the same length as the input, because no padding is added or stripped.
		/// </summary>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] output = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
			return output;
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// The input is copied first so that the encrypt or decrypt step can work in place in
			// the output buffer.
			Buffer.BlockCopy(inputBuffer, inputOffset, outputBuffer, outputOffset, inputCount);
			PrepareTransforms();
			if (encrypting)
			{
				EncryptBlocks(outputBuffer, outputOffset, inputCount);
			}
			else
			{
				DecryptBlocks(outputBuffer, outputOffset, inputCount);
			}
			return inputCount;
		}
	}
}
