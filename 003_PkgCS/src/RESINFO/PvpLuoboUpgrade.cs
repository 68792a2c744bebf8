/*
 * Holds one record of five numeric fields and a 32-byte zero-terminated name, and converts it to
 * and from TDR binary form through the tsf4g_tdr_csharp buffers. The byte-array entry points pack,
 * unpack, load and getSizeInfo check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand
 * off to the buffer overload, which does the field-by-field work. pack and unpack share one
 * layout: the numbers in declaration order, then a 4-byte length prefix, then the name bytes with
 * their terminator. load reads the same numbers but takes the name as a fixed 32-byte field with
 * no prefix. visualize renders the fields as labelled text.
 */
using System;

using ptrdiff_t = System.Int32;
using char_t = System.SByte;
using int8_t = System.SByte;
using int16_t = System.Int16;
using int32_t = System.Int32;
using int64_t = System.Int64;
using intptr_t = System.Int32;
using uint8_t = System.Byte;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;
using uint64_t = System.UInt64;
using uintptr_t = System.UInt32;
using size_t = System.UInt32;
using tdr_longlong = System.Int64;
using tdr_ulonglong = System.UInt64;
using tdr_sock_addr_t = System.UInt32;

using semid_t = System.UInt32;

using wchar_t = System.Int32;

using tdr_ip_t=System.UInt32;
using shmid_t=System.Int32;

using key_t=System.Int32;
using socklen_t=System.UInt32;



namespace RESINFO
{
    public class PvpLuoboUpgrade : tsf4g_csharp_interface 
    {
		public PvpLuoboUpgrade()
		{
			// The 32-byte capacity is the bound that unpack checks the length prefix against. pack
			// allows at most 31 characters, so the name plus its terminator fits the same size.
			szName = new byte[32];
		}


		/// <summary>
		/// pack, unpack and load write and read the numeric fields in this declaration order, so
		/// reordering them changes the wire layout.
		/// </summary>
		public ushort wLevel;
		public int iCostCnt;
		public float fCostModulus;
		public int iAddCnt;
		public float fAddModulus;
		/// <summary>
		/// pack measures the name with cstrlen, so any bytes after the first zero are never
		/// written.
		/// </summary>
		public byte[] szName;
		/// <summary>
		/// With both versions at 1, every cutVer passed to pack, unpack or load ends up as 1: both
		/// 0 and any value above 1 are replaced by CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field; the constructor has already allocated
		/// the name array.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and usedSize are updated only when packing succeeds, so on failure usedSize keeps
		/// the caller's value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0))  || (size > buffer.GetLength(0) )){
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			iRet = destBuf.writeUInt16(wLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iCostCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(fCostModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iAddCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(fAddModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The name's length prefix is written last. Its position is remembered here and 4
			// bytes are reserved, then filled in once the string has been written.
			int szNameSizePos = destBuf.getUsedSize();

			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int szNameRefBegin = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero. A length of 32 or more is rejected
			// because the terminator would no longer fit in 32 bytes; a 31-character name writes
			// 32 bytes and passes.
			int szNameRefSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
			if (szNameRefSize >= 32)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_REF_OVERFLOW;
			}
			iRet = destBuf.writeCString(this.szName, szNameRefSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminating zero is written explicitly after the counted characters, and unpack
			// requires it to be present.
			iRet = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				// The prefix counts the string bytes plus the terminator. For "abc" the string
				// section is 4 bytes, so 4 is written back at szNameSizePos.
				int szNameActualUsedSize = destBuf.getUsedSize() - szNameRefBegin;
				iRet = destBuf.writeUInt32((UInt32)szNameActualUsedSize, szNameSizePos);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			return iRet;

		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, reporting how far the reader
		/// got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0))  || (size > buffer.GetLength(0) )){
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Fields are filled in place as they are read, so a failure partway through leaves the
		/// earlier fields updated and the later ones unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			iRet = srcBuf.readUInt16(ref this.wLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iCostCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fCostModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iAddCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fAddModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			{
				UInt32 szNameActualUsedSize = 0;
				iRet = srcBuf.readUInt32(ref szNameActualUsedSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The checks run in this order: the prefix must fit in the unread bytes, must not
				// exceed the 32-byte name array, and must be at least 1 so that it covers the
				// terminator.
				if (szNameActualUsedSize > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_REF;
				}

				if (szNameActualUsedSize > this.szName.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_REF_OVERFLOW;
				}
				
				//最小长度限制
				if (szNameActualUsedSize < 1)
				{	
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_REF_UNDERFLOW;	
				}

				iRet = srcBuf.readCString(ref szName, (int)szNameActualUsedSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				//校验字符串最后一个字节是否为0
				if (0 != szName[szNameActualUsedSize - 1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_META;
				}

				// Together with the preceding last-byte check, this requires the first zero to be
				// the final prefixed byte. A prefix of 4 with bytes a,0,c,0 gives 1 + 1 = 2, which
				// does not equal 4, so it fails with TDR_ERR_INVALID_META.
				int szNameStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
				if (szNameStrLen != szNameActualUsedSize)
				{
					
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_META;
					
				}
				
			}
			return iRet;
		}


		/// <summary>
		/// This wrapper has the same shape as unpack: the parameters are checked, a TdrReadBuf is
		/// built with size, and usedSize is set whatever the result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0))  || (size > buffer.GetLength(0) )){
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the buffer before any read; unpack never makes this
			// call.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			iRet = srcBuf.readUInt16(ref this.wLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iCostCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref this.fCostModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iAddCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref this.fAddModulus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            
            // The name is read as a fixed 32-byte field. Unlike unpack, no length prefix is read
            // and the terminator checks are not applied.
            int szNameRefSize = 32;
            iRet = srcBuf.readCString(ref szName, szNameRefSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

			return iRet;
		}
		

		/// <summary>
		/// buffer receives the accumulated text even when a field fails to print, so a partial
		/// rendering comes back along with the error code.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}


		/// <summary>
		/// Fields are printed in wire order, integers with {0:d} and floats with {0:g}, and
		/// printing stops at the first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLevel]",
				"{0:d}",this.wLevel);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCostCnt]",
				"{0:d}",this.iCostCnt);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fCostModulus]",
				"{0:g}",this.fCostModulus);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAddCnt]",
				"{0:d}",this.iAddCnt);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fAddModulus]",
				"{0:g}",this.fAddModulus);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent,separator,"[szName]",this.szName);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;	    
		}

		/// <summary>
		/// Checks only that the array is non-empty and that size fits it, then returns whatever the
		/// buffer overload reports.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0))  || (size > buffer.GetLength(0) )){
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_UNSUPPORTED_VERSION for any input and leaves sizeInfo unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
		}




    }
}
