/*
 * Converts one tower's record of four unsigned fields to and from TDR binary buffers and renders
 * it as indented text. Byte-array overloads check the array and size, wrap them in a TdrWriteBuf
 * or TdrReadBuf, and delegate to the buffer overloads. Those overloads clamp cutVer and then move
 * each field in turn. pack, unpack and load all use the order wID, wLevel, bStar, wStrengLevel, so
 * any field change must be made in each of them and in visualize. load differs from unpack only by
 * calling disableEndian first.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSCardShowTowerInfo : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Three 16-bit fields and one byte: wID and wLevel take two bytes each, bStar one, and
		/// wStrengLevel two, seven bytes in all.
		/// </summary>
		public ushort wID;
		public ushort wLevel;
		public byte bStar;
		public ushort wStrengLevel;

		public CSCardShowTowerInfo ()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// buffer and usedSize are assigned only when pack succeeds; on error the caller's values
		/// stay.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size ); 

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer of 0 or any value above CURRVERSION becomes CURRVERSION, so 4 becomes 1; only
			// then is it compared with BASEVERSION.
			if (cutVer == 0 || CSCardShowTowerInfo.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowTowerInfo.CURRVERSION;
			}

			if (CSCardShowTowerInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			// Each write stops at its first error, so a failure partway through leaves the earlier
			// fields already in destBuf.
			iRet = destBuf.writeUInt16( this.wID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16( this.wLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bStar is the only single-byte field and sits between the two 16-bit level fields;
			// reordering these writes changes the wire layout.
			iRet = destBuf.writeUInt8( this.bStar );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16( this.wStrengLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer );

			// Copied from srcBuf even when unpack returned an error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CSCardShowTowerInfo.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowTowerInfo.CURRVERSION;
			}

			if (CSCardShowTowerInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			// Reads follow pack's order; a failed read returns at once, leaving the later fields
			// with their previous values.
			iRet = srcBuf.readUInt16(ref wID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bStar );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wStrengLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any field is read; unpack does not make this call.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;


			if (cutVer == 0 || CSCardShowTowerInfo.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowTowerInfo.CURRVERSION;
			}

			if (CSCardShowTowerInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = srcBuf.readUInt16(ref wID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bStar );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wStrengLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet= this.visualize(ref visualBuf, indent, separator );

			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wID]","{0:d}",this.wID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLevel]","{0:d}",this.wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bStar is shown as two hex digits, so 5 prints as 0x05, while the 16-bit fields print
			// in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bStar]","0x{0:x2}",this.bStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wStrengLevel]","{0:d}",this.wStrengLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			if ( buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK; sizeInfo is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK;
		} 
	}

}
