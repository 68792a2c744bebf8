// Stand-in for LZ4Sharp: LZ4 block compression, handed on to K4os.Compression.LZ4.
using K4os.Compression.LZ4;

namespace LZ4Sharp
{
    public static class LZ4
    {
        // Writes one raw LZ4 block at target[targetOffset..]; returns its length, or -1 when the target is too small.
        public static int Compress(byte[] source, int sourceOffset, int sourceLength, byte[] target, int targetOffset) =>
            LZ4Codec.Encode(source, sourceOffset, sourceLength, target, targetOffset, target.Length - targetOffset);
    }
}
