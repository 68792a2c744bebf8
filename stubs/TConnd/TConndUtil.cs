// Stand-in for the TConnd client: the symmetric transport cipher (AES-128-CBC, PKCS7 padding, a random IV sent first).
using System;
using System.Security.Cryptography;

namespace WGTdpClientBase
{
    public static class TConndUtil
    {
        const int IvSize = 16;

        // output gets IV + ciphertext: 16 + (inputLength / 16 + 1) * 16 bytes. The key is 16 bytes.
        public static void oi_symmetry_encrypt2(byte[] input, int inputLength, byte[] key, byte[] output, ref int outputLength)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                Span<byte> iv = output.AsSpan(0, IvSize);
                RandomNumberGenerator.Fill(iv);
                outputLength = IvSize + aes.EncryptCbc(input.AsSpan(0, inputLength), iv, output.AsSpan(IvSize), PaddingMode.PKCS7);
            }
        }
    }
}
