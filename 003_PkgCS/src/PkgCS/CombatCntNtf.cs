/*
 * Carries one unsigned byte and converts it between the object, a byte buffer and readable text.
 * pack writes the byte, unpack and load read it, and visualize prints it. Each byte-array overload
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the overload that takes
 * that buffer object. Those overloads first settle cutVer to a supported version and then move the
 * single field.
 */
namespace PkgCS
{
	public class CombatCntNtf : tsf4g_csharp_interface
	{
		public CombatCntNtf ()
		{
		}

		/// <summary>
		/// This byte is the entire encoding. pack writes it with writeUInt8, and unpack and load
		/// read it back with readUInt8.
		/// </summary>
		public byte bInfoNum;
		/// <summary>
		/// With both bounds set to 1, every cutVer a caller passes resolves to version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and reports success, because the field needs no setup.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_EMPTY_BUF for a null or empty array, or for a size beyond its
			// length, before anything is written.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrWriteBuf source_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer , size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref source_buf, cutVer);

			// On failure the method skips these assignments, so it leaves buffer and usedSize
			// alone.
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
			// Folds 0 and anything above CURRVERSION into CURRVERSION, so cutVer 2 packs as
			// version 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = destBuf.writeUInt8(bInfoNum);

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
			// usedSize is copied from the read buffer even when the read failed.
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Uses the same version folding as pack, so cutVer 0 also reads as version 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readUInt8(ref bInfoNum);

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

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on the read buffer before reading. That call is what separates
			// load from unpack, and the field read is the same in both.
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

			iRet = srcBuf.readUInt8(ref bInfoNum);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


	     public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Creates a new visual buffer and returns its text through buffer even if printing
            // failed.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the byte as two-digit lowercase hex under [bInfoNum], so 200 shows as 0xc8.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInfoNum]", "0x{0:x2}", bInfoNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Applies the same length checks as the other byte-array overloads, then defers to the
			// overload below and returns its result.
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
			// sizeInfo.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE;
			return iRet;
		}

	}
}
