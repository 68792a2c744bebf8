/*
 * Holds one level's data record and converts it to and from bytes through the tsf4g TDR buffer
 * classes. Fields always go in one fixed order: two scalars, four nested LevelupAward records,
 * seven unsigned counters, a byte string, then a final counter. pack writes that order to a
 * TdrWriteBuf and unpack reads it back with length checks on the string. load reads a variant in
 * which the string fills a fixed 32-byte slot and the buffer's endian setting is switched off, and
 * visualize prints every field as text. Each byte-array overload checks the array, wraps it in a
 * buffer object and hands off to the buffer overload; every step stops at the first nonzero error,
 * and fields already read keep their new values.
 */
namespace RESINFO
{
    public class LevelData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the four award records and the 32-byte string array up front, because unpack
        /// and load only fill these objects in place and never allocate them.
        /// </summary>
        public LevelData()
        {
            astAward = new LevelupAward[4];
            for(int _i0=0; _i0 < 4; ++_i0)
            {
                astAward[_i0] = new LevelupAward();
            }
            szSystemUnlock = new byte[32];
        }

        /// <summary>
        /// Returns success without touching any field; the constructor has already done all the
        /// setup.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;






            return _ret;

        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
        /// success the caller's buffer is set to the writer's begin pointer and usedSize to the
        /// bytes written; on failure neither is changed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer) {
            if (((buffer==null)
                        || (buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.pack(ref destBuf,cutVer);
            if ((_ret==0)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
        uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION. Because BASEVERSION
            // and CURRVERSION are both 1, any input ends up as 1 (for example 5 becomes 1), so the
            // check below can only fail if those constants change.
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            _ret = destBuf.writeInt32(this.iLv);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwExp);
            if (!(_ret==0)) {
                return _ret;
            }




            // Exactly four awards are written, which matches the array size the constructor sets.
            // A null entry throws NullReferenceException here, while visualize skips such entries.
            for(int _i0=0; _i0 < 4; ++_i0)
            {
                _ret = this.astAward[_i0].pack(ref destBuf, cutVer);
                if (!(_ret==0))
                {
                    return _ret;
                }
            }




            _ret = destBuf.writeUInt32(this.dwAwardMoney);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwAwardDiamond);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwAwardHeart);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwTowerLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwHeroLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwHeartRecoveryLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwHearLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            // Records where the 4-byte length prefix goes and reserves room for it. The real
            // length is only known after the string is written, so it is filled in afterwards.
            int _pos0 = destBuf.getUsedSize();
            _ret = destBuf.reserve(4);
            if (!(_ret==0)) {
                return _ret;
            }
            // Marks where the string bytes start, so the length computed later counts only the
            // string and not the prefix.
            int _pos1 = destBuf.getUsedSize();
            int _bufLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSystemUnlock);
            // The text length from cstrlen must stay under 32 so that the text and its zero
            // terminator fit the 32-byte field. For example, 31 is accepted and produces 32 bytes
            // on the wire.
            if ((_bufLen0>=32)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _ret = destBuf.writeCString(this.szSystemUnlock, _bufLen0);
            if (!(_ret==0)) {
                return _ret;
            }
            // Writes the terminator explicitly, because writeCString was given only the text
            // length.
            _ret = destBuf.writeUInt8(((byte)(0)));
            if (!(_ret==0)) {
                return _ret;
            }
            // The written length includes the terminator. For "abc", 3 text bytes plus 1 zero give
            // 4, and that value overwrites the reserved slot at _pos0.
            int _uiLen0 = (destBuf.getUsedSize() - _pos1);
            _ret = destBuf.writeUInt32(((uint)(_uiLen0)), _pos0);
            if (!(_ret==0))
            {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwBoomValue);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

        /// <summary>
        /// Validates the buffer the same way pack does. Unlike pack, it sets usedSize even when
        /// unpacking fails, to the number of bytes consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer) {
            if (((buffer==null)
                        || (buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
        ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            // Uses the same version clamping as pack, so both sides agree on cutVer.
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            _ret = srcBuf.readInt32(ref this.iLv);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwExp);
            if (!(_ret==0)) {
                return _ret;
            }




            // Reads the awards in the same order pack wrote them, filling the objects the
            // constructor created.
            for(int _i0=0; _i0 < 4; ++_i0)
            {
                _ret = this.astAward[_i0].unpack(ref srcBuf,cutVer);
                if (!(_ret==0))
                {
                    return _ret;
                }
            }




            _ret = srcBuf.readUInt32(ref this.dwAwardMoney);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwAwardDiamond);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwAwardHeart);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwTowerLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHeroLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHeartRecoveryLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHearLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            // Reads the length prefix that pack back-filled; it counts the text plus its
            // terminator.
            uint _sizeInfo0 = 0;
            _ret = srcBuf.readUInt32(ref _sizeInfo0);
            if (!(_ret==0)) {
                return _ret;
            }
            // The checks run in this order: the length must fit in the bytes left, it must fit the
            // 32-byte array, and it must be at least 1 so that there is room for a terminator.
            if ((((int)(_sizeInfo0))>srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(_sizeInfo0))>szSystemUnlock.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((_sizeInfo0<1)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads only the prefixed number of bytes. Any bytes after them in the array keep
            // their previous contents.
            _ret = srcBuf.readCString(ref this.szSystemUnlock, ((int)(_sizeInfo0)));
            if (!(_ret==0)) {
                return _ret;
            }
            // The last byte read must be zero. A prefix of 3 followed by "abc" fails here.
            if ((this.szSystemUnlock[(_sizeInfo0 - 1)]!=0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen plus one must equal the prefix, which rejects a zero that appears before the
            // end. For example, prefix 4 with "ab\0\0" gives 2 + 1 = 3, which is not 4, so it
            // conflicts.
            int _bufLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSystemUnlock);
            _bufLen0 = (_bufLen0 + 1);
            if ((_sizeInfo0!=_bufLen0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            _ret = srcBuf.readUInt32(ref this.dwBoomValue);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

        /// <summary>
        /// Same wrapper as unpack: it checks the array, and usedSize is set even when loading
        /// fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer) {
            if (((buffer==null)
                        || (buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        uint cutVer) {
            // Changes the endian setting on the caller's buffer object before any field is read;
            // the setting is not restored when the method returns.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            _ret = srcBuf.readInt32(ref this.iLv);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwExp);
            if (!(_ret==0)) {
                return _ret;
            }




            // The nested awards are read with their own load, so the whole record uses the load
            // layout.
            for(int _i0=0; _i0 < 4; ++_i0)
            {
                _ret = this.astAward[_i0].load(ref srcBuf, cutVer);
                if (!(_ret==0))
                {
                    return _ret;
                }
            }




            _ret = srcBuf.readUInt32(ref this.dwAwardMoney);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwAwardDiamond);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwAwardHeart);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwTowerLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHeroLevelLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHeartRecoveryLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwHearLimit);
            if (!(_ret==0)) {
                return _ret;
            }


            // In this layout the string has no length prefix. Exactly 32 bytes are read into the
            // array, with no terminator or length checks, so this is not the layout pack writes.
            int _sizeInfo0 = 32;
            _ret = srcBuf.readCString(ref this.szSystemUnlock, ((int)(_sizeInfo0)));
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwBoomValue);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

        /// <summary>
        /// Always starts from a new TdrVisualBuf and copies its text out even on error, so the
        /// caller receives whatever was printed before the failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.visualize(ref destBuf,
                        indent,
                        separator);
            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        /// <summary>
        /// Prints the fields in the same order as the binary layout, one printVariable call per
        /// field, and stops at the first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                    int indent,
                    char separator
)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLv]", "{0:d}", this.iLv);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", this.dwExp);
            if (!(_ret==0))
            {
                return _ret;
            }
            // A null award is skipped entirely, including its header line, so the printed indices
            // can have gaps.
            for(int _i0=0; _i0 < 4; ++_i0)
            {
                if (null == this.astAward[_i0])
                {
                    continue;
                }
                // Prints the "[astAward]" header with the element index before the element's own
                // fields.
                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", _i0, true);
                if (!(_ret==0))
                {
                    return _ret;
                }
                // A negative indent is passed through unchanged. Otherwise each award is printed
                // one level deeper: indent 0 becomes 1 and indent 2 becomes 3, while -1 stays -1.
                if ((0 > indent))
                {
                    _ret = this.astAward[_i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = this.astAward[_i0].visualize(ref destBuf, (indent + 1), separator);
                }
                if (!(_ret==0))
                {
                    return _ret;
                }
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardMoney]", "{0:d}", this.dwAwardMoney);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardDiamond]", "{0:d}", this.dwAwardDiamond);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardHeart]", "{0:d}", this.dwAwardHeart);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerLevelLimit]", "{0:d}", this.dwTowerLevelLimit);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret =
                        tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroLevelLimit]", "{0:d}", this.dwHeroLevelLimit);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeartRecoveryLimit]", "{0:d}", this.dwHeartRecoveryLimit);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHearLimit]", "{0:d}", this.dwHearLimit);
            if (!(_ret==0))
            {
                return _ret;
            }
            // Passes the whole 32-byte array to printString, not a trimmed copy.
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSystemUnlock]", this.szSystemUnlock);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBoomValue]", "{0:d}", this.dwBoomValue);
            if (!(_ret==0))
            {
                return _ret;
            }
            return _ret;
        }

        /// <summary>
        /// Has no null check, so a null buffer throws NullReferenceException on GetLength. The
        /// other invalid cases return TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo) {
            if (((buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.getSizeInfo(srcBuf,ref sizeInfo);
            return _ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
        /// buffer holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public int iLv;
        public uint dwExp;
        /// <summary>
        /// Every loop indexes entries 0 to 3 without checking Length, so replacing this array with
        /// a shorter one throws IndexOutOfRangeException.
        /// </summary>
        public LevelupAward[] astAward;
        public uint dwAwardMoney;
        public uint dwAwardDiamond;
        public uint dwAwardHeart;
        public uint dwTowerLevelLimit;
        public uint dwHeroLevelLimit;
        public uint dwHeartRecoveryLimit;
        public uint dwHearLimit;
        /// <summary>
        /// Fixed at 32 bytes by the constructor; unpack's size check compares against this array's
        /// actual length.
        /// </summary>
        public byte[] szSystemUnlock;
        public uint dwBoomValue;
        /// <summary>
        /// The oldest version accepted; any cutVer below this returns TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));

        /// <summary>
        /// Used whenever the caller passes 0 or a higher cutVer. It equals BASEVERSION, so only
        /// version 1 exists.
        /// </summary>
        public static readonly uint CURRVERSION = ((uint)(1));
    }

}
