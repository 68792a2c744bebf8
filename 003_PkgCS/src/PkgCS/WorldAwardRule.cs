/*
 * Encodes a fixed-size record of two unsigned 32-bit values, one byte and a third unsigned 32-bit
 * value into TDR buffers, and reads it back. The byte-array overloads validate the array, wrap it
 * and call the buffer overloads. Those clamp the cut version and then process dwStartRank,
 * dwEndRank, bRankType and dwAwardDiamond in that order, 13 bytes in all. unpack and load decode
 * the same order into the public fields; load first calls disableEndian on the read buffer.
 * visualize prints each field as a labelled line.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
    /// <summary>
    /// There are no nested members, so every encoded record is the same size. No field is
    /// validated: any values are written as they stand, including a dwStartRank larger than
    /// dwEndRank.
    /// </summary>
    public class WorldAwardRule:tsf4g_csharp_interface {

        public uint dwStartRank;
        public uint dwEndRank;
        public byte bRankType;
        public uint dwAwardDiamond;
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;

        public WorldAwardRule() {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // A null, empty or too-short array returns TDR_ERR_INVALID_BUF_LEN here.
            // VIPShopDiamondData returns TDR_ERR_INVALID_BUFFER_PARAMETER for the same cases, so a
            // caller handling both types has to check each code.
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref destBuf,cutVer);
            // On failure this returns before touching buffer or usedSize, so the caller's values
            // stay as they were.
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return terr;
            }
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Zero or an over-large cutVer becomes CURRVERSION. For example, cutVer 7 becomes 1,
            // and cutVer 1 is kept.
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            // A cut version below BASEVERSION yields TDR_ERR_VERSION_NOT_MATCH here. With both
            // constants at 1 and the clamp above, this branch is never reached.
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            error = destBuf.writeUInt32(dwStartRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = destBuf.writeUInt32(dwEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            // The single byte sits between two 32-bit fields with nothing written in between.
            // dwAwardDiamond therefore starts at byte offset 9 of the record.
            error = destBuf.writeUInt8(bRankType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = destBuf.writeUInt32(dwAwardDiamond);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
            // usedSize is set even when unpack returns an error, unlike pack, which leaves it
            // unchanged on failure.
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            // Reads go straight into the fields. A failure on, say, bRankType leaves dwStartRank
            // and dwEndRank holding new values and dwAwardDiamond holding its old one.
            error = srcBuf.readUInt32(ref dwStartRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt32(ref dwEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt8(ref bRankType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt32(ref dwAwardDiamond);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer) {
            // Endian handling is switched off on srcBuf before reading. Otherwise the read order
            // and error handling are the same as in unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            error = srcBuf.readUInt32(ref dwStartRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt32(ref dwEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt8(ref bRankType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            error = srcBuf.readUInt32(ref dwAwardDiamond);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            // A fresh visual buffer means the returned string contains only this record's lines.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType terr = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[dwStartRank]","{0:d}",dwStartRank);
            if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[dwEndRank]","{0:d}",dwEndRank);
            if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            // The byte field is printed as two hex digits with a 0x prefix, so 5 appears as 0x05.
            // The 32-bit fields are printed in decimal.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[bRankType]","0x{0:x2}",bRankType);
            if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[dwAwardDiamond]","{0:d}",dwAwardDiamond);
            if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            // Unlike pack, unpack and load, this check does not test buffer for null before
            // calling GetLength.
            if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_NOT_SUPPORT_VSTRING and leaves sizeInfo untouched, whatever
            // srcBuf contains.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VSTRING;
        }
    }
}
