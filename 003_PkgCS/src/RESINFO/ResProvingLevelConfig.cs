/*
 * Holds one flat record of integer fields and four zero-terminated byte strings, and converts it
 * between the object and binary or text form through the tsf4g TDR library. pack writes the fields
 * in declaration order, and each string is written as a 4-byte length slot that is filled in after
 * the string bytes and a zero terminator are written. unpack reads that same layout back and
 * checks every length and terminator before moving on. load reads a different layout, with fixed
 * 64-byte strings and no length slots, after turning off byte-order handling on the read buffer.
 * Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and calls the
 * buffer overload, which returns at the first non-zero error code; visualize prints the same
 * fields as labeled text in the same order.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface, so callers can drive any generated record through construct,
/// pack, unpack, load, visualize and getSizeInfo without knowing its fields.
/// </summary>
public class ResProvingLevelConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// pack, unpack, load and visualize each handle the fields in exactly this declaration order.
	/// Reordering or adding a field here without the same change in every method alters the byte
	/// layout and breaks data that is already encoded.
	/// </summary>
	public  int  iCopyID;
	/// <summary>
	/// The constructor allocates 64 bytes for this string. pack rejects content of 64 bytes or
	/// more, so at most 63 content bytes plus the terminator reach the wire.
	/// </summary>
	public  byte[]  szCopyName;//csharp array，原始NAME_LEN
	public  ushort  wTypeAstrict;
	public  int  iOpenTimeDay;
	public  byte[]  szOpenTimeDes;//csharp array，原始NAME_LEN
	public  byte[]  szCopyDes;//csharp array，原始NAME_LEN
	public  ushort  wCopyOpenPeriod;
	public  int  iOpenTimeDot;
	public  int  iItem1;
	public  int  iItem2;
	public  int  iItem3;
	public  int  iItem4;
	public  int  iItem5;
	public  int  iItem6;
	public  int  iLv1;
	public  int  iLv2;
	public  int  iLv3;
	public  int  iLv4;
	public  int  iLv5;
	public  int  iLv6;
	public  int  iLv7;
	public  int  iLv8;
	public  int  iLv9;
	public  int  iLv10;
	public  byte[]  szModelName;//csharp array，原始NAME_LEN
	public  int  iNum;
	/// <summary>
	/// pack, unpack and load clamp the requested cutVer to these bounds. With both set to 1, every
	/// accepted cutVer produces the same field list.
	/// </summary>
	public static readonly uint  BASEVERSION = 1;
	public static readonly uint  CURRVERSION = 1;

	/// <summary>
	/// Numeric fields start at 0 and the four string arrays start all zero. An unchanged object
	/// therefore packs each string as a length of 1, which is just the terminator.
	/// </summary>
	public ResProvingLevelConfig()
	{		
		szCopyName = new byte[64] ;
		szOpenTimeDes = new byte[64] ;
		szCopyDes = new byte[64] ;
		szModelName = new byte[64] ;
	}

	/// <summary>
	/// Returns TDR_NO_ERROR and leaves every field as the constructor set it.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		return ret;
	}

		
        //
        // @brief 将CSharp本地结构编码到目标缓冲
        // @param [out] buffer  缓冲的起始地址
        // @param [in] size 缓冲的长度
        // @param [out] usedSize 编码后使用的长度
        // @param [in] cutVer  指定版本号
        // @return   0成功，非0失败
	

	public TdrError.ErrorType pack(ref byte[] buffer , int size, ref int usedSize, uint cutVer )
	{
		// Rejects a null or empty array, or a size larger than the array. A smaller size is
		// allowed and is passed to the writer as its limit.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		else
		{
			// The buffer overload does all the encoding; this overload only adapts a raw array to
			// it.
			TdrWriteBuf refBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret;
            ret = pack( ref refBuf, cutVer);
			// buffer and usedSize are written back only on success. After a failure, the caller's
			// usedSize keeps its earlier value.
			if(ret == 0)
			{
				buffer = refBuf.getBeginPtr() ;
				usedSize = refBuf.getUsedSize() ;
			}
			return ret;
		}
	}


        //
        // @brief 将CSharp本地结构编码到目标缓冲
        // @param [in] destBuf  目标缓冲对象
        // @param [in] cutVer  指定版本号
        // @return   0成功，非0失败
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer )
	{
		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		//检查cutVer合法性
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Fixed-width field written as 4 bytes. Each write returns on its first error, so destBuf
		// may then hold a partly written record.
		ret = destBuf.writeInt32(iCopyID      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;



		{
			// Remembers where the length slot starts, so it can be overwritten once the string
			// length is known.
			int iOldPos1 = destBuf.getUsedSize();

			// Writes a 4-byte placeholder for the length, because the encoded length is only known
			// after the string and terminator are written.
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			// Lengths are measured from here, so the prefix counts the string bytes and the
			// terminator but not its own 4 bytes.
			int iAfterReservePos1 = destBuf.getUsedSize();
			int writeSize = TdrTypeUtil.cstrlen(szCopyName);
			// The array is 64 bytes, so the content plus its terminator must fit in 64. Example: a
			// 63-byte string passes and a 64-byte one returns TDR_ERR_STR_LEN_TOO_BIG.
			if ( writeSize >= 64) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes only writeSize content bytes, so the terminator must be written separately by
			// the next step.
			ret = destBuf.writeCString( szCopyName, writeSize );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}
			// Writes the terminator explicitly. unpack requires the last counted byte to be zero
			// and fails without it.
			ret = destBuf.writeUInt8(  ((byte)0 ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			// Example: szCopyName holding "abc" gives writeSize 3, plus 1 terminator, so iCurPos1
			// is 4 and the whole field takes 8 bytes.
			int iCurPos1 = destBuf.getUsedSize() - iAfterReservePos1;
			// Writes the computed length into the reserved slot at iOldPos1. Bytes written after
			// the slot are not moved.
			ret = destBuf.writeUInt32( (uint)iCurPos1 , iOldPos1 );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret ;
			}
		}


		// Written as 2 bytes; unpack and load read it back with readUInt16.
		ret = destBuf.writeUInt16(wTypeAstrict );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iOpenTimeDay      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;



		{
			// Same length-prefixed layout and 64-byte limit as szCopyName, applied to
			// szOpenTimeDes.
			int iOldPos1 = destBuf.getUsedSize();

			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iAfterReservePos1 = destBuf.getUsedSize();
			int writeSize = TdrTypeUtil.cstrlen(szOpenTimeDes);
			if ( writeSize >= 64) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szOpenTimeDes, writeSize );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}
			ret = destBuf.writeUInt8(  ((byte)0 ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iCurPos1 = destBuf.getUsedSize() - iAfterReservePos1;
			ret = destBuf.writeUInt32( (uint)iCurPos1 , iOldPos1 );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret ;
			}
		}



		{
			// Same length-prefixed layout as the other strings, applied to szCopyDes.
			int iOldPos1 = destBuf.getUsedSize();

			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iAfterReservePos1 = destBuf.getUsedSize();
			int writeSize = TdrTypeUtil.cstrlen(szCopyDes);
			if ( writeSize >= 64) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szCopyDes, writeSize );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}
			ret = destBuf.writeUInt8(  ((byte)0 ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iCurPos1 = destBuf.getUsedSize() - iAfterReservePos1;
			ret = destBuf.writeUInt32( (uint)iCurPos1 , iOldPos1 );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret ;
			}
		}


		ret = destBuf.writeUInt16(wCopyOpenPeriod );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iOpenTimeDot      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		// The six iItem values and then the ten iLv values follow as consecutive 4-byte fields.
		ret = destBuf.writeInt32(iItem1      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iItem2      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iItem3      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iItem4      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iItem5      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iItem6      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv1      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv2      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv3      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv4      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv5      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv6      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv7      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv8      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv9      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		ret = destBuf.writeInt32(iLv10      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;



		{
			// szModelName uses the same length-prefixed layout; only iNum follows it.
			int iOldPos1 = destBuf.getUsedSize();

			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iAfterReservePos1 = destBuf.getUsedSize();
			int writeSize = TdrTypeUtil.cstrlen(szModelName);
			if ( writeSize >= 64) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szModelName, writeSize );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}
			ret = destBuf.writeUInt8(  ((byte)0 ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret ;

			int iCurPos1 = destBuf.getUsedSize() - iAfterReservePos1;
			ret = destBuf.writeUInt32( (uint)iCurPos1 , iOldPos1 );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret ;
			}
		}


		// Last field. On success ret is still TDR_NO_ERROR, and destBuf's used size covers the
		// whole record.
		ret = destBuf.writeInt32(iNum      );            
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret ;


		return ret;
	}

	
        /// @brief 将缓冲数据解码到csharp本地结构
        /// @param [in] buffer  缓冲的起始地址
        /// @param [in] size 缓冲的长度
        /// @param [out] usedSize 解码后使用的长度
        /// @param [in] cutVer  指定版本号
        /// @return   0成功，非0失败
	public TdrError.ErrorType unpack(  ref byte[] buffer ,int size,  ref int usedSize, uint cutVer )
	{
		
		// Applies the same buffer checks as pack before reading anything.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		else
		{
			TdrReadBuf refBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType ret;
            ret = unpack(ref refBuf, cutVer);
            // usedSize is set even when decoding fails, so it shows how many bytes were consumed
            // before the error.
            usedSize = refBuf.getUsedSize();
            return ret;
		}
	}




	
        /// @brief 将缓冲数据解码到csharp本地结构
        /// @param [in] srcBuf  读缓冲引用
        /// @param [in] cutVer  指定版本号
        /// @return   0成功，非0失败
	public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf, uint cutVer )
	{

		
		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		//检查cutVer合法性
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			// Same cutVer clamp as pack, so any version value the caller passes decodes the same
			// layout.
			cutVer = CURRVERSION ;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// Fields are read back in the order pack wrote them. On an error, fields read so far keep
		// their new values and the rest keep their old ones.
		ret = srcBuf.readInt32( ref iCopyID );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;



		{
			uint iUtf8StringLen1=0;
			// Reads the 4-byte length that pack placed in its reserved slot, which counts the
			// content bytes plus the terminator.
			ret = srcBuf.readUInt32( ref iUtf8StringLen1 );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			} 

			//长度超出最大剩余长度，返回错误码
			if( iUtf8StringLen1 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			// The length may not exceed the target array, which is 64 bytes after construction, so
			// readCString never writes past it.
			if (iUtf8StringLen1 > szCopyName.GetLength(0)  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// A length of 0 is rejected here, because the terminator check below indexes
			// iUtf8StringLen1-1.
			if ( iUtf8StringLen1 < 1  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString( ref szCopyName, (int)iUtf8StringLen1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}

			// The last counted byte must be the zero terminator that pack writes.
			if ( szCopyName[iUtf8StringLen1-1] != 0 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects a zero inside the string. Example: length 4 with bytes "ab\0\0" gives
			// cstrlen 2, plus 1 is 3, which is not 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
			int iStrlenOffLen1 = TdrTypeUtil.cstrlen(szCopyName) + 1;
			if (iUtf8StringLen1 != iStrlenOffLen1 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		ret = srcBuf.readUInt16( ref wTypeAstrict );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iOpenTimeDay );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;



		{
			// szOpenTimeDes is decoded and checked the same way as szCopyName.
			uint iUtf8StringLen1=0;
			ret = srcBuf.readUInt32( ref iUtf8StringLen1 );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			} 

			//长度超出最大剩余长度，返回错误码
			if( iUtf8StringLen1 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			if (iUtf8StringLen1 > szOpenTimeDes.GetLength(0)  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( iUtf8StringLen1 < 1  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString( ref szOpenTimeDes, (int)iUtf8StringLen1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}

			if ( szOpenTimeDes[iUtf8StringLen1-1] != 0 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iStrlenOffLen1 = TdrTypeUtil.cstrlen(szOpenTimeDes) + 1;
			if (iUtf8StringLen1 != iStrlenOffLen1 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}



		{
			// szCopyDes is decoded and checked the same way as szCopyName.
			uint iUtf8StringLen1=0;
			ret = srcBuf.readUInt32( ref iUtf8StringLen1 );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			} 

			//长度超出最大剩余长度，返回错误码
			if( iUtf8StringLen1 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			if (iUtf8StringLen1 > szCopyDes.GetLength(0)  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( iUtf8StringLen1 < 1  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString( ref szCopyDes, (int)iUtf8StringLen1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}

			if ( szCopyDes[iUtf8StringLen1-1] != 0 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iStrlenOffLen1 = TdrTypeUtil.cstrlen(szCopyDes) + 1;
			if (iUtf8StringLen1 != iStrlenOffLen1 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		ret = srcBuf.readUInt16( ref wCopyOpenPeriod );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iOpenTimeDot );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem1 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem2 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem3 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem4 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem5 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iItem6 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv1 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv2 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv3 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv4 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv5 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv6 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv7 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv8 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv9 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;

		ret = srcBuf.readInt32( ref iLv10 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;



		{
			// szModelName is decoded and checked the same way as szCopyName, and only iNum follows
			// it.
			uint iUtf8StringLen1=0;
			ret = srcBuf.readUInt32( ref iUtf8StringLen1 );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			} 

			//长度超出最大剩余长度，返回错误码
			if( iUtf8StringLen1 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			if (iUtf8StringLen1 > szModelName.GetLength(0)  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( iUtf8StringLen1 < 1  ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString( ref szModelName, (int)iUtf8StringLen1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret ;
			}

			if ( szModelName[iUtf8StringLen1-1] != 0 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iStrlenOffLen1 = TdrTypeUtil.cstrlen(szModelName) + 1;
			if (iUtf8StringLen1 != iStrlenOffLen1 ) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		// Last field. A successful return means every field was replaced from the buffer.
		ret = srcBuf.readInt32( ref iNum );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;   



		return ret;
	}




	/// <summary>
	/// Same buffer checks as unpack, and usedSize is likewise set whether or not loading succeeds.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer,  int size,  ref int usedSize, uint cutVer )
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		else
		{
			TdrReadBuf refBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType ret;
            ret = load(ref refBuf, cutVer);
            usedSize = refBuf.getUsedSize();
            return ret;
		}
	}




	/// <summary>
	/// Reads a layout that differs from pack's output: it turns off byte-order handling on srcBuf
	/// and does not turn it back on. Strings are read as fixed 64-byte blocks with no length
	/// prefix. Bytes produced by pack should go through unpack, not load.
	/// </summary>
	public TdrError.ErrorType load(  ref TdrReadBuf srcBuf, uint cutVer )
	{

		//disable字节序处理，保留现场大小端
		srcBuf.disableEndian();
		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		//检查cutVer合法性
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			// Same cutVer clamp as pack and unpack.
			cutVer = CURRVERSION ;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readInt32( ref iCopyID );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


        // Passes a fixed count of 64 instead of a length read from the buffer. Unlike unpack, load
        // does not check the terminator or look for embedded zeros.
        int iLeftLen1 = 64;
        ret = srcBuf.readCString( ref szCopyName , iLeftLen1 );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret ;
		} 

		ret = srcBuf.readUInt16( ref wTypeAstrict );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iOpenTimeDay );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


        // szOpenTimeDes is read as a fixed 64-byte block, the same way as szCopyName.
        int iLeftLen2 = 64;
        ret = srcBuf.readCString( ref szOpenTimeDes , iLeftLen2 );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret ;
		} 


        // szCopyDes is read as a fixed 64-byte block, the same way as szCopyName.
        int iLeftLen3 = 64;
        ret = srcBuf.readCString( ref szCopyDes , iLeftLen3 );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret ;
		} 

		ret = srcBuf.readUInt16( ref wCopyOpenPeriod );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iOpenTimeDot );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		// The integer fields come in the same order as in pack, but here they are read with
		// byte-order handling off.
		ret = srcBuf.readInt32( ref iItem1 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iItem2 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iItem3 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iItem4 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iItem5 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iItem6 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv1 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv2 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv3 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv4 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv5 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv6 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv7 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv8 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv9 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


		ret = srcBuf.readInt32( ref iLv10 );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;


        // szModelName is read as a fixed 64-byte block, followed only by iNum.
        int iLeftLen4 = 64;
        ret = srcBuf.readCString( ref szModelName , iLeftLen4 );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret ;
		} 

		ret = srcBuf.readInt32( ref iNum );            
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			return ret;



		return ret;
	}


        //
        // @brief 将结构体数据以文本方式编码到带长度的字符串
        // @param [out] buffer  文本的起始缓冲地址
        // @param [in] indent 文本格式的缩进空格数，
        // 当<=0时直接输出，不分行，高16位没用到
        // @param [in] separator 文本格式的分隔符
        // @return   0成功，非0失败
        //
        /// <param name="buffer"> 文本的起始缓冲地址</param>
        /// <param name="indent">            文本格式的缩进空格数，<=0时直接输出，不分行</param>
        /// <param name="separator">格式的分隔符</param>
        /// <returns>  0成功，非0失败</returns>
	public TdrError.ErrorType visualize(  ref string buffer , int indent , char separator )
	{
        // Each call starts with a new text buffer, so text from earlier calls is not carried over.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret;
        ret = visualize(ref destBuf, indent, separator);
		// buffer is assigned even when visualize fails, so the caller then receives the text for
		// the fields printed before the error.
		buffer = destBuf.getVisualBuf() ;
		return ret;
	}




        //
        // @brief 将结构体数据以文本方式编码到可视化缓冲
        // @param [out] destBuf  文本缓冲对象
        // @param [in] indent 文本格式的缩进空格数，
        // 当<=0时直接输出，不分行，高16位没用到
        // @param [in] separator 文本格式的分隔符
        // @return   0成功，非0失败
        //
        /// <param name="destBuf"> 文本缓冲对象</param>
        /// <param name="indent">            文本格式的缩进空格数，<=0时直接输出，不分行，高16位没用到</param>
        /// <param name="separator">格式的分隔符</param>
        /// <returns>  0成功，非0失败</returns>
	public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf , int indent , char separator )
	{
		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each numeric field is printed with its bracketed name as the label and "{0:d}" for
		// decimal. The first failure stops the output at that field.
		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iCopyID]", "{0:d}", iCopyID) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}





		// The string fields go through printString with the raw byte array, not through
		// printVariable.
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCopyName]", this.szCopyName) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		// The same decimal formatting is used for the ushort fields as for the int fields.
		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[wTypeAstrict]", "{0:d}", wTypeAstrict) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iOpenTimeDay]", "{0:d}", iOpenTimeDay) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenTimeDes]", this.szOpenTimeDes) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}


		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCopyDes]", this.szCopyDes) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[wCopyOpenPeriod]", "{0:d}", wCopyOpenPeriod) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iOpenTimeDot]", "{0:d}", iOpenTimeDot) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem1]", "{0:d}", iItem1) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem2]", "{0:d}", iItem2) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem3]", "{0:d}", iItem3) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem4]", "{0:d}", iItem4) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem5]", "{0:d}", iItem5) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iItem6]", "{0:d}", iItem6) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		// The ten iLv values are printed in the same order as they are packed.
		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv1]", "{0:d}", iLv1) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv2]", "{0:d}", iLv2) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv3]", "{0:d}", iLv3) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv4]", "{0:d}", iLv4) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv5]", "{0:d}", iLv5) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv6]", "{0:d}", iLv6) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv7]", "{0:d}", iLv7) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv8]", "{0:d}", iLv8) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv9]", "{0:d}", iLv9) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}




		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iLv10]", "{0:d}", iLv10) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}


		// szModelName is printed just before iNum, matching the binary field order.
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModelName]", this.szModelName) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		// Last line of text. On success, the output has one labeled entry for each of the record's
		// fields.
		ret = TdrBufUtil.printVariable(ref destBuf,  indent , separator , "[iNum]", "{0:d}", iNum) ;

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)	
		{
			return ret;
		}



		return ret;
	}


        /// <summary>
        /// 取得CSharp类型信息缓冲中数据的内存大小所占字节数
        /// <param name="buffer"> 源缓冲区</param>
        /// <param name="size">            源缓冲长度</param>
        /// <param name="sizeInfo">长内存占用信息，返回值</param>
        /// <returns>  0成功，非0失败</returns>
        /// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
	{
		// Applies the same buffer checks as the other byte[] overloads, then builds a reader
		// limited to size.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		else
		{
			// The result is whatever the TdrReadBuf overload returns; sizeInfo is only ever
			// changed by that call.
			TdrReadBuf refBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType ret;
			ret = getSizeInfo(refBuf, ref sizeInfo);
			return ret;
		}
	}

        /// <summary>
        /// 取得缓冲中数据的内存大小所占字节数
        /// <param name="srcBuf"> 源缓冲区引用</param>
        /// <param name="sizeInfo">长内存占用信息，返回值</param>
        /// <returns>  0成功，非0失败</returns>
        /// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint  sizeInfo )
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo, so
		// callers get this code and keep their previous sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}

}
