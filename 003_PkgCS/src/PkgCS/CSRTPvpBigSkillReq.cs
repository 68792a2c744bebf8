/*
 * Encodes a PvP skill request made of two 16-bit unsigned indexes and three single-precision
 * coordinates. They always go in the fixed order wTowerindex, wBtnIndex, fPositonx, fPositony,
 * fPositonz, with no length prefixes or type selectors. pack, unpack and load each have a
 * byte-array overload that checks and wraps the caller's array, and a stream overload that clamps
 * cutVer and then handles the five fields, stopping at the first call that fails. load is unpack
 * preceded by disableEndian on the reader. Unlike CSRTPvpActionNtf, CSRTPvpActionReq and
 * CSRTPvpActionRes, failed argument checks return TDR_ERR_NULL_POINTER and a too-small version
 * returns TDR_ERR_UNKNOWN_VERSION.
 */
namespace PkgCS {
	public class CSRTPvpBigSkillReq : tsf4g_csharp_interface {
		/// <summary>
		/// Both versions are 1, so every cutVer clamps to 1, and the TDR_ERR_UNKNOWN_VERSION
		/// branches below cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ushort wTowerindex;
		public ushort wBtnIndex;
		/// <summary>
		/// The three coordinates are serialized one after another as x, y, z, and their field names
		/// serve as the labels in visualize output.
		/// </summary>
		public float fPositonx;
		public float fPositony;
		public float fPositonz;
		
		
		/// <summary>
		/// Every field keeps its default of zero, so a new instance packs as two zero indexes and
		/// three zero coordinates.
		/// </summary>
		public CSRTPvpBigSkillReq()
		{
		}
		
		/// <summary>
		/// There is no nested data or selector to prepare, so this always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // A null or empty array, or a size larger than the array, is reported as
            // TDR_ERR_NULL_POINTER rather than as an invalid-parameter code.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are copied back only when all five fields were written.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                //accept any state even if it's not product when you want to pack;
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 or 3 becomes 1, and cutVer 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            // The two indexes are written first, then the coordinates. A complete message is 2 + 2
            // + 4 + 4 + 4 = 16 bytes, counting each float at its 4-byte size.
            ret = destBuf.writeUInt16(wTowerindex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = destBuf.writeUInt16(wBtnIndex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = destBuf.writeFloat(fPositonx);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = destBuf.writeFloat(fPositony);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = destBuf.writeFloat(fPositonz);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Same argument check as pack: a bad array or size returns TDR_ERR_NULL_POINTER before
            // a reader is created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is assigned whatever the result, so after a failure it shows where decoding
            // stopped.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
		
        /// <summary>
        /// The fields are read back in exactly the order pack writes them, so both sides must agree
        /// on that order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            // On a short buffer, reading fails at the first field that does not fit, and fields
            // read before it have already been overwritten on this instance.
            ret = srcBuf.readUInt16(ref wTowerindex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readUInt16(ref wBtnIndex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositonx);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositony);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositonz);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Rejected arrays get TDR_ERR_NULL_POINTER here too.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            // After disabling endian handling, load reads the same five fields in the same order
            // as unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            // Each read writes straight into the instance field through ref, so a partial load
            // leaves a mix of new and old values.
            ret = srcBuf.readUInt16(ref wTowerindex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readUInt16(ref wBtnIndex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositonx);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositony);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            ret = srcBuf.readFloat(ref fPositonz);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // The text gathered so far is returned even when printing failed partway.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The integer indexes print with {0:d} and the coordinates with {0:g}, each labelled
            // with its bracketed field name at the given indent.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerindex]", "{0:d}", wTowerindex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBtnIndex]", "{0:d}", wBtnIndex);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPositonx]", "{0:g}", fPositonx);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPositony]", "{0:g}", fPositony);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPositonz]", "{0:g}", fPositonz);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            // An empty array, or a size larger than the array, is rejected with
            // TDR_ERR_NULL_POINTER before it is wrapped.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // The stream overload always answers TDR_ERR_NOT_SUPPORT_FUNC, so sizeInfo is never
            // assigned by this path.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            // 原message定义中无可变数组，调用此函数无意义直接，返回不支持。
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNC;
        }
	}
}
