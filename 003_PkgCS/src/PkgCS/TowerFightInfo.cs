/*
 * Serializes and parses one tower entry made of a 64-bit unsigned ullUniqID, a one-byte bIsDead
 * flag and a signed 32-bit iHpPct, always in that order. pack and unpack handle the three fields
 * with the buffer's own settings, load does the same after disabling endian conversion, and
 * visualize prints them as labelled text. CSFinishChallengeReq calls these per entry on one shared
 * buffer, so a list of entries is written and read back to back.
 */
using System;
using tsf4g_tdr_csharp;
using PdtStr = System.String;
using PdtChar = System.Char;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
	public class TowerFightInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fields start at their default zero values and there are no nested objects to allocate.
		/// </summary>
		public TowerFightInfo()
		{
		}
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// usedSize and buffer change only on success; the version checks and field writes are done
		/// by the buffer overload below.
		/// </summary>
		public ErrorType pack( ref byte[] buffer, int size, ref int usedSize, 
							   uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0  || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
				ErrorType iRet = pack( ref destBuf, cutVer );
							   
				if (iRet == ErrorType.TDR_NO_ERROR )
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
		}
		public ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			// This uses the same clamping as the request: cutVer 0 or any value above 1 becomes 1,
			// so the BASEVERSION check cannot fail.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*pack ullUniqID*/
			iRet = destBuf.writeUInt64( ullUniqID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*pack bIsDead*/
			iRet = destBuf.writeUInt8( bIsDead);
			// Each write returns at the first failure, so a failed bIsDead or iHpPct write leaves
			// the earlier fields already in destBuf.
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*pack iHpPct*/
			iRet = destBuf.writeInt32( iHpPct);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
		
			return iRet;

		}

		/// <summary>
		/// usedSize is reported even when a read fails.
		/// </summary>
		public ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, 
				                 uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
				ErrorType iRet = unpack( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
			   
				return iRet;
			}
		}
		public ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*unpack ullUniqID*/
			iRet = srcBuf.readUInt64( ref ullUniqID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*unpack bIsDead*/
			iRet = srcBuf.readUInt8( ref bIsDead);
			// A failed read stops parsing at once, and the fields after it are not touched; if
			// reading bIsDead fails, bIsDead and iHpPct keep their previous values.
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*unpack iHpPct*/
			iRet = srcBuf.readInt32( ref iHpPct);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
		
			return iRet;

		}

		public ErrorType load( ref byte[] buffer, int size, ref int usedSize, 
							   uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
				ErrorType iRet = load( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
			   
				return iRet;
			}
		}
		public ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Endian conversion is turned off before reading; the field order matches unpack, and
			// a containing request calls this for every slot of its array.
			srcBuf.disableEndian();
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*load ullUniqID*/
			iRet = srcBuf.readUInt64( ref ullUniqID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*load bIsDead*/
			iRet = srcBuf.readUInt8( ref bIsDead);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*load iHpPct*/
			iRet = srcBuf.readInt32( ref iHpPct);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
		

			return iRet;
		}

		public ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType iRet = visualize( ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints ullUniqID and iHpPct in decimal and bIsDead as two hex digits, so a flag of 1
		/// shows as 0x01.
		/// </summary>
		public ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;

			/*visualize ullUniqID*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", ullUniqID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize bIsDead*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsDead]", "0x{0:x2}", bIsDead);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize iHpPct*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHpPct]", "{0:d}", iHpPct);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}
			
		public ErrorType getSizeInfo( byte[] buffer, int size,  ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);				   
				return iRet;
			}
		}
		
		public ErrorType getSizeInfo( TdrReadBuf srcBuf,  ref uint sizeInfo)
		{
			// Returns this code for every input and never sets sizeInfo.
			return ErrorType.TDR_ERR_PARSE_METALIB_FAILURE;
		}
		/*----------macro---------------------------*/
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With both limits at 1, version 1 is the only version used for packing and parsing.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/*----------variable---------------------------*/
		public UInt64 ullUniqID;
		public byte bIsDead;
		public Int32 iHpPct;

	};
}
