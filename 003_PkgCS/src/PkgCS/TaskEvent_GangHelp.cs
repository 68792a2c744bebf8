/*
 * Carries one 16-bit count, wHelpCnt, through the shared serialization calls. The array overloads
 * check the caller's array and wrap it in a reader or writer. The buffer overloads clamp cutVer to
 * the single version and then move wHelpCnt with writeUInt16 or readUInt16. Each field step sits
 * in a do/while(false) block whose break jumps to the final return, so the first error ends the
 * method.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class TaskEvent_GangHelp:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		/// <summary>
		/// The only field. pack, unpack and load move it as 16 bits, and visualize prints it in
		/// decimal.
		/// </summary>
		public ushort wHelpCnt;

        public TaskEvent_GangHelp()
		{
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        /// <summary>
        /// Returns TDR_ERR_INVALID_INUPT_PARAMETER for a null or empty array, or a size past its
        /// end. The caller's buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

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

			// A cutVer of 0, or one above 1, becomes 1. For example, 4 packs as version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Any version below 1 left after clamping returns TDR_ERR_LESS_THAN_LOWER_VERSION
			// before anything is written.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			// The block runs once. break carries a failed write's error to the return, and any
			// later field added inside the block would then be skipped.
			do
			{ 
				iRet = destBuf.writeUInt16(wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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

			// usedSize is copied from the reader whether or not the unpack succeeded.
			usedSize = hostBuf.getUsedSize();
			return ret;
        }

		/// <summary>
		/// Overwrites wHelpCnt in place with the 16-bit value read from srcBuf.
		/// </summary>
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
				iRet = srcBuf.readUInt16(ref wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            // Calls disableEndian on the reader before reading wHelpCnt. That call is what
            // separates load from unpack.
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
				iRet = srcBuf.readUInt16(ref wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        /// <summary>
        /// Collects the text in a fresh TdrVisualBuf and returns it through buffer even if printing
        /// failed.
        /// </summary>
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

			// Prints the field under the label [wHelpCnt] with format {0:d}, so a count of 3
			// appears as 3.
			do
			{ 
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wHelpCnt]" , "{0:d}", new object[]{
																																														wHelpCnt }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        /// <summary>
        /// Checks the array length and wraps it, then returns the reader overload's answer
        /// unchanged.
        /// </summary>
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

        /// <summary>
        /// Ignores srcBuf and sizeInfo and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;
}
