/*
 * Holds one record (a 16-bit id, three fixed-capacity zero-terminated byte strings and a one-byte
 * level) and converts it to and from TDR byte buffers. Each byte-array entry point checks the
 * array and size, wraps them in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload.
 * pack and unpack share a length-prefixed layout in which every string is preceded by a 32-bit
 * count of its bytes, including the terminating zero. load instead reads each string at its full
 * array capacity with no prefix. All three walk the fields in the same order: wID, szName, szDesc,
 * szIcon, bUnLockLevel.
 */
namespace RESINFO {
    public class ArmySkillConfig : tsf4g_csharp_interface {
        /// <summary>
        /// Version bounds for cutVer: with both at 1, pack, unpack and load turn a cutVer of 0 or
        /// above 1 into 1, so every call proceeds at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        
        public static readonly uint CURRVERSION = ((uint)(1));
        
        public ushort wID;
        
        public byte[] szName;
        
        public byte[] szDesc;
        
        public byte[] szIcon;
        
        public byte bUnLockLevel;
        
        /// <summary>
        /// These capacities (32, 128, 32) are the limits the codecs enforce: pack needs each string
        /// shorter than its array so the terminator fits, unpack rejects a prefix larger than the
        /// array, and load reads exactly these widths.
        /// </summary>
        public ArmySkillConfig() {
            this.szName = new byte[32];
            this.szDesc = new byte[128];
            this.szIcon = new byte[32];
        }
        
        /// <summary>
        /// No field is initialised here; it only reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// changed only when packing succeeds, with buffer replaced by the write buffer's begin
        /// pointer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Packed size is 2 + (4 + length + 1) per string + 1; for example, name "ab", empty desc
        /// and icon "x" give 2 + 7 + 5 + 6 + 1 = 21 bytes. Any failing write returns at once,
        /// leaving a partly written buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_VIOLATE;
            }
			iRet = destBuf.writeUInt16(this.wID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
			// The offset of the 4-byte size slot is saved before reserving it, so the real count
			// can be written back into that slot after the string is out.
			int __pstSizeInfoSzName = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// The position just past the slot marks where the string bytes start. The count is
			// measured from here, so it excludes the slot itself.
			int __pstSizePosSzName = destBuf.getUsedSize();
			int __nameLen_szName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
			// A length of 32 or more leaves no room for the terminator in a 32-byte field. The
			// longest accepted name has 31 bytes, which packs as 31 + 1 = 32 bytes.
			if ((__nameLen_szName >= 32)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			iRet = destBuf.writeCString(this.szName, __nameLen_szName);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// The terminating zero is written as a separate byte after the counted characters. It
			// is part of the prefix count that unpack checks.
			iRet = destBuf.writeUInt8(((byte)(0)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// Count = bytes written since the start mark; for a 5-byte name, 5 characters + 1 zero
			// gives 6. It is written at the saved slot offset, not at the current end.
			uint __cstrSizeInfoSzName = ((uint)((destBuf.getUsedSize() - __pstSizePosSzName)));
			iRet = destBuf.writeUInt32(__cstrSizeInfoSzName, __pstSizeInfoSzName);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// Same reserve, write and back-fill sequence for szDesc, whose limit is 128.
			int __pstSizeInfoSzDesc = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			int __pstSizePosSzDesc = destBuf.getUsedSize();
			int __nameLen_szDesc = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
			if ((__nameLen_szDesc >= 128)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			iRet = destBuf.writeCString(this.szDesc, __nameLen_szDesc);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = destBuf.writeUInt8(((byte)(0)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			uint __cstrSizeInfoSzDesc = ((uint)((destBuf.getUsedSize() - __pstSizePosSzDesc)));
			iRet = destBuf.writeUInt32(__cstrSizeInfoSzDesc, __pstSizeInfoSzDesc);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// Same sequence for szIcon, limit 32.
			int __pstSizeInfoSzIcon = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			int __pstSizePosSzIcon = destBuf.getUsedSize();
			int __nameLen_szIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon);
			if ((__nameLen_szIcon >= 32)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			iRet = destBuf.writeCString(this.szIcon, __nameLen_szIcon);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = destBuf.writeUInt8(((byte)(0)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			uint __cstrSizeInfoSzIcon = ((uint)((destBuf.getUsedSize() - __pstSizePosSzIcon)));
			iRet = destBuf.writeUInt32(__cstrSizeInfoSzIcon, __pstSizeInfoSzIcon);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// The level byte closes the record.
			iRet = destBuf.writeUInt8(this.bUnLockLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far reading
        /// got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads fields in the order pack writes them. A failure returns immediately, so fields
        /// already read keep their new values while later fields keep their old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_VIOLATE;
            }
            iRet = srcBuf.readUInt16(ref this.wID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
			// The prefix is checked three ways before any string byte is read: against the bytes
			// left in the buffer, against the array capacity (32 here), and for a minimum of 1 so
			// there is room for the terminator.
			uint __pstCSTRVarSzName = ((uint)(0));
			iRet = srcBuf.readUInt32(ref __pstCSTRVarSzName);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			if ((__pstCSTRVarSzName > srcBuf.getLeftSize())) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUF_FOR_UNPACK;
			}
			if ((__pstCSTRVarSzName > this.szName.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			if ((1 > __pstCSTRVarSzName)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_LT_CSTR_ELEM_MIN_SIZE;
			}
			iRet = srcBuf.readCString(ref this.szName, ((int)(__pstCSTRVarSzName)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// The last counted byte must be zero, and cstrlen + 1 must equal the prefix, so no
			// zero may appear earlier. For example, a prefix of 6 holding "ab", zero, "cd", zero
			// gives cstrlen 2, and 3 ≠ 6 is rejected.
			if ((0 != szName[((int)(__pstCSTRVarSzName - 1))])) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			int __pstCSTRLEN__szName = ((int)((tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1)));
			if ((__pstCSTRVarSzName != __pstCSTRLEN__szName)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			// Same prefix validation and terminator checks for szDesc, against its 128-byte array.
			uint __pstCSTRVarSzDesc = ((uint)(0));
			iRet = srcBuf.readUInt32(ref __pstCSTRVarSzDesc);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			if ((__pstCSTRVarSzDesc > srcBuf.getLeftSize())) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUF_FOR_UNPACK;
			}
			if ((__pstCSTRVarSzDesc > this.szDesc.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			if ((1 > __pstCSTRVarSzDesc)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_LT_CSTR_ELEM_MIN_SIZE;
			}
			iRet = srcBuf.readCString(ref this.szDesc, ((int)(__pstCSTRVarSzDesc)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			if ((0 != szDesc[((int)(__pstCSTRVarSzDesc - 1))])) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			int __pstCSTRLEN__szDesc = ((int)((tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc) + 1)));
			if ((__pstCSTRVarSzDesc != __pstCSTRLEN__szDesc)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			// Same checks for szIcon, against its 32-byte array.
			uint __pstCSTRVarSzIcon = ((uint)(0));
			iRet = srcBuf.readUInt32(ref __pstCSTRVarSzIcon);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			if ((__pstCSTRVarSzIcon > srcBuf.getLeftSize())) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUF_FOR_UNPACK;
			}
			if ((__pstCSTRVarSzIcon > this.szIcon.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_LT_CSTRSTRLEN;
			}
			if ((1 > __pstCSTRVarSzIcon)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_LT_CSTR_ELEM_MIN_SIZE;
			}
			iRet = srcBuf.readCString(ref this.szIcon, ((int)(__pstCSTRVarSzIcon)));
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			if ((0 != szIcon[((int)(__pstCSTRVarSzIcon - 1))])) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			int __pstCSTRLEN__szIcon = ((int)((tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1)));
			if ((__pstCSTRVarSzIcon != __pstCSTRLEN__szIcon)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_END_BY_ZERO;
			}
			// The level byte is read last, with no prefix.
			iRet = srcBuf.readUInt8(ref this.bUnLockLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Same parameter checks as unpack; usedSize is likewise set whether or not loading
        /// succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Fixed-width layout: no size prefixes and no terminator checks. Each string takes the
        /// width passed to readCString, regardless of its contents.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // disableEndian is called before any field is read, so its setting applies to every
            // read below.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_VIOLATE;
            }
			iRet = srcBuf.readUInt16(ref this.wID);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// The width comes from the constant 32, not from the data, so the next field always
			// starts a fixed distance further on.
			int __nameLen_szName = ((int)(32));
			iRet = srcBuf.readCString(ref this.szName, __nameLen_szName);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// szDesc uses its full 128-byte width.
			int __nameLen_szDesc = ((int)(128));
			iRet = srcBuf.readCString(ref this.szDesc, __nameLen_szDesc);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			// szIcon uses its full 32-byte width.
			int __nameLen_szIcon = ((int)(32));
			iRet = srcBuf.readCString(ref this.szIcon, __nameLen_szIcon);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bUnLockLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// buffer receives the visual text even when a field fails to print, so it may hold a
        /// partial rendering.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints the fields in layout order and stops at the first print error. wID is printed as
        /// decimal and bUnLockLevel as two hex digits, so a level of 10 shows as 0x0a.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", this.wID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUnLockLevel]", "0x{0:x2}", this.bUnLockLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Applies the same parameter checks as the other byte-array entry points before
        /// delegating. sizeInfo is left unchanged, because the overload never assigns it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer == null) 
                        || (buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_NO_IO_OPERATION_FOR_MACRO for every input without reading srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_IO_OPERATION_FOR_MACRO;
        }
    }
}
