/*
 * Contract for a transform that reports its output size and writes from an input range into a
 * caller's output buffer.
 */
using System.Security.Cryptography;

internal interface IHashTransform
{
    int Transform();
    int GetOutputSize();
    int Transform(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator random);
}
