/*
 * Holds a response with up to 200 SvrAreaItem records plus iRet, dwCurSvrID, dwCurPayZoneId,
 * dwNewPlayerSvrId, iIsAppleChecking and the C string szAppleCheckingAddress, and converts it to
 * and from bytes with the TDR library. pack and unpack handle dwAreaCount, then that many items,
 * then each later field only when the clamped cutVer reaches its VERSION_ constant. unpack zeroes
 * gated integers that the version leaves out. load uses a different, fixed layout: it reads all
 * 200 item slots whatever dwAreaCount says, and it reads the string as a 64-byte block with no
 * length prefix. visualize prints every field as text, and getSizeInfo is not supported.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetSvrAreaListRes : tsf4g_csharp_interface
    {
    	public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)89;
        /// <summary>
        /// Fields gated at 67 appear in encodings from cutVer 67 up, dwNewPlayerSvrId from 69, and
        /// the last two from 89. For example, cutVer 68 carries iRet, dwCurSvrID and dwCurPayZoneId
        /// but none of the rest.
        /// </summary>
        public static readonly uint VERSION_iRet = (uint)67;
        public static readonly uint VERSION_dwCurSvrID = (uint)67;
        public static readonly uint VERSION_dwCurPayZoneId = (uint)67;
        public static readonly uint VERSION_dwNewPlayerSvrId = (uint)69;
        public static readonly uint VERSION_iIsAppleChecking = (uint)89;
        public static readonly uint VERSION_szAppleCheckingAddress = (uint)89;
        /// <summary>
        /// Number of valid entries at the front of astAreaItems. pack, unpack and visualize reject
        /// any value above 200, the array length.
        /// </summary>
        public uint dwAreaCount;
        public SvrAreaItem[] astAreaItems;
        public int iRet;
        public uint dwCurSvrID;
        public uint dwCurPayZoneId;
        public uint dwNewPlayerSvrId;
        public int iIsAppleChecking;
        /// <summary>
        /// Zero-terminated byte string in a 64-byte array, so at most 63 content bytes fit.
        /// </summary>
        public byte[] szAppleCheckingAddress;
    	public CSGetSvrAreaListRes ()
    	{
            // All 200 slots are filled up front because unpack and load call methods on existing
            // elements rather than creating them.
            astAreaItems = new SvrAreaItem[200];
            for (int i = 0 ; i < 200; i++)
            {
                astAreaItems[i] = new SvrAreaItem();
            }

            // The size 64 matches the limits in pack (length under 64), unpack (length at most the
            // array length) and load (a fixed 64 bytes).
            szAppleCheckingAddress = new byte[64];
        }
        /// <summary>
        /// Changes no field and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct() 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			
            return iRet;
        }
        /// <summary>
        /// Fails before writing if buffer is null, empty or shorter than size. buffer and usedSize
        /// change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
            // The count is written before the bound check below, so a count over 200 fails after
            // its four bytes are already in destBuf.
            iRet = destBuf.writeUInt32(dwAreaCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            if (200 < dwAreaCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first dwAreaCount items are encoded and later slots are ignored, so the
            // record length varies with the count.
            for (uint i = 0; i < dwAreaCount; i++)
            {
                {
                    iRet = astAreaItems[i].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
			}
                            
            // this.iRet is the response field, while the local iRet holds the status of each
            // write.
            if (VERSION_iRet <= cutVer)
            {

            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
                    
            if (VERSION_dwCurSvrID <= cutVer)
            {

            iRet = destBuf.writeUInt32(dwCurSvrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
                    
            if (VERSION_dwCurPayZoneId <= cutVer)
            {

            iRet = destBuf.writeUInt32(dwCurPayZoneId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
                    
            if (VERSION_dwNewPlayerSvrId <= cutVer)
            {

            iRet = destBuf.writeUInt32(dwNewPlayerSvrId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
                    
            if (VERSION_iIsAppleChecking <= cutVer)
            {

            iRet = destBuf.writeInt32(iIsAppleChecking);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
                    
            // The string is written as a four-byte length, then the bytes, then a zero byte. The
            // length counts the zero.
            if (VERSION_szAppleCheckingAddress <= cutVer)
            {
                // Offset of the length slot, recorded before reserve so the length can be written
                // into it once it is known.
                int oldUsedSizeOfszAppleCheckingAddress = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }    

                // Offset just after the reserved slot, where the string bytes begin. Its
                // difference from the final used size gives the stored length.
                int oldusedSizeOfszAppleCheckingAddress = destBuf.getUsedSize();
                int strLenOfszAppleCheckingAddress = TdrTypeUtil.cstrlen(szAppleCheckingAddress);

                // Worked example: the content "abc" has length 3 and passes this check; with its
                // terminator it stores length 4, for eight bytes in all. 64 or more content bytes
                // would leave no room for the terminator in the 64-byte array that unpack reads
                // into.
                if (strLenOfszAppleCheckingAddress >= 64)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                iRet = destBuf.writeCString(szAppleCheckingAddress, strLenOfszAppleCheckingAddress);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }    

                iRet = destBuf.writeUInt8(0); // terminating null character.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }    

                int lenOfszAppleCheckingAddress = destBuf.getUsedSize() - oldusedSizeOfszAppleCheckingAddress;
                // The length is written after the content because it is not known until the string
                // and its terminator are written. It goes into the slot reserved at the saved
                // offset.
                iRet = destBuf.writeUInt32((uint)lenOfszAppleCheckingAddress, oldUsedSizeOfszAppleCheckingAddress);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        /// <summary>
        /// Sets usedSize even when unpacking fails, so the caller can see how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
            iRet = srcBuf.readUInt32(ref dwAreaCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // Checked before the loop so that astAreaItems[i] cannot run past the 200 slots.
            if (200 < dwAreaCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Slots at and beyond dwAreaCount keep their earlier contents.
            for (uint i = 0; i < dwAreaCount; i++)
            {
                {
                    iRet = astAreaItems[i].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
			}
                            
            if (VERSION_iRet <= cutVer)
            {

            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                // Gated integers missing from an older encoding are zeroed so values from an
                // earlier decode do not linger. szAppleCheckingAddress has no such branch and
                // keeps its old bytes when it is skipped.
                this.iRet = 0;
            }
        
            if (VERSION_dwCurSvrID <= cutVer)
            {

            iRet = srcBuf.readUInt32(ref dwCurSvrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                dwCurSvrID = 0;
            }
        
            if (VERSION_dwCurPayZoneId <= cutVer)
            {

            iRet = srcBuf.readUInt32(ref dwCurPayZoneId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                dwCurPayZoneId = 0;
            }
        
            if (VERSION_dwNewPlayerSvrId <= cutVer)
            {

            iRet = srcBuf.readUInt32(ref dwNewPlayerSvrId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                dwNewPlayerSvrId = 0;
            }
        
            if (VERSION_iIsAppleChecking <= cutVer)
            {

            iRet = srcBuf.readInt32(ref iIsAppleChecking);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                iIsAppleChecking = 0;
            }
        
            if (VERSION_szAppleCheckingAddress <= cutVer)
            {
                uint lenOfszAppleCheckingAddress = 0;
                // The prefix is the byte count including the terminator, as pack wrote it.
                iRet = srcBuf.readUInt32(ref lenOfszAppleCheckingAddress);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The checks run in this order: enough input remains, the length fits the 64-byte
                // array, and the length is at least 1 so the index used below cannot go negative.
                if ((int)(lenOfszAppleCheckingAddress) > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if ((int)(lenOfszAppleCheckingAddress) > szAppleCheckingAddress.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > lenOfszAppleCheckingAddress)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                iRet = srcBuf.readCString(ref szAppleCheckingAddress, (int)(lenOfszAppleCheckingAddress));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The last byte read must be the terminator.
                if (szAppleCheckingAddress[lenOfszAppleCheckingAddress - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Rejects a zero inside the content. For example, the bytes 'a','b',0,0 with
                // length 4 give cstrlen 2; plus 1 is 3, not 4, so the read fails.
                int realLened_szAppleCheckingAddress = TdrTypeUtil.cstrlen(szAppleCheckingAddress) + 1;
                if ((lenOfszAppleCheckingAddress) != realLened_szAppleCheckingAddress)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
        
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            // After disableEndian and the usual version clamp, load reads a fixed layout that does
            // not depend on dwAreaCount.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
            iRet = srcBuf.readUInt32(ref dwAreaCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            // All 200 item slots are read even when dwAreaCount is smaller, so the input must hold
            // 200 records whatever the count says.
            for (uint i = 0; i < 200; i++)
            {
                {
                    iRet = astAreaItems[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
			}
                            
            if (VERSION_iRet <= cutVer)
            {
                iRet = srcBuf.readInt32(ref this.iRet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.iRet = 0;
            }
        
            if (VERSION_dwCurSvrID <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwCurSvrID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwCurSvrID = 0;
            }
        
            if (VERSION_dwCurPayZoneId <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwCurPayZoneId);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwCurPayZoneId = 0;
            }
        
            if (VERSION_dwNewPlayerSvrId <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwNewPlayerSvrId);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwNewPlayerSvrId = 0;
            }
        
            if (VERSION_iIsAppleChecking <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iIsAppleChecking);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iIsAppleChecking = 0;
            }
        
            if (VERSION_szAppleCheckingAddress <= cutVer)
            {
                // Here the string takes exactly 64 bytes, with no length prefix and none of the
                // length or terminator checks that unpack applies.
                int strLen_szAppleCheckingAddress = 64;
                iRet = srcBuf.readCString(ref szAppleCheckingAddress, 
					strLen_szAppleCheckingAddress);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints dwAreaCount before checking it, so a count over 200 returns an error after the
        /// count is already in destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAreaCount]", "{0:d}", dwAreaCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            if (200 < dwAreaCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < dwAreaCount; i++)
            {
                //visual implement for struct
                if (null == astAreaItems[i])
                {
                    // Null slots are skipped without output. The constructor fills every slot, so
                    // this applies only if a caller has set an element to null.
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAreaItems]", 
						i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                    
                // A negative indent is passed to each item unchanged. Otherwise items are printed
                // one level deeper.
                if (0 > indent)
                {
                    iRet = astAreaItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAreaItems[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
			}
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurSvrID]", "{0:d}", dwCurSvrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurPayZoneId]", "{0:d}", dwCurPayZoneId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNewPlayerSvrId]", "{0:d}", dwNewPlayerSvrId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsAppleChecking]", "{0:d}", iIsAppleChecking);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // The string is printed through printString, not through printVariable with a format
            // as the integers are.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppleCheckingAddress]", szAppleCheckingAddress);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
		{
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Always reports that no size info is defined for this type. The byte[] overload only
        /// checks the buffer before calling this.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
}
