/*
 * Carries one signed byte and converts it between the object, a byte buffer and readable text.
 * pack writes it, unpack and load read it, and visualize prints it. The byte-array overloads check
 * the array and wrap it in a TdrWriteBuf or TdrReadBuf, then call the overload that takes that
 * buffer object. Those overloads settle cutVer to a supported version before moving the field.
 */
namespace PkgCS
{
	public class CombatDetailCntReq : tsf4g_csharp_interface
	{
		public CombatDetailCntReq ()
		{
		}

		/// <summary>
		/// A signed byte holding -128 to 127. It travels through writeInt8 and readInt8, not the
		/// unsigned calls used for the byte fields in the other classes here.
		/// </summary>
		public sbyte chCombatAllCnt;
		/// <summary>
		/// Both bounds are 1, so any cutVer a caller passes ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and reports success, because the field starts at its default of 0.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_EMPTY_BUF for a null or empty array, or for a size past its end,
			// before any byte is written.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrWriteBuf source_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer , size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref source_buf, cutVer);

			// buffer and usedSize change here only after a successful pack. An error return leaves
			// both as the caller passed them.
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
			// 0 and any value above CURRVERSION become CURRVERSION, so cutVer 4 packs as version
			// 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = destBuf.writeInt8(chCombatAllCnt);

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
			// usedSize is set from the read buffer regardless of the result.
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Uses the same version folding as pack before the field is read.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readInt8(ref chCombatAllCnt);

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
			// Calls disableEndian before the read, which is the only step load has that unpack
			// lacks.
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

			iRet = srcBuf.readInt8(ref chCombatAllCnt);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


	     public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Returns the collected text through buffer even when printing reported an error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the field as two-digit lowercase hex under [chCombatAllCnt], so 12 shows as
            // 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chCombatAllCnt]", "0x{0:x2}", chCombatAllCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Applies the same length checks as the other byte-array overloads, then wraps the
			// array and returns the result of the overload below.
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
			// sizeInfo, so callers cannot learn a message length from this type.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE;
			return iRet;
		}

	}
}
