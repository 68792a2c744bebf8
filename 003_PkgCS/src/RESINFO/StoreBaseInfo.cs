/*
 * Holds one store record and moves it to and from bytes with the tsf4g_tdr_csharp buffers. pack
 * and unpack share a layout in which the name travels as a 4-byte length, then its bytes and a
 * terminator. load instead reads the name as a fixed 64-byte block and first calls disableEndian
 * on the reader. Byte-array overloads validate the array, wrap it and delegate to the buffer
 * overloads, which call the matching PatternEntry buffer overload for each of the three slots.
 * Reads fill the arrays made by the constructor in place, and every method stops at the first
 * non-success code.
 */
using System ;


namespace RESINFO
{
    public class StoreBaseInfo: tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every cutVer accepted by pack, unpack and load collapses to 1
        /// and all fields are always handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwStoreId;
        /// <summary>名称</summary>
        public byte[] szStoreName;
        /// <summary>解锁条件</summary>
        public ushort wUnlockLevel;
        /// <summary>
        /// A second unsigned 16-bit value stored right after wUnlockLevel in every layout and in
        /// the printed text.
        /// </summary>
        public ushort wUnlockLv;
        /// <summary>类型</summary>
        public short nActivePatternNum;
        /// <summary>
        /// Always three slots, made by the constructor; every serializer walks all three regardless
        /// of nActivePatternNum, which travels as a separate field.
        /// </summary>
        public PatternEntry[] astActivePatterns;
        /// <summary>刷新</summary>
        public short nRefreshCostType;
        /// <summary>
        /// Stored as its own field; RefreshPrices always carries six values whatever this count
        /// holds.
        /// </summary>
        public short nRefreshPriceNum;
        /// <summary>
        /// Six unsigned 32-bit prices, allocated once by the constructor and overwritten in place
        /// by unpack and load.
        /// </summary>
        public uint[] RefreshPrices;
    
        
        
        public StoreBaseInfo()
        {
            // These sizes are fixed by the format: 64 matches the limit checked in pack and the
            // block length read in load, while 3 and 6 match the loop bounds in every serializer.
            szStoreName = new byte[64];	        
            astActivePatterns = new PatternEntry[3];
            // Each slot gets its own PatternEntry, so unpack and load can fill the slots in place.
            for (int i = 0; i < 3; i++)
            {
                astActivePatterns[i] = new PatternEntry();
            }
            RefreshPrices = new uint[6];	        
        }
    
    
        /// <summary>
        /// No initialisation is done; the result is always TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; size is the span the
            // writer may use.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);
            // buffer and usedSize are assigned only on success, so after a failure usedSize keeps
            // the caller's value.
            if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or one above CURRVERSION means the current version: 0 and 9 both
            // become 1, and the same cutVer is passed down to each PatternEntry.
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Layout: dwStoreId, the length-prefixed name, wUnlockLevel, wUnlockLv,
            // nActivePatternNum, three patterns, nRefreshCostType, nRefreshPriceNum, then six
            // prices.
            error = destBuf.writeUInt32(dwStoreId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
    
            // The name length is known only after the string is written, so the current position
            // is remembered and four bytes are reserved to be filled in afterwards.
            int dwStoreName_pos = destBuf.getUsedSize();
            error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // iCount marks where the string bytes begin, just past the reserved prefix.
            int iCount = destBuf.getUsedSize();
            int tmpCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szStoreName);
            // The terminator must fit inside the 64-byte array, so a cstrlen of 64 or more is
            // refused before any string byte is written.
            if ((tmpCount >= 64))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            };
            error = destBuf.writeCString(szStoreName, tmpCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            
            // The terminator is written separately, which makes the stored length count it.
            error = destBuf.writeUInt8(0x0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // Example: a cstrlen of 3 writes 3 string bytes plus the terminator, so 4 is written
            // back into the reserved slot at dwStoreName_pos; unpack checks this count against
            // cstrlen plus 1.
            uint dwStoreName_count = (uint)(destBuf.getUsedSize() - iCount);
            error = destBuf.writeUInt32(dwStoreName_count, dwStoreName_pos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = destBuf.writeUInt16(wUnlockLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = destBuf.writeUInt16(wUnlockLv);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = destBuf.writeInt16(nActivePatternNum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // All three slots are packed with the same cutVer, four bytes each, whatever
            // nActivePatternNum says.
            for (int i1 = 0;i1 < 3; i1++)
            {
                error = astActivePatterns[i1].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                        
        
            error = destBuf.writeInt16(nRefreshCostType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = destBuf.writeInt16(nRefreshPriceNum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // All six prices are written, four bytes each, independent of nRefreshPriceNum.
            for (int i1 = 0;i1 < 6; i1++)
            {
                error = destBuf.writeUInt32(RefreshPrices[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                        
        
            return error;
    
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            // usedSize is taken from the reader even when unpack fails, unlike pack, which leaves
            // it unchanged on failure.
            usedSize = srcBuf.getUsedSize();
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            error = srcBuf.readUInt32(ref dwStoreId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // This prefix, written by pack, counts the string bytes plus the terminator.
            uint szStoreName_count = 0;
            error = srcBuf.readUInt32(ref szStoreName_count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
                
            // All length checks run before any byte is copied: the count must fit in the remaining
            // input and in the 64-byte array, and be at least 1 so there is room for a terminator.
            if ((int)szStoreName_count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szStoreName_count > szStoreName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (szStoreName_count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            error = srcBuf.readCString(ref szStoreName, (int)szStoreName_count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // The last counted byte must be the terminator; the index is count minus 1, which the
            // check for a count of at least 1 keeps in range.
            if (0 != szStoreName[szStoreName_count-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The count must equal cstrlen of the array plus 1, the same relation pack used to
            // produce it: a name with cstrlen 3 must arrive with count 4.
            int _szStoreName_count_tmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szStoreName) + 1;
            if (szStoreName_count != _szStoreName_count_tmp)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            };
            
            error = srcBuf.readUInt16(ref wUnlockLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readUInt16(ref wUnlockLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nActivePatternNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // Each slot is read with unpack, so the nested entries follow the layout pack
            // produced; fields read before a failure keep their new values.
            for (int i1 = 0; i1 < 3; i1++)
            {
                
                error = astActivePatterns[i1].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                        
        
            error = srcBuf.readInt16(ref nRefreshCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nRefreshPriceNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            for (int i1 = 0; i1 < 6; i1++)
            {
                
                error = srcBuf.readUInt32(ref RefreshPrices[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                                
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
            // usedSize reports the reader position whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
    
            return error;
        }
    
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the reader before any field; each nested
            // PatternEntry.load calls it again on the same reader.
            srcBuf.disableEndian();
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same clamp as pack and unpack: any cutVer becomes 1.
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
    
            error = srcBuf.readUInt32(ref dwStoreId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            // This layout has no length prefix: the name is read as a fixed 64-byte block matching
            // the array size, with no terminator or length checks, so it differs from the one pack
            // writes.
            int szStoreName_count = (int)(64);
            error = srcBuf.readCString(ref szStoreName, szStoreName_count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            
            
            error = srcBuf.readUInt16(ref wUnlockLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readUInt16(ref wUnlockLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nActivePatternNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            for (int i1 = 0; i1 < 3; i1++)
            {
                
                // Nested slots use load, not unpack, so they follow the same layout family as this
                // method.
                error = astActivePatterns[i1].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                        
        
            error = srcBuf.readInt16(ref nRefreshCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nRefreshPriceNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            for (int i1 = 0; i1 < 6; i1++)
            {
                
                error = srcBuf.readUInt32(ref RefreshPrices[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
                                
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            
            // The text is returned even if visualize stopped on an error, holding only what was
            // printed up to that point.
            buffer = destBuf.getVisualBuf();
        
            
            return error;
        }
        
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            int i1;
            
            // Fields are printed in the same order as they are serialized.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStoreId]", "{0:d}", dwStoreId); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            
            
            // The name is printed from the raw 64-byte array by printString.
            error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStoreName]", szStoreName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockLevel]", "{0:d}", wUnlockLevel); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockLv]", "{0:d}", wUnlockLv); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nActivePatternNum]", "{0:d}", nActivePatternNum); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            
            for (i1 = 0; i1 < 3; i1++)
            {
                // A null slot is skipped entirely, header included.
                if (null != astActivePatterns[i1])
                {
                    // Prints a header line carrying the slot index before that entry's own fields.
                    error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActivePatterns]", i1, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }

                    // A negative indent is passed through unchanged; otherwise nested fields go
                    // one level deeper, so indent 2 prints the entry's fields at 3.
                    if (0 > indent)
                    {
                        error = astActivePatterns[i1].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        error = astActivePatterns[i1].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }
            
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRefreshCostType]", "{0:d}", nRefreshCostType); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRefreshPriceNum]", "{0:d}", nRefreshPriceNum); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            
            // printArray writes the header with the count 6, then each price is appended as a
            // space and its decimal value, and separator closes the line.
            error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[RefreshPrices]", (long)(6));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            for (i1 = 0; i1 < 6; i1++)
            {
                error = destBuf.sprintf(" {0:d}", RefreshPrices[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            error = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
    
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Only the array length and size are checked before delegating, so a passing check
            // still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
