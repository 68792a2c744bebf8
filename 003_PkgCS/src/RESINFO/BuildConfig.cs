/*
 * Holds one build record and converts it between its fields and byte buffers through the TDR
 * buffer classes. pack and unpack share a layout: the numeric fields come in declaration order,
 * and each of the two strings is preceded by a four-byte length that counts its terminating zero.
 * load reads a different layout, with the strings at fixed widths of 32 and 512 bytes. Each
 * byte-array overload checks the array, wraps it and hands off to the overload taking a buffer
 * object, which stops at the first error code and returns it; visualize renders the same fields as
 * labelled text, and getSizeInfo never produces a size.
 */
using System;
namespace RESINFO
{
	public   class  BuildConfig : tsf4g_csharp_interface
	{
		public 		UInt32	 dwID;
		public 		UInt16	 wType;
		public 		UInt16	 wMaxLevel;
		/// <summary>
		/// Holds a zero-terminated byte string; pack accepts at most 31 bytes before the zero, and
		/// unpack refuses a length prefix above 32.
		/// </summary>
		public 		byte  []	 szName = new byte [32];
		public 		UInt16	 wOperType;
		public 		UInt16	 wArea;
		/// <summary>
		/// Same rules as szName with a 512-byte capacity: at most 511 bytes of text are packed, and
		/// unpack accepts a length prefix of up to 512.
		/// </summary>
		public 		byte  []	 szUnLockDesc = new byte [512];
		public 		UInt16	 wBuildPos;
		
		
		/// <summary>
		/// Every pack, unpack and load first turns a cutVer of 0, or one above CURRVERSION, into
		/// CURRVERSION, then refuses anything below BASEVERSION; with both at 1, every call
		/// proceeds as version 1.
		/// </summary>
		public 		static readonly uint CURRVERSION=1;
		public 		static readonly uint BASEVERSION=1;
		
		public	BuildConfig()
		{
			
		}
		
		/// <summary>
		/// Returns success without touching any field; the two arrays already have their full sizes
		/// from their initializers.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		/// <summary>
		/// Refuses a null or empty array, or a size larger than the array, before wrapping it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			// buffer and usedSize are replaced only on success; after a failure the caller keeps
			// its old array reference and count.
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
        		usedSize = destBuf.getUsedSize();
			}
				
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			UInt32 iBegin;
			UInt32 iEnd;
			UInt32 iSizePos;
			UInt32 iNeedLen;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt32(dwID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wMaxLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			// Get writing place for size of szName with type 'UInt32'
        	iSizePos = (UInt32)destBuf.getUsedSize();
			
			// Reserve space for the length of szName
        	iRet = destBuf.reserve(4);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}

        	// The length slot was reserved at iSizePos before the text because the count is only
        	// known once the string and its zero are written; it is filled in afterwards.
        	iBegin = (UInt32)destBuf.getUsedSize();
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
        	// cstrlen counts the bytes before the first zero; 32 or more would leave no room for
        	// the terminator within the 32 bytes that unpack will accept back.
        	if (iStrLen >= 32)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        	}
        	iRet = destBuf.writeCString(szName,iStrLen);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	//add the tailing 0
        	iRet = destBuf.writeUInt8(0);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	iEnd = (UInt32)destBuf.getUsedSize();
        	
        	//write the size information for the 'szName'
        	iNeedLen = iEnd-iBegin;
        	// Back-fills the reserved slot with the bytes written since iBegin: for szName "abc"
        	// that is 3 characters plus the zero, so 4.
        	iRet = destBuf.writeUInt32(iNeedLen, (int)iSizePos);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
			
        	// wOperType and wArea follow szName; szUnLockDesc then gets the same reserve, write,
        	// terminate and back-fill sequence.
        	iRet = destBuf.writeUInt16(wOperType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wArea);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
        	// Get writing place for size of szUnLockDesc with type 'UInt32'
        	iSizePos = (UInt32)destBuf.getUsedSize();
			
			// Reserve space for the length of szUnLockDesc
        	iRet = destBuf.reserve(4);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
			
        	iBegin = (UInt32)destBuf.getUsedSize();
			int iStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUnLockDesc);
        	// 511 characters is the longest accepted, which gives a stored length of 512, exactly
        	// the capacity unpack allows.
        	if (iStrLen2 >= 512)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        	}
        	iRet = destBuf.writeCString(szUnLockDesc,iStrLen2);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	//add the tailing 0
        	iRet = destBuf.writeUInt8(0);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	iEnd = (UInt32)destBuf.getUsedSize();
        	
        	//write the size information for the 'szUnLockDesc'
        	iNeedLen = iEnd-iBegin;
        	iRet = destBuf.writeUInt32(iNeedLen, (int)iSizePos);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	iRet = destBuf.writeUInt16(wBuildPos);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			
			return iRet;
		}
		
		/// <summary>
		/// Wraps the first size bytes of buffer for reading, after the same array checks as pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        	tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        	// usedSize is set whatever unpack returned, so after an error it tells how far reading
        	// got.
        	usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			UInt32 iCutOffset;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Fields are read in exactly the order pack wrote them, so changing the order in one
			// requires the same change in the other.
			iRet = srcBuf.readUInt32(ref dwID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wMaxLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			UInt32	iSzSzName = 0;
			// The prefix is a byte count that includes the terminating zero, as pack wrote it.
			iRet = srcBuf.readUInt32( ref iSzSzName );
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
			
			// Check the size information for 'szName'
        	if ((int)iSzSzName > srcBuf.getLeftSize())
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        	}
			// The length must fit both in the remaining input (checked just above) and in the
			// 32-byte array; a zero length is refused next because there would be no terminator to
			// check.
			if ((int)iSzSzName > szName.GetLength(0))
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        	}
        	iCutOffset = 1;
        	if (iSzSzName < iCutOffset)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	}
        	iRet = srcBuf.readCString(ref szName, (int)iSzSzName);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	//check the tailing '\0'
        	if (0!=szName[iSzSzName - 1])
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	}
			// Together with the last-byte check above, this requires exactly one zero, at the end:
			// a length of 4 holding "a", zero, "c", zero gives cstrlen 1, and 1 + 1 is not 4, so
			// TDR_ERR_STR_LEN_CONFLICT is returned.
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
        	if ((iStrLen + 1) != iSzSzName)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	}
        	
			iRet = srcBuf.readUInt16(ref wOperType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wArea);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			// szUnLockDesc is validated the same way, against its 512-byte capacity.
			UInt32	iSzSzUnLockDesc = 0;
			iRet = srcBuf.readUInt32( ref iSzSzUnLockDesc );
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
			
			// Check the size information for 'szUnLockDesc'
        	if ((int)iSzSzUnLockDesc > srcBuf.getLeftSize())
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        	}
			if ((int)iSzSzUnLockDesc > szUnLockDesc.GetLength(0))
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        	}
        	iCutOffset = 1;
        	if (iSzSzUnLockDesc < iCutOffset)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	}
        	iRet = srcBuf.readCString(ref szUnLockDesc, (int)iSzSzUnLockDesc);
        	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
            	return iRet;
        	}
        	//check the tailing '\0'
        	if (0!=szUnLockDesc[iSzSzUnLockDesc - 1])
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	}
			int iStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUnLockDesc);
        	if ((iStrLen2 + 1) != iSzSzUnLockDesc)
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	}
        	
			iRet = srcBuf.readUInt16(ref wBuildPos);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			

			
			return iRet;
		}
		
		/// <summary>
		/// Same array checks and usedSize reporting as the byte-array unpack, but reading the
		/// layout that load expects.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        	tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        	usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			// Endian handling is switched off on srcBuf before any field is read, and load does
			// not switch it back on.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32(ref dwID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wMaxLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			// Here szName takes a fixed 32 bytes, with no length prefix and no terminator check,
			// so this layout is not the one pack writes.
			int iReadFetchSize = 32;
			iRet = srcBuf.readCString(ref szName,iReadFetchSize);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wOperType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wArea);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			// szUnLockDesc likewise takes a fixed 512 bytes.
			int iReadFetchSize2 = 512;
			iRet = srcBuf.readCString(ref szUnLockDesc,iReadFetchSize2);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wBuildPos);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			

			
			return iRet;
			
		}
		
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and copies its text to buffer even when a field fails,
		/// so buffer may then hold partial output.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			

			buffer = destBuf.getVisualBuf();

		
			return iRet;
				
		}
		
		/// <summary>
		/// Prints the fields in declaration order with the given indent and separator, the numbers
		/// with the "{0:d}" format and the two byte arrays through printString; the first failing
		/// print ends the walk.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
		{
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			 //visualize data for dwID
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}",  dwID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for wType
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}",  wType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for wMaxLevel
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxLevel]", "{0:d}",  wMaxLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,"[szName]", szName);
        	if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for wOperType
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wOperType]", "{0:d}",  wOperType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for wArea
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArea]", "{0:d}",  wArea);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,"[szUnLockDesc]", szUnLockDesc);
        	if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for wBuildPos
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuildPos]", "{0:d}",  wBuildPos);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			
			return iRet;
			
		}
		
		/// <summary>
		/// Validates the array like the other entry points, though the overload it calls never
		/// reads it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size ,ref uint sizeInfo)
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}
		
		/// <summary>
		/// Always reports that no size information is defined, and leaves sizeInfo unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
