// Stand-in for the TDR runtime (tsf4g_tdr_csharp): a write cursor over a byte array, network byte order unless disableEndian.
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrWriteBuf(ref byte[] ptr, int len)
        {
            set(ref ptr, len);
        }

        public TdrWriteBuf(int len)
        {
            beginPtr = new byte[len];
            length = len;
        }

        // Starts writing again from the beginning of ptr.
        public void set(ref byte[] ptr, int len)
        {
            beginPtr = ptr;
            length = (ptr == null || len < 0) ? 0 : Math.Min(len, ptr.Length);
            position = 0;
        }

        public void disableEndian()
        {
            isNetEndian = false;
        }

        public int getUsedSize()
        {
            return position;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        // Writes count bytes of value at pos (without moving the cursor when pos is given).
        private TdrError.ErrorType put(ulong value, int count, int pos)
        {
            if (pos < 0 || count > length - pos)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = 0; i < count; i++)
            {
                int shift = isNetEndian ? (count - 1 - i) * 8 : i * 8;
                beginPtr[pos + i] = (byte)(value >> shift);
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType put(ulong value, int count)
        {
            TdrError.ErrorType ret = put(value, count, position);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) position += count;
            return ret;
        }

        // Skips count bytes, to be filled in later by a write at that position.
        public TdrError.ErrorType reserve(int count)
        {
            if (count < 0 || count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType reserve(uint count)
        {
            return count > int.MaxValue ? TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE : reserve((int)count);
        }

        public TdrError.ErrorType writeInt8(sbyte src) { return put((byte)src, 1); }
        public TdrError.ErrorType writeUInt8(byte src) { return put(src, 1); }
        public TdrError.ErrorType writeInt16(short src) { return put((ushort)src, 2); }
        public TdrError.ErrorType writeUInt16(ushort src) { return put(src, 2); }
        public TdrError.ErrorType writeInt32(int src) { return put((uint)src, 4); }
        public TdrError.ErrorType writeUInt32(uint src) { return put(src, 4); }
        public TdrError.ErrorType writeInt64(long src) { return put((ulong)src, 8); }
        public TdrError.ErrorType writeUInt64(ulong src) { return put(src, 8); }
        public TdrError.ErrorType writeFloat(float src) { return put((uint)BitConverter.SingleToInt32Bits(src), 4); }

        public TdrError.ErrorType writeUInt32(uint src, int pos) { return put(src, 4, pos); }

        // Writes the first count bytes of src as they are (the record adds the terminator).
        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (src == null || count < 0 || count > src.Length)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            Buffer.BlockCopy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
