// Stand-in for the TDR runtime (tsf4g_tdr_csharp): a read cursor over a byte array, network byte order unless disableEndian.
using System;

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

        private TdrError.ErrorType take(int count, out ulong value)
        {
            value = 0;
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            for (int i = 0; i < count; i++)
            {
                int shift = isNetEndian ? (count - 1 - i) * 8 : i * 8;
                value |= (ulong)beginPtr[position + i] << shift;
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (sbyte)v;
            return ret;
        }

        public TdrError.ErrorType readUInt8(ref byte dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (byte)v;
            return ret;
        }

        public TdrError.ErrorType readInt16(ref short dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (short)v;
            return ret;
        }

        public TdrError.ErrorType readUInt16(ref ushort dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (ushort)v;
            return ret;
        }

        public TdrError.ErrorType readInt32(ref int dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (int)v;
            return ret;
        }

        public TdrError.ErrorType readUInt32(ref uint dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (uint)v;
            return ret;
        }

        public TdrError.ErrorType readInt64(ref long dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (long)v;
            return ret;
        }

        public TdrError.ErrorType readUInt64(ref ulong dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = v;
            return ret;
        }

        public TdrError.ErrorType readFloat(ref float dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle((int)v);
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
