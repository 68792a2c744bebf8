/*
 * Converts a request holding up to three 64-bit tower values and a one-byte count to and from TDR
 * binary buffers, and to a readable text form. Each byte-array overload checks the array and size,
 * wraps them in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload that does the
 * field work. pack and unpack move only bShowCount entries. load reads the count and then all
 * three slots. pack, unpack and load each clamp cutVer first.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSCardShowReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// cutVer arguments are clamped into the range from BASEVERSION to CURRVERSION; with both
		/// at 1, every call ends up at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bShowCount;
		/// <summary>
		/// Fixed three-slot storage; only the first bShowCount entries travel in pack and unpack.
		/// The constructor allocates it so reads can fill its elements by ref.
		/// </summary>
		public ulong[] ShowTower;

		public CSCardShowReq ()
		{
			ShowTower = new ulong[3];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On success, buffer and usedSize are replaced from destBuf; on any error they keep the
		/// caller's values. size must not exceed the array length.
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

			// Example: a cutVer of 0 or 7 becomes CURRVERSION (1), and a cutVer of 1 is kept.
			if (cutVer == 0 || CSCardShowReq.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowReq.CURRVERSION;
			}

			if (CSCardShowReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = destBuf.writeUInt8( this.bShowCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count byte is already written when this check runs; counts above 3 are refused
			// because ShowTower has three slots. Example: a count of 2 writes the count byte, then
			// ShowTower[0] and ShowTower[1].
			if (3 < bShowCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_REFER_VERSION;
			}
			for (int i0 = 0; i0 < bShowCount; ++i0)
			{
				iRet = destBuf.writeUInt64( this.ShowTower[i0] );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

			// Copied from srcBuf whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CSCardShowReq.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowReq.CURRVERSION;
			}

			if (CSCardShowReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = srcBuf.readUInt8(ref bShowCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked before the loop so ShowTower is never indexed past its three slots; slots at
			// or above the count keep their earlier values.
			if (3 < bShowCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_REFER_VERSION;
			}
			for (int i0 = 0; i0 < bShowCount; ++i0)
			{
				iRet = srcBuf.readUInt64(ref ShowTower[i0] );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			// load, unlike unpack, calls disableEndian before reading.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;


			if (cutVer == 0 || CSCardShowReq.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowReq.CURRVERSION;
			}

			if (CSCardShowReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = srcBuf.readUInt8(ref bShowCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Reads all three slots whatever bShowCount is, and without the count check. The input
			// must therefore hold a count byte followed by three 64-bit values.
			for (int i0 = 0; i0 < 3; ++i0)
			{
				iRet = srcBuf.readUInt64(ref ShowTower[i0] );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

			// The count prints as two hex digits, so 3 becomes 0x03. The tower values then follow
			// in decimal, each after a space, and separator ends the line.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bShowCount]","0x{0:x2}",this.bShowCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (3 < bShowCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_REFER_VERSION;
			}
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[ShowTower]", bShowCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for (int i0 = 0; i0 < bShowCount; ++i0)
			{
				iRet = destBuf.sprintf(" {0:d}",this.ShowTower[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}",separator);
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
		/// Always returns TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK;
		} 
	}

}
