/*
 * Carries one unsigned 64-bit id and converts it between the object, a byte buffer and readable
 * text. pack writes the id, unpack and load read it back, and visualize prints it. Each byte-array
 * overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the overload that
 * takes that buffer object. Callers that embed this message in a larger one can call the
 * buffer-object overloads directly. Every pack, unpack and load path first settles cutVer to a
 * supported version before it touches any data.
 */
namespace PkgCS
{
	/// <summary>
	/// Implements tsf4g_csharp_interface, the same member set that the other classes here
	/// implement.
	/// </summary>
	public class CityHitInfoPlayerDetailReq : tsf4g_csharp_interface
	{
		public CityHitInfoPlayerDetailReq ()
		{
		}

		/// <summary>
		/// This is the only field on the wire. pack writes it with writeUInt64, and unpack and load
		/// read it back into this field.
		/// </summary>
		public ulong ullNewsId;
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer values that are accepted. With both set to
		/// 1, every requested version resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and reports success, because no field needs setup beyond its default.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_EMPTY_BUF for a null or empty array, or for a size larger than the
			// array, before any writing. size is how many bytes of the array the write buffer may
			// use.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrWriteBuf source_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer , size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref source_buf, cutVer);

			// The method assigns buffer and usedSize only on success. On error it returns the code
			// and skips these assignments.
			if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = source_buf.getBeginPtr();
				usedSize = source_buf.getUsedSize();
			}

			return iRet;		
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Clamps the version so that 0 and anything above CURRVERSION become CURRVERSION. For
			// example, cutVer 0 and cutVer 5 both pack as version 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = destBuf.writeUInt64(ullNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref source_buf , cutVer);
			// usedSize is taken from the read buffer whether unpack succeeded or not.
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readUInt64(ref ullNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref source_buf , cutVer);
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Follows the same steps as unpack, except that it calls disableEndian on the read buffer
		/// first. That call is the only difference between the two read paths in this class.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readUInt64(ref ullNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


	     public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Builds a new visual buffer and returns its text through buffer even when printing
            // reported an error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the id in decimal under the label [ullNewsId], so 42 shows as 42.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

		/// <summary>
		/// Applies the same length checks as the other byte-array overloads, wraps the array and
		/// returns the result of the overload below unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(source_buf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE and never assigns
			// sizeInfo, so no length can be read from a buffer through this type.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE;
			return iRet;
		}

	}
}
