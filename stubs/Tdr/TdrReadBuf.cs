// Stand-in for the TDR runtime (tsf4g_tdr_csharp): a read cursor over a byte array, network byte order unless disableEndian.
using System;
using System.Numerics;

namespace tsf4g_tdr_csharp
{
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] ptr, int len)
        {
            beginPtr = ptr;
            length = (ptr == null || len < 0) ? 0 : Math.Min(len, ptr.Length);
        }

        // Table files are stored in the host's (little-endian) order: read them as they are.
        public void disableEndian()
        {
            isNetEndian = false;
        }

        public int getUsedSize()
        {
            return position;
        }

        public int getLeftSize()
        {
            return length - position;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        // Reads count bytes as one integer into dest; on a short buffer dest is left as it was.
        private TdrError.ErrorType read<T>(int count, ref T dest) where T : IBinaryInteger<T>
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            ulong value = 0;
            for (int i = 0; i < count; i++)
            {
                int shift = isNetEndian ? (count - 1 - i) * 8 : i * 8;
                value |= (ulong)beginPtr[position + i] << shift;
            }
            position += count;
            dest = T.CreateTruncating(value);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest) { return read(1, ref dest); }
        public TdrError.ErrorType readUInt8(ref byte dest) { return read(1, ref dest); }
        public TdrError.ErrorType readInt16(ref short dest) { return read(2, ref dest); }
        public TdrError.ErrorType readUInt16(ref ushort dest) { return read(2, ref dest); }
        public TdrError.ErrorType readInt32(ref int dest) { return read(4, ref dest); }
        public TdrError.ErrorType readUInt32(ref uint dest) { return read(4, ref dest); }
        public TdrError.ErrorType readInt64(ref long dest) { return read(8, ref dest); }
        public TdrError.ErrorType readUInt64(ref ulong dest) { return read(8, ref dest); }

        public TdrError.ErrorType readFloat(ref float dest)
        {
            int bits = 0;
            TdrError.ErrorType ret = read(4, ref bits);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle(bits);
            return ret;
        }

        // Copies count bytes as they are; the record checks the terminator itself.
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            if (count < 0 || count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (dest == null || dest.Length < count)
            {
                Array.Resize(ref dest, count);
            }
            Buffer.BlockCopy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
