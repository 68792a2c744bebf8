/*
 * Serializes and deserializes one account login response record through the TDR buffer classes.
 * Its pack, unpack and load paths walk the fields in one fixed order. pack writes the nested
 * AccountStatus and OpenAuth through their own pack methods and writes integers directly. It
 * writes each of the three byte strings as a 4-byte length followed by the zero-terminated bytes,
 * and unpack reads that layout back, checking every length. load instead reads the strings as
 * fixed 128-, 64- and 200-byte fields with no length prefix. Every path clamps the cut version
 * first, and the two trailing 64-bit values take part only at version 47, while visualize renders
 * all fields as indented text.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    /// <summary>
    /// Each public method returns a TdrError.ErrorType and stops at the first nested result other
    /// than TDR_NO_ERROR, so a failure can leave the buffer partly written or the fields partly
    /// filled.
    /// </summary>
    public class CSAccountLoginRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the nested records and the three string arrays. Their lengths of 128, 64 and
        /// 200 are the capacities that pack, unpack and load check against, so a resize here must
        /// match those limits.
        /// </summary>
        public CSAccountLoginRes()
        {
        stAccountStatus = new AccountStatus();
        stOpenAuth = new OpenAuth();
        szDescription = new byte[128];
        szAppleCheckingAddress = new byte[64];
        szClientUpdateURL = new byte[200];
        }
        /// <summary>
        /// pack, unpack and load clamp the cut version they are given to CURRVERSION at most.
        /// Fields added above the cut version are skipped on write and zeroed on read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 47;
        public AccountStatus stAccountStatus;
        public uint dwSeqId;
        public OpenAuth stOpenAuth;
        public ulong ullServerTime;
        public int iChannel;
        public int iInWhiteList;
        /// <summary>
        /// Holds zero-terminated bytes, and pack sends only the text before the first zero, so at
        /// most 127 characters fit in the 128 bytes.
        /// </summary>
        public byte[] szDescription;
        public int iIsAppleChecking;
        public byte[] szAppleCheckingAddress;
        public byte[] szClientUpdateURL;
        /// <summary>
        /// Written and read as a single signed byte.
        /// </summary>
        public sbyte chIsVipInfoOk;
        public ulong ullPara1;
        /// <summary>
        /// Matches the literal 47 that pack, unpack and load compare against cutVer. Those methods
        /// do not read this constant, so changing it alone changes nothing on the wire.
        /// </summary>
        public static readonly UInt32 VERSION_ullPara1  = 47;
        public ulong ullPara2;
        public static readonly UInt32 VERSION_ullPara2  = 47;

        /// <summary>
        /// There is nothing to initialize beyond what the constructor already allocates, so this
        /// reports success in every case.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }
        /// <summary>
        /// Wraps the caller's array, with capacity size, in a TdrWriteBuf and packs into it. On
        /// success the caller's buffer reference is replaced with the write buffer's start and
        /// usedSize gets the byte count. On failure neither ref argument is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }
 
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means the latest version, and a version newer than this type knows is
            // lowered to 47. For example, cutVer 60 becomes 47, while cutVer 30 stays 30 and later
            // leaves out ullPara1 and ullPara2.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
                
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of writes here is the wire order. unpack and load read in exactly this
            // sequence, so reordering any write breaks both.
            _error = stAccountStatus.pack(ref destBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            _error = destBuf.writeUInt32(dwSeqId);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            _error = stOpenAuth.pack(ref destBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            _error = destBuf.writeUInt64(ullServerTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            _error = destBuf.writeInt32(iChannel);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            _error = destBuf.writeInt32(iInWhiteList);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            
            {
            // Writes a length-prefixed string. It records where the prefix goes, reserves 4 bytes
            // for it, writes the text and a terminating zero, then fills the prefix with the byte
            // count including the zero. For example, "abc" yields a prefix of 4 followed by the
            // three bytes and a zero, 8 bytes in all.
            int iBeforeUsedSize = destBuf.getUsedSize();
            
            _error = destBuf.reserve(4);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            
            int iAfterUsedSize = destBuf.getUsedSize();
            
            int iStrLen = TdrTypeUtil.cstrlen(szDescription);
            // The text must leave room for the terminator in the 128-byte field, so 127 characters
            // is the longest accepted.
            if (iStrLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szDescription, iStrLen);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }


            // The terminator is written separately because writeCString is handed only iStrLen
            // bytes.
            _error = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // This is the text plus its terminator, which equals iStrLen + 1.
            int iCSTRLen = destBuf.getUsedSize() - iAfterUsedSize;
            
            // Writes the count into the 4-byte slot reserved at iBeforeUsedSize.
            _error = destBuf.writeUInt32((UInt32)iCSTRLen, iBeforeUsedSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            }
            
            _error = destBuf.writeInt32(iIsAppleChecking);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            
            {
            // Uses the same length-prefixed layout as the description, with a 63-character limit
            // for the 64-byte field.
            int iBeforeUsedSize = destBuf.getUsedSize();
            
            _error = destBuf.reserve(4);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            
            int iAfterUsedSize = destBuf.getUsedSize();
            
            int iStrLen = TdrTypeUtil.cstrlen(szAppleCheckingAddress);
            if (iStrLen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szAppleCheckingAddress, iStrLen);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }


            _error = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int iCSTRLen = destBuf.getUsedSize() - iAfterUsedSize;
            
            _error = destBuf.writeUInt32((UInt32)iCSTRLen, iBeforeUsedSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            }
            
            
            {
            // Uses the same layout again, and the 200-byte field allows up to 199 characters.
            int iBeforeUsedSize = destBuf.getUsedSize();
            
            _error = destBuf.reserve(4);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            
            int iAfterUsedSize = destBuf.getUsedSize();
            
            int iStrLen = TdrTypeUtil.cstrlen(szClientUpdateURL);
            if (iStrLen >= 200)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szClientUpdateURL, iStrLen);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }


            _error = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int iCSTRLen = destBuf.getUsedSize() - iAfterUsedSize;
            
            _error = destBuf.writeUInt32((UInt32)iCSTRLen, iBeforeUsedSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            }
            
            _error = destBuf.writeInt8(chIsVipInfoOk);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            // Both trailing values are written only when the clamped cutVer is 47. A record packed
            // at an earlier cut version is therefore 16 bytes shorter.
            if (47  <= cutVer)
            {
                _error = destBuf.writeUInt64(ullPara1);
                if( TdrError.ErrorType.TDR_NO_ERROR != _error )
                {
                    return _error;
                }
            }
            if (47  <= cutVer)
            {
                _error = destBuf.writeUInt64(ullPara2);
                if( TdrError.ErrorType.TDR_NO_ERROR != _error )
                {
                    return _error;
                }
            }
            return _error;
        }
        /// <summary>
        /// Reads from the first size bytes of buffer. usedSize is set to the bytes consumed even
        /// when unpacking fails, so it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
 
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamps exactly as pack does. Both sides must use the same cutVer, or the trailing
            // fields will be misread.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
                
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Nested records unpack with the same clamped cutVer, so their own version gates
            // follow this one.
            _error = stAccountStatus.unpack(ref srcBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readUInt32(ref dwSeqId);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
    
            _error = stOpenAuth.unpack(ref srcBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readUInt64(ref ullServerTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readInt32(ref iChannel);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readInt32(ref iInWhiteList);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            
            
            // The 4-byte prefix gives the string's byte count, including its terminator, and it is
            // checked before any text is read.
            UInt32 dwszDescriptionSizeInfo = 0;
            _error = srcBuf.readUInt32(ref dwszDescriptionSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            // This check comes first, so a prefix larger than the remaining input is reported as a
            // short buffer rather than as an oversized string.
            if ((int)dwszDescriptionSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }   
            
            // The count, terminator included, must fit in the 128-byte field.
            if ((int)dwszDescriptionSizeInfo > szDescription.GetLength(0))
            {                
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A count of zero is refused because the terminator alone takes one byte.
            if (0 >= dwszDescriptionSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the prefix-counted bytes, terminator included.
            _error = srcBuf.readCString(ref szDescription, (int)dwszDescriptionSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            // The last byte counted by the prefix must be the terminator.
            if (0 != szDescription[dwszDescriptionSizeInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects an embedded zero, because the text length plus one must equal the prefix.
            // For example, a prefix of 4 with bytes 'a', 'b', 0, 0 gives cstrlen 2, so 3 is not 4
            // and the record is refused.
            int iSzStrLen = TdrTypeUtil.cstrlen(szDescription) + 1;
            if (dwszDescriptionSizeInfo != iSzStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error = srcBuf.readInt32(ref iIsAppleChecking);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            
            
            // Runs the same prefix checks as for the description, against the 64-byte field.
            UInt32 dwszAppleCheckingAddressSizeInfo = 0;
            _error = srcBuf.readUInt32(ref dwszAppleCheckingAddressSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            if ((int)dwszAppleCheckingAddressSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }   
            
            if ((int)dwszAppleCheckingAddressSizeInfo > szAppleCheckingAddress.GetLength(0))
            {                
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= dwszAppleCheckingAddressSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref szAppleCheckingAddress, (int)dwszAppleCheckingAddressSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            if (0 != szAppleCheckingAddress[dwszAppleCheckingAddressSizeInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iSzStrLen = TdrTypeUtil.cstrlen(szAppleCheckingAddress) + 1;
            if (dwszAppleCheckingAddressSizeInfo != iSzStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            
            
            // Runs the same prefix checks against the 200-byte field.
            UInt32 dwszClientUpdateURLSizeInfo = 0;
            _error = srcBuf.readUInt32(ref dwszClientUpdateURLSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            if ((int)dwszClientUpdateURLSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }   
            
            if ((int)dwszClientUpdateURLSizeInfo > szClientUpdateURL.GetLength(0))
            {                
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= dwszClientUpdateURLSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref szClientUpdateURL, (int)dwszClientUpdateURLSizeInfo);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            
            if (0 != szClientUpdateURL[dwszClientUpdateURLSizeInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iSzStrLen = TdrTypeUtil.cstrlen(szClientUpdateURL) + 1;
            if (dwszClientUpdateURLSizeInfo != iSzStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error = srcBuf.readInt8(ref chIsVipInfoOk);
            if( TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            {
                // Below version 47 these values are not in the input. They are reset to zero
                // rather than keeping whatever the object held before.
                if (47  <= cutVer)
                {
                    _error = srcBuf.readUInt64(ref ullPara1);
                    if( TdrError.ErrorType.TDR_NO_ERROR != _error )
                    {
                        return _error;
                    }
                }
                else
                {
                    ullPara1 = 0;
                }
            }

            {
                if (47  <= cutVer)
                {
                    _error = srcBuf.readUInt64(ref ullPara2);
                    if( TdrError.ErrorType.TDR_NO_ERROR != _error )
                    {
                        return _error;
                    }
                }
                else
                {
                    ullPara2 = 0;
                }
            }
            return _error;
        }
        /// <summary>
        /// Works like the unpack wrapper but for the fixed-width layout that load reads. usedSize
        /// is set whether or not the load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off the buffer's endian handling before any read. The nested loads below
            // receive this same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
                
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = stAccountStatus.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readUInt32(ref dwSeqId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
    
            _error = stOpenAuth.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readUInt64(ref ullServerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readInt32(ref iChannel);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readInt32(ref iInWhiteList);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
          
            // Unlike unpack, the strings here have no length prefix and no length checks. Each is
            // read at its full declared width, 128 bytes for this one.
            _error = srcBuf.readCString(ref szDescription, 128);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref iIsAppleChecking);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
          
            // Reads the full 64-byte width, matching the array's capacity.
            _error = srcBuf.readCString(ref szAppleCheckingAddress, 64);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
          
            // Reads the full 200-byte width, matching the array's capacity.
            _error = srcBuf.readCString(ref szClientUpdateURL, 200);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            _error = srcBuf.readInt8(ref chIsVipInfoOk);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
           
            {
                // Applies the same version gate as unpack, so the value is zeroed when cutVer is
                // below 47.
                if (47  <= cutVer)
                {
                    _error = srcBuf.readUInt64(ref ullPara1);
                    if (TdrError.ErrorType.TDR_NO_ERROR != _error )
                    {
                        return _error;
                    }
                }
                else
                {
                    ullPara1 = 0;
                }
            }
            {
                if (47  <= cutVer)
                {
                    _error = srcBuf.readUInt64(ref ullPara2);
                    if (TdrError.ErrorType.TDR_NO_ERROR != _error )
                    {
                        return _error;
                    }
                }
                else
                {
                    ullPara2 = 0;
                }
            }
            return _error;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text. buffer is assigned even if
        /// rendering stopped early, so it may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _error;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Each nested record gets a header line, and its own fields follow one indent level
            // deeper. A negative indent is passed through unchanged.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAccountStatus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            _error = stAccountStatus.visualize(ref destBuf,(0 > indent ? indent : indent+1), separator );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeqId]", "{0:d}", dwSeqId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpenAuth]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }

            _error = stOpenAuth.visualize(ref destBuf,(0 > indent ? indent : indent+1), separator );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullServerTime]", "{0:d}", ullServerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChannel]", "{0:d}", iChannel);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInWhiteList]", "{0:d}", iInWhiteList);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            // Prints the string through printString, which is handed the whole array.
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsAppleChecking]", "{0:d}", iIsAppleChecking);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppleCheckingAddress]", szAppleCheckingAddress);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szClientUpdateURL]", szClientUpdateURL);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            // Printed as two hex digits rather than in decimal.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsVipInfoOk]", "0x{0:x2}", chIsVipInfoOk);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            // The trailing values are printed at every version. After unpack or load below 47 they
            // show 0.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPara1]", "{0:d}", ullPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPara2]", "{0:d}", ullPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error )
            {
                return _error;
            }
            return _error;
        }
        /// <summary>
        /// Checks the array's length against size, wraps it in a TdrReadBuf and defers to the other
        /// overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
            return _error;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
