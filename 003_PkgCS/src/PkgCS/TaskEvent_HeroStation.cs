/*
 * Serializes a record made of a nested CSLandBlock followed by a one-byte bHeroCnt, through the
 * tsf4g_csharp_interface methods. The byte[] overloads of pack, unpack and load check the caller's
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those
 * overloads normalize cutVer, then handle the nested block first and the count second, so any
 * reader must keep that order. visualize renders both fields as text, recursing into the block one
 * indent deeper, and getSizeInfo is not supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class TaskEvent_HeroStation:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

	    /// <summary>
	    /// Created by the constructor because pack, unpack, load and visualize call into it without
	    /// a null check; construct leaves it and bHeroCnt untouched.
	    /// </summary>
	    public CSLandBlock stCSLandBlock;

		public byte bHeroCnt;

        public TaskEvent_HeroStation()
		{
		    stCSLandBlock = new CSLandBlock();
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// A null or empty array, or a size larger than the array, returns the parameter error
			// before any write buffer is made, leaving buffer and usedSize as the caller passed
			// them.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

			// Only a successful pack replaces buffer with the write buffer's start and sets
			// usedSize; on any error both keep the caller's values.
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

			// A cutVer of 0 means the current version, and a higher request is lowered to it, so
			// with CURRVERSION 1 both 0 and 7 become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			// The do/while(false) lets each failed step break out at once, so bHeroCnt is not
			// written after the block fails and the first error is the one returned.
			do
			{ 
				iRet = stCSLandBlock.pack(ref destBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = destBuf.writeUInt8(bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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

			// usedSize is written even when unpack failed.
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
				iRet = stCSLandBlock.unpack(ref srcBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt8(ref bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            // Calling disableEndian on srcBuf is the only step load adds to unpack; the field
            // order and version handling are the same.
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
				iRet = stCSLandBlock.load(ref srcBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt8(ref bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSLandBlock]" , true); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				// A negative indent is passed to the block unchanged, while 0 or more goes one
				// level deeper, e.g. indent 2 prints the block's fields at 3.
				if (0 > indent)
				{
				    iRet = stCSLandBlock.visualize(ref destBuf, indent, separator);
				}
				else
				{
				    iRet = stCSLandBlock.visualize(ref destBuf, indent + 1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {	break;	}

				// Printed as two hex digits, so a count of 10 shows as 0x0a.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bHeroCnt]" , "0x{0:x2}", new object[]{
																																														bHeroCnt }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            // Always reports that no size info is set and leaves sizeInfo as it was; the byte[]
            // overload returns this too once its length check passes.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;
}
