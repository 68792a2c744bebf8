/*
 * Serializes a small fixed record of two ushort fields and three float fields to and from TDR
 * buffers, and renders it as text. The byte-array overloads of pack, unpack and load check the
 * array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads.
 * Those overloads clamp the version and then handle the fields one at a time in declaration order.
 * Pack, unpack, load and visualize walk the same field order, so adding or moving a field means
 * changing all four. Every method stops at the first code other than TDR_NO_ERROR and returns it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSRTPvpBigSkillRes : tsf4g_csharp_interface  
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The fields are public and nothing checks their ranges; a new instance holds zero in each
		/// until a reader or the caller sets them.
		/// </summary>
		public ushort wTowerindex;
		public ushort wBtnIndex;
		public float fPositonx;
		public float fPositony;
		public float fPositonz;
		public CSRTPvpBigSkillRes()
		{
		}
		/// <summary>
		/// Does no work and always returns TDR_NO_ERROR, so the fields keep whatever values they
		/// already hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
					ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array (for example size 32
			// with a 16-element array), before any buffer object is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))  
			{
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACKAGE;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType i = pack(ref destBuf, cutVer);
			if (i == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The buffer and usedSize are written back only on success; after a failed pack
				// the caller's usedSize keeps its old value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return i;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1,
			// the inputs 0, 1 and 5 all end as 1, and the base-version check below does not fire.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_VERINDCATOR_LESS_THAN_BASEVERSION);
			}
			
	
			// The two ushorts are written first, then x, y and z; unpack and load read in exactly
			// this order, so this sequence defines the byte layout.
			iRet = destBuf.writeUInt16(wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = destBuf.writeUInt16(wBtnIndex);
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
            // usedSize is set even when reading fails, giving the read buffer's used size at the
            // point where it stopped.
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
			
	
			// Each read fills its field through ref before the next read, so on an early failure
			// the fields that come earlier already hold the new values and the later ones keep
			// their old values.
			iRet = srcBuf.readUInt16(ref wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = srcBuf.readUInt16(ref wBtnIndex);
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
			// This is the only step that differs from unpack: disableEndian is called on the read
			// buffer first, and the version handling and field reads then match unpack step for
			// step.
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

			
			iRet = srcBuf.readUInt16(ref wBtnIndex);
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
			// The text is copied out even if a print fails, so the string may hold only the fields
			// printed before the error.
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// Each field is printed under its bracketed name; the ushorts use the integer format
			// {0:d} and the floats use {0:g}.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[wTowerindex]", "{0:d}",wTowerindex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
									"[wBtnIndex]", "{0:d}",wBtnIndex);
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
			// Only an empty array or a size larger than the array is rejected here before the read
			// buffer is built.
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
			// Always returns TDR_ERR_NOT_ARRAY_VARIABLE and leaves sizeInfo unchanged; the record
			// has no array field.
			return TdrError.ErrorType.TDR_ERR_NOT_ARRAY_VARIABLE;
		}
	}
}
