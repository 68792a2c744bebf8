/*
 * Serializes and prints a record of one ushort and three floats, with the same layout and field
 * order as the request type beside it. The byte-array methods check the array, wrap it in a TDR
 * read or write buffer, and hand it to the buffer overloads. Those overloads normalize cutVer and
 * move the ushort, then x, y and z, returning on the first error code. Because pack, unpack, load
 * and visualize must agree on that order, a change to one field's position has to be made in all
 * four.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSRTPvpSummonFlagRes : tsf4g_csharp_interface  
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Plain public fields; nothing limits their values, and they hold zero until set.
		/// </summary>
		public ushort wTowerindex;
		public float fPositonx;
		public float fPositony;
		public float fPositonz;
		public CSRTPvpSummonFlagRes()
		{
		}
		/// <summary>
		/// Performs no initialization and returns TDR_NO_ERROR every time.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
					ref int usedSize, uint cutVer)
		{
			// A null array, an empty array, or a size beyond the array length (size 10 with an
			// 8-element array, say) returns TDR_ERR_SHORT_BUF_FOR_PACKAGE.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))  
			{
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACKAGE;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType i = pack(ref destBuf, cutVer);
			if (i == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Written back only when pack succeeds; on failure the caller's buffer reference
				// and usedSize are left as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return i;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Out-of-range versions (0 or above CURRVERSION) are pulled to CURRVERSION; with both
			// constants equal to 1, cutVer 0, 1 or 7 becomes 1 and the base-version check does not
			// trigger.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_VERINDCATOR_LESS_THAN_BASEVERSION);
			}
			
	
			// The field order here fixes the byte layout that unpack and load expect.
			iRet = destBuf.writeUInt16(wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = destBuf.writeFloat(fPositonx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = destBuf.writeFloat(fPositony);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = destBuf.writeFloat(fPositonz);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			return iRet;
		}

		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
					ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACKAGE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType i = unpack(ref srcBuf, cutVer);
            // The used size is reported even after a failed read.
            usedSize = srcBuf.getUsedSize();
            return i;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_VERINDCATOR_LESS_THAN_BASEVERSION);
			}
			
	
			// Fields are written in place as each read succeeds, so an error leaves the earlier
			// fields changed and the later ones untouched.
			iRet = srcBuf.readUInt16(ref wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositonx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositony);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositonz);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		
		public TdrError.ErrorType load(ref byte[] buffer, int size,
				ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACKAGE;
			}

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType i = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return i;
		} 
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called first; apart from this, load follows unpack exactly.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_VERINDCATOR_LESS_THAN_BASEVERSION);
			}
			
	
			iRet = srcBuf.readUInt16(ref wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositonx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositony);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readFloat(ref fPositonz);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref string buffer,
			int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			// The caller gets whatever text was built, which may be partial if a print failed.
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// The ushort is printed with {0:d} and the floats with {0:g}, each under its bracketed
			// name.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[wTowerindex]", "{0:d}",wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[fPositonx]", "{0:g}",fPositonx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[fPositony]", "{0:g}",fPositony);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[fPositonz]", "{0:g}",fPositonz);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, 
			int size, ref uint sizeInfo)
		{
			// Guards only against an empty array or a size past its end.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACKAGE;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always answers TDR_ERR_NOT_ARRAY_VARIABLE, with sizeInfo left as passed in.
			return TdrError.ErrorType.TDR_ERR_NOT_ARRAY_VARIABLE;
		}
	}
}
