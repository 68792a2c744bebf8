/*
 * Holds one record of fixed-width numeric fields plus two 5-byte arrays, and moves it to and from
 * a TDR binary buffer or a text dump. pack writes the fields in declaration order, and unpack and
 * load read them back in that same order. load differs from unpack only by calling disableEndian
 * on the read buffer first. The byte-array overloads wrap the caller's array in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads. Every serializer first normalizes cutVer
 * against the two version constants, and stops at the first failing read or write.
 */
namespace RESINFO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using System.Xml.XPath;

	using tsf4g_tdr_csharp;

	/// <summary>
	/// The sequential layout only affects how the runtime lays out the class; the wire format comes
	/// entirely from the field-by-field calls in pack and unpack.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public class ResNeutralHouseInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so cutVer always settles at 1. A cutVer of 0 or 7 becomes 1, and
		/// because cutVer is unsigned, the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with
		/// these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// The scalar widths (2+4+2+2+1+2+1+4+4+1) plus the two 5-byte arrays give 33 bytes per
		/// record on the wire.
		/// </summary>
		public short nID;
		public int iHP;
		public short nDropCoin;
		public ushort wLevel;
		public byte bArea;
		public ushort wGuardID;
		public byte bGuardNum;
		public int iGuardSpawnInterval;
		public int iTransformTime;
		public byte bCamp;
		/// <summary>
		/// Must stay at least 5 long, because pack, unpack, load and visualize index elements 0
		/// through 4 without checking the length.
		/// </summary>
		public byte[] szEnemyFunc;
		public byte[] szFriendFunc;
		/// <summary>
		/// Allocates both arrays up front so that unpack and load can read straight into their
		/// elements through ref.
		/// </summary>
		public ResNeutralHouseInfo ()
		{
			szEnemyFunc = new byte[5];
			szFriendFunc = new byte[5];
		}

		[CLSCompliant (false)]
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
			
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any write. On
		/// success, buffer is replaced by the write buffer's begin pointer and usedSize receives
		/// the bytes written. On failure, neither buffer nor usedSize is touched.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType pack(ref byte[] buffer , 
		int size , ref int usedSize , uint  cutVer   )
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf tempWriteBuf 
				= new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref tempWriteBuf , cutVer);

			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tempWriteBuf.getBeginPtr();
				usedSize = tempWriteBuf.getUsedSize();
			}
			return ret;
		}
		/// <summary>
		/// Returns the first non-success code from the write buffer, so fields ahead of the failing
		/// one may already be in destBuf.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint  cutVer   )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero means "use the current version", and anything newer than this code knows is cut
			// down to the current version.
			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				iRet = destBuf.writeInt16( nID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeInt32( iHP );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeInt16( nDropCoin );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeUInt16( wLevel );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8( bArea );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeUInt16( wGuardID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8( bGuardNum );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeInt32( iGuardSpawnInterval );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeInt32( iTransformTime );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8( bCamp );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				// Each array goes out as exactly 5 raw bytes with no length prefix, so readers
				// must know the fixed count.
				for (int i=0; i<5; ++i)
				{
					iRet = destBuf.writeUInt8( szEnemyFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
				// Follows szEnemyFunc directly, so the two arrays together fill the last 10 bytes
				// of the record.
				for (int i=0; i<5; ++i)
				{
					iRet = destBuf.writeUInt8( szFriendFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
			return iRet;
			
		}
		/// <summary>
		/// Unlike pack, this sets usedSize even when the read fails, so the caller can see how far
		/// the reader got before stopping.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType unpack(ref byte[] buffer , 
		int size , ref int usedSize , uint  cutVer   )
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf 
				= new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref tempReadBuf , cutVer);

			usedSize = tempReadBuf.getUsedSize();
			return ret;
		}
		[CLSCompliant (false)]
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint  cutVer   )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// The read order must match pack's write order exactly. Swapping any two calls
				// would shift every later field by the width difference.
				iRet = srcBuf.readInt16( ref nID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iHP );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt16( ref nDropCoin );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt16( ref wLevel );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bArea );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt16( ref wGuardID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bGuardNum );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iGuardSpawnInterval );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iTransformTime );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bCamp );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				// Reads into the existing array elements. A partially failed read leaves the
				// earlier fields and bytes already overwritten.
				for (int i=0; i<5; ++i)
				{
					iRet = srcBuf.readUInt8( ref szEnemyFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
				for (int i=0; i<5; ++i)
				{
					iRet = srcBuf.readUInt8( ref szFriendFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
			return iRet;
			
		}
		/// <summary>
		/// Has the same validation and usedSize behaviour as the byte-array unpack, but routes to
		/// load instead.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType load(ref byte[] buffer , 
		int size , ref int usedSize , uint  cutVer   )
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf 
				= new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref tempReadBuf , cutVer);

			usedSize = tempReadBuf.getUsedSize();
			return ret;
		}
		[CLSCompliant (false)]
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf , uint  cutVer   )
		{
			// This call comes before any read so that every field, including the 1-byte ones, is
			// read with the buffer's endian handling switched off.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				iRet = srcBuf.readInt16( ref nID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iHP );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt16( ref nDropCoin );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt16( ref wLevel );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bArea );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt16( ref wGuardID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bGuardNum );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iGuardSpawnInterval );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readInt32( ref iTransformTime );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8( ref bCamp );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				for (int i=0; i<5; ++i)
				{
					iRet = srcBuf.readUInt8( ref szEnemyFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
				for (int i=0; i<5; ++i)
				{
					iRet = srcBuf.readUInt8( ref szFriendFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
			return iRet;
			
		}
		/// <summary>
		/// Copies the text out of a fresh visual buffer even when an error occurred, so the string
		/// may hold a partial dump.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType visualize(ref string buffer , int indent , char separator )
		{
			TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet 
				= visualize(ref tempVisualBuf , indent , separator );
			buffer = tempVisualBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints each scalar as a labelled decimal through printVariable, then each array as a
		/// printArray header followed by its five byte values.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf , int indent , char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[nID]", "{0:d}" , nID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[iHP]", "{0:d}" , iHP );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[nDropCoin]", "{0:d}" , nDropCoin );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[wLevel]", "{0:d}" , wLevel );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[bArea]", "{0:d}" , bArea );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[wGuardID]", "{0:d}" , wGuardID );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[bGuardNum]", "{0:d}" , bGuardNum );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[iGuardSpawnInterval]", "{0:d}" , iGuardSpawnInterval );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[iTransformTime]", "{0:d}" , iTransformTime );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent , separator ,
					"[bCamp]", "{0:d}" , bCamp );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}

				iRet = TdrBufUtil.printArray( ref destBuf, indent , separator , 
				"[szEnemyFunc]",  5);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				for (int i=0; i<5; ++i)
				{
					// Each byte is prefixed with a space, so an array shows as its header followed
					// by five space-separated decimals.
					iRet = destBuf.sprintf( " {0:d}", szEnemyFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
				// Ends the array's output with the separator, which neither printArray nor the
				// per-byte sprintf calls append.
				iRet = destBuf.sprintf( "{0}", separator) ;
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}

				iRet = TdrBufUtil.printArray( ref destBuf, indent , separator , 
				"[szFriendFunc]",  5);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				for (int i=0; i<5; ++i)
				{
					iRet = destBuf.sprintf( " {0:d}", szFriendFunc[i] );
					if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					{
						return iRet;
					}
				}
				// Closes the second array's output the same way, making it the last text written
				// for the record.
				iRet = destBuf.sprintf( "{0}", separator) ;
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			return iRet;
			
		}

		/// <summary>
		/// Applies the same buffer checks as pack and unpack before delegating. A valid buffer
		/// still receives the inner overload's result.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType getSizeInfo(
			byte[] buffer , int size
			, ref uint sizeInfo)
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf
				= new TdrReadBuf(ref buffer , size);

			TdrError.ErrorType ret
				= getSizeInfo(tempReadBuf
				, ref sizeInfo);
			
			return ret;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is left
		/// exactly as the caller passed it.
		/// </summary>
		[CLSCompliant (false)]
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf 
			, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}

	
}
