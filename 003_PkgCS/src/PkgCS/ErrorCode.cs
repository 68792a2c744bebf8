namespace PkgCS
{

	/// <summary>
	/// An error code plus a short null-terminated message. Pack and unpack use a length-prefixed
	/// string, while load reads stored data that has no prefix.
	/// </summary>
	public class ErrorCode : tsf4g_csharp_interface 
	{
		// index/type = 1/int
		public int iErrcode;

		// index/type = 2/string
		public byte[] szErrmsg;


		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;



		public ErrorCode()
		{
			// Fixed 32-byte field; pack, unpack and load all assume this length.
			szErrmsg=new byte[32];
		}

		// construct as default
		public tsf4g_tdr_csharp.TdrError.ErrorType
		construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;		

		}





		// pack the data into buffer
		public tsf4g_tdr_csharp.TdrError.ErrorType
		pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			
			// check buffer and size
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// construct the buf and copy
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= pack(ref destBuf, cutVer);
			// reset the buffer and size
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) 
			{
				// The write buffer may hand back a different array, so the caller's reference is
				// replaced; on failure the buffer and used size are left unchanged.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
			
		}

		// pack the data into buffer and store the size info
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			
			// error no and string buffer don't have default value
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A version of 0, or one newer than this message knows, is treated as the current
			// version.
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			// With both versions at 1 this check can only fail if the base version is raised
			// later.
			if (BASEVERSION > cutVer) 
			{
				// version too small
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	
			// write to iErrcode
			iRet = destBuf.writeInt32(iErrcode);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}


			// write meta size of szErrmsg at first
			// we need to store the meta size in the headAppendedInfo, since we don't know
			// how large the meta takes, the solution is to capture the buffer size, then 
			// write the meta, then the differeent of used sizes stands for meta take size
			int beginSizeofszErrmsg = destBuf.getUsedSize();
			// Reserves four bytes for the string's byte count; the count is written back at this
			// offset once the string length is known, so this position must be kept until then.
			iRet = destBuf.reserve(4);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// write szErrmsg metalib info
			// save the current outter used size
			int beginOfszErrmsg = destBuf.getUsedSize();
			// get the real count of this variable first
			int refer = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szErrmsg);
			// The field holds 32 bytes and one is needed for the terminating null, so at most 31
			// text bytes can be packed; a buffer with no null in it is rejected here too.
			if (refer >= 32)
			{
				// invalid count, out of range
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szErrmsg, refer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				// write failed, return the error no
				return iRet;
			}
			// write the terminating null
			iRet = destBuf.writeUInt8(0);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}
			
			// calculate the total take size
			int usedSizeofszErrmsg = destBuf.getUsedSize() - beginOfszErrmsg;
			// set the meta take size info
			iRet = destBuf.writeUInt32((uint)usedSizeofszErrmsg, beginSizeofszErrmsg);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			return iRet;
		}

		// unpack the data from buffer
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			
			// check buffer and size
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// construct the buf and copy
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= unpack(ref srcBuf, cutVer);

			// set the result lenght
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}

		// unpack the data from buffer with the size info
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// no default value for error no and string buffer
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) 
			{
				// version too small
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// read iErrcode
			iRet = srcBuf.readInt32(ref iErrcode);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}
			// read the meta using size
			uint usedSizeofszErrmsg=0;
			iRet = srcBuf.readUInt32(ref usedSizeofszErrmsg);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// check the buffer is enough for meta taking
			if ((int)usedSizeofszErrmsg > srcBuf.getLeftSize()) 
			{
				// not enough to meta libray using size
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// check the target buffer enough for the size information
			if ((int)usedSizeofszErrmsg > szErrmsg.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}
			// check the count info is not 0, at least there is "\0" in string
			if (1 > usedSizeofszErrmsg)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			// read szErrmsg
			iRet = srcBuf.readCString(ref szErrmsg , (int)usedSizeofszErrmsg);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}
			// check the last of szErrmsg is "\0"
			if (0 != szErrmsg[usedSizeofszErrmsg - 1]) 
			{
				//wrong string info without "\0"
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// check the usedSizeofszErrmsg equals string lenth+1
			int calcAlignedOfszErrmsg = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szErrmsg) + 1);
			if (usedSizeofszErrmsg != calcAlignedOfszErrmsg)
			{
				//wrong string metalib using size info
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}


		// load the data from buffer, fill the default value
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			
			// check buffer and size
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// construct the buf and copy
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet
			= load(ref srcBuf, cutVer);

			// set the result lenght
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}

		// load the persist data from buffer, without size info
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{

			// disable the endian manually for load
			srcBuf.disableEndian();

			// no default value for error no and string buffer
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) 
			{
				// version too small
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// read iErrcode
			iRet = srcBuf.readInt32(ref iErrcode);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}
			// use default size for szErrmsg
			int usedSizeofszErrmsg = 32;
			// read szErrmsg
			iRet = srcBuf.readCString(ref szErrmsg , usedSizeofszErrmsg);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}

			return iRet;
		}



		// print the data into visual string
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		visualize(ref string buffer, int indent, char separator)
		{
			// create the visual buffer and call the visualize,
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet
			= visualize(ref destBuf, indent, separator);
			
			// save the result string
			buffer = destBuf.getVisualBuf();
			return iRet;
			
		}

		// print the data into visual string
		// returns 0 if success,<0 if failed
		public tsf4g_tdr_csharp.TdrError.ErrorType
		visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// print variable iErrcode
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,  separator, (System.String)("[iErrcode]"),"{0:d}", iErrcode);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}

			// print const string szErrmsg
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,  separator, (System.String)("[szErrmsg]"), szErrmsg);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)) 
			{
				return iRet;
			}

			return iRet;
		}

		// get the pack size info of head appended info
		public tsf4g_tdr_csharp.TdrError.ErrorType
		getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// construct the buf and copy
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet 
			= getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
			
		}

		// get the pack size info of head appended info of back field infomation
		public tsf4g_tdr_csharp.TdrError.ErrorType
		getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// always returns an error, no appended head size info for this meta
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
