/*
 * Serializes a single unsigned 64-bit field, ullNow, through the TDR interface. The byte-array
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the buffer overloads. The buffer overloads normalize cutVer and then move exactly
 * eight bytes. load differs from unpack only in turning off the reader's endian handling first.
 * visualize prints ullNow in decimal, and getSizeInfo always returns the same error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class TaskEvent_TimeCurrent:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		/// <summary>
		/// This is the only value on the wire: eight bytes, written and read at the buffer's
		/// current position.
		/// </summary>
		public ulong ullNow;

        public TaskEvent_TimeCurrent()
		{
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_INUPT_PARAMETER before any buffer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

			// buffer and usedSize are copied back only when pack succeeds. On failure the caller's
			// usedSize is left untouched.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			// cutVer 0 or anything above CURRVERSION is treated as current. For example, 0 becomes
			// 1 and 4 becomes 1, so with both constants at 1 the lower-bound check below cannot
			// fail.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			// The do/while(false) runs once, and break jumps straight to the return carrying the
			// failing code from writeUInt64.
			do
			{ 
				iRet = destBuf.writeUInt64(ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);

			// usedSize is set even when unpack fails, so it shows how far the reader advanced.
			usedSize = hostBuf.getUsedSize();
			return ret;
        }

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			do
			{ 
				// Reads the same eight bytes pack wrote, into ullNow, replacing its previous
				// value.
				iRet = srcBuf.readUInt64(ref ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref hostBuf, cutVer);

			usedSize = hostBuf.getUsedSize();
			return ret;

        }

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // Endian handling is disabled on the reader before ullNow is read. Apart from this,
            // load matches unpack.
            srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			do
			{ 
				iRet = srcBuf.readUInt64(ref ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();

             return ret;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			do
			{ 
				// The format {0:d} prints ullNow as a decimal integer under the label [ullNow], at
				// the given indent and followed by separator.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullNow]" , "{0:d}", new object[]{
																																														ullNow }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);

			return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // sizeInfo is never assigned, and the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO,
            // whatever the buffer holds.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;
}
