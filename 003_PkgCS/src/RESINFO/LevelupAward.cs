/*
 * Holds two 32-bit fields, dwId and dwNum, and converts them to and from the TDR binary form and a
 * text dump. The byte-array overloads of pack, unpack and load check the array, build a
 * TdrWriteBuf or TdrReadBuf and call the buffer overloads. The buffer overloads clamp cutVer, then
 * handle dwId before dwNum. load differs from unpack only by disabling endian conversion on the
 * read buffer first. Success is tested throughout by comparing the error code with 0. The fields
 * and version constants are declared at the end of the class.
 */
namespace RESINFO
{
    /// <summary>
    /// The file has no using directive, so every TDR library name below is written with its full
    /// namespace.
    /// </summary>
    public class LevelupAward : tsf4g_csharp_interface
    {
        public LevelupAward()
        {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            // Starts from the enum's zero value, which every method here treats as success.
            // construct sets no field, so dwId and dwNum stay 0.
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;






            return _ret;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer) {
            // A null array, an empty array, or a size beyond its length returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER without touching buffer or usedSize.
            if (((buffer==null)
                        || (buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.pack(ref destBuf,cutVer);
            // The caller's buffer and usedSize are replaced only when the result is 0, meaning
            // both fields were written.
            if ((_ret==0)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
        uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            // cutVer 0 or anything above CURRVERSION becomes CURRVERSION; for example, 3 becomes
            // 1.
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            // Both constants are 1 and cutVer is already 1 here, so TDR_ERR_CUTVER_TOO_SMALL is
            // only reachable if the constants are changed.
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // dwId goes first and dwNum second. unpack and load read them back in this order, so
            // swapping either side breaks every stored row.
            _ret = destBuf.writeUInt32(this.dwId);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = destBuf.writeUInt32(this.dwNum);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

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
            // Set whether or not unpack succeeded, unlike pack, which updates usedSize only on
            // success.
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
        ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Fields are overwritten as they are read, so if reading dwNum fails, dwId already
            // holds the new value.
            _ret = srcBuf.readUInt32(ref this.dwId);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwNum);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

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
            // Runs before the version check, on the caller's own srcBuf, so the change applies
            // even when the method then returns an error.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            if (((cutVer==0)
                || (CURRVERSION<cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION>cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            _ret = srcBuf.readUInt32(ref this.dwId);
            if (!(_ret==0)) {
                return _ret;
            }


            _ret = srcBuf.readUInt32(ref this.dwNum);
            if (!(_ret==0)) {
                return _ret;
            }








            return _ret;
        }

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

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                    int indent,
                    char separator
)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = 0;
            // Prints dwId and then dwNum as decimal numbers at the given indent, ending at the
            // first print that returns a nonzero code.
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
            if (!(_ret==0))
            {
                return _ret;
            }
            _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", this.dwNum);
            if (!(_ret==0))
            {
                return _ret;
            }
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo) {
            // Only the length is checked before building the read buffer. The overload below
            // ignores it and returns its fixed code.
            if (((buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.getSizeInfo(srcBuf,ref sizeInfo);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        ref uint sizeInfo) {
            // Returned for every input, and sizeInfo is left as the caller passed it.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Read and written by every method, always after dwId in its paired calls and before
        /// dwNum.
        /// </summary>
        public uint dwId;
        public uint dwNum;
        public static readonly uint BASEVERSION = ((uint)(1));

        public static readonly uint CURRVERSION = ((uint)(1));
    }
}
