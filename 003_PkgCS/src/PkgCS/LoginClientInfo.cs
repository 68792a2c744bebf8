/*
 * Holds a flat record of integers, a float, a 16-bit value, thirteen fixed-capacity byte strings
 * and one 48-byte block, and converts it between fields and bytes through the TDR buffer classes.
 * construct fills defaults; pack writes each string as a 4-byte length prefix, its bytes and a
 * zero terminator, and unpack reads that form back, checking every length; load instead reads each
 * string as a fixed 64-byte block. Every path walks the fields in one shared order, and a cutVer
 * number decides whether the three newest fields take part. visualize renders every field as text,
 * and getSizeInfo returns an error for any input.
 */
using System;
using System.Text;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Implements the TDR interface, so callers drive it only through construct, pack, unpack,
    /// load, visualize and getSizeInfo, each returning a TdrError.ErrorType instead of throwing.
    /// The public fields are read and written directly by those methods. Their declaration order
    /// matches the order in which pack, unpack, load and visualize handle them, so a field added
    /// here must be added at the same position in every one of those methods.
    /// </summary>
    public class LoginClientInfo :tsf4g_csharp_interface 
    {
        public int iPlatID;
        /// <summary>
        /// Each sz string field except szClientMd5 is a 64-byte array used as a zero-terminated
        /// byte string. pack rejects any content of 64 or more bytes before the first zero, so at
        /// most 63 content bytes plus the terminator fit. unpack accepts a prefix of at most 64,
        /// which is the same limit counted with the terminator.
        /// </summary>
        public byte[] szClientVersion;
        public byte[] szSystemSoftware;
        public byte[] szSystemHardware;
        public byte[] szTelecomOper;
        public byte[] szNetwork;
        /// <summary>
        /// iScreenWidth, iScreenHight and iChannel are plain 32-bit values with no range checks
        /// anywhere in this class; pack writes them and unpack and load read them as raw Int32
        /// values.
        /// </summary>
        public int iScreenWidth;
        public int iScreenHight;
        /// <summary>
        /// Handled only by writeFloat, readFloat and the {0:g} format in visualize; construct sets
        /// it to 0 and no method checks its range.
        /// </summary>
        public float fDensity;
        public int iChannel;
        public byte[] szUUID;
        public byte[] szCpuHardware;
        public int iMemory;
        public byte[] szGLRender;
        public byte[] szGLVersion;
        public byte[] szDeviceId;
        public byte[] szPF;
        /// <summary>
        /// The last field written on every version; everything after it in pack, unpack and load
        /// depends on cutVer.
        /// </summary>
        public ushort wResCfgVersion;
        /// <summary>
        /// A 48-byte raw block with no terminator or length prefix. pack, unpack and load copy
        /// exactly 48 bytes whatever they contain, and the array must keep its 48-byte length
        /// because each of those loops indexes up to 47.
        /// </summary>
        public byte[] szClientMd5;
        /// <summary>
        /// A single byte that is on the wire only when cutVer is at least 45; when a reader's
        /// cutVer is lower, unpack and load set it to 0 instead of reading it.
        /// </summary>
        public byte bNoUser;
        /// <summary>
        /// Present on the wire only when cutVer is at least 80, the current version. When a
        /// reader's cutVer is lower, unpack and load fill it with the same default text that
        /// construct uses.
        /// </summary>
        public byte[] szClientVersion4Show;

        /// <summary>
        /// Allocates every array at its fixed capacity. New arrays are all zero, so each string
        /// reads as empty until construct, unpack or load fills it, and numeric fields start at 0.
        /// Packing straight after this constructor gives each string a length prefix of 1 followed
        /// by one zero byte.
        /// </summary>
        public LoginClientInfo()
        {
        
            this.szClientVersion = new byte[64];
            this.szSystemSoftware = new byte[64];
            this.szSystemHardware = new byte[64];
            this.szTelecomOper = new byte[64];
            this.szNetwork = new byte[64];
            this.szUUID = new byte[64];
            this.szCpuHardware = new byte[64];
            this.szGLRender = new byte[64];
            this.szGLVersion = new byte[64];
            this.szDeviceId = new byte[64];
            this.szPF = new byte[64];
            // The 48 here must agree with the literal 48 in the pack, unpack, load and visualize
            // loops; a shorter array would make those loops index past its end.
            this.szClientMd5 = new byte[48];
            this.szClientVersion4Show = new byte[64];
        
        }
    
        /// <summary>
        /// Resets the record to defaults: numeric fields become 0 and each string gets the four
        /// ASCII letters of the literal below. The method works on the existing arrays, so it
        /// assumes the constructor has run. szClientMd5 is left as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // Stays TDR_NO_ERROR unless a copy does not fit, in which case the method returns at
            // once and later fields keep their previous values.
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            ///
            ///The clent platform ID, such as
            /// 1/iPhone-ios
            ///2/Android-google play
            ///3/Android -official site
            ///4/Android -other channels
            ///5/Mac
            ///
            
            this.iPlatID = 0;
            
            
            /**
              * The version number of the client. NULL if no data.
              *
              **/
            string tmp_szClientVersion;
            // The default placed in each string field is this four-letter ASCII text, not a null
            // reference; after construct, pack writes it as a 5-byte string including its
            // terminator.
            tmp_szClientVersion = "NULL";
            byte[] tmp_szClientVersion_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szClientVersion);
            // Leaves one byte of the array free for the terminator. With 4 letters and a 64-byte
            // array the test is 4 > 63, which is false, so with the current sizes this error
            // return cannot be reached.
            if (tmp_szClientVersion_bytes.GetLength(0) > (this.szClientVersion.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            // Copies only the four letters and writes no terminator. The byte after them comes
            // from the array's existing contents, which is zero for an array fresh from the
            // constructor.
            for (int i = 0; i < tmp_szClientVersion_bytes.GetLength(0); i++)
            {
                this.szClientVersion[i] = tmp_szClientVersion_bytes[i];
            }
            
            
            /**
              * operating system.  NULL if no data.
              *
              **/
            string tmp_szSystemSoftware;
            tmp_szSystemSoftware = "NULL";
            byte[] tmp_szSystemSoftware_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szSystemSoftware);
            if (tmp_szSystemSoftware_bytes.GetLength(0) > (this.szSystemSoftware.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szSystemSoftware_bytes.GetLength(0); i++)
            {
                this.szSystemSoftware[i] = tmp_szSystemSoftware_bytes[i];
            }
            
            
            /**
              * The mobile device's model, brand, and face. NULL if no data.
              *
              **/
            string tmp_szSystemHardware;
            tmp_szSystemHardware = "NULL";
            byte[] tmp_szSystemHardware_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szSystemHardware);
            if (tmp_szSystemHardware_bytes.GetLength(0) > (this.szSystemHardware.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szSystemHardware_bytes.GetLength(0); i++)
            {
                this.szSystemHardware[i] = tmp_szSystemHardware_bytes[i];
            }
            
            
            /**
              * Device operator : China Mobile, Unicom, Telecom
              *
              **/
            string tmp_szTelecomOper;
            tmp_szTelecomOper = "NULL";
            byte[] tmp_szTelecomOper_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szTelecomOper);
            if (tmp_szTelecomOper_bytes.GetLength(0) > (this.szTelecomOper.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szTelecomOper_bytes.GetLength(0); i++)
            {
                this.szTelecomOper[i] = tmp_szTelecomOper_bytes[i];
            }
            
            
            /**
              * network mode e.g. WIFI，GPRS
              *
              **/
            string tmp_szNetwork;
            tmp_szNetwork = "NULL";
            byte[] tmp_szNetwork_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szNetwork);
            if (tmp_szNetwork_bytes.GetLength(0) > (this.szNetwork.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szNetwork_bytes.GetLength(0); i++)
            {
                this.szNetwork[i] = tmp_szNetwork_bytes[i];
            }
            
            
            ///
            ///display aspect
            ///
            
            this.iScreenWidth = 0;
            // Screen size, density and channel are zeroed together; fDensity receives the integer
            // literal 0 converted to 0.0f.
            this.iScreenHight = 0;
            this.fDensity = 0;
            this.iChannel = 0;
            
            
            string tmp_szUUID;
            tmp_szUUID = "NULL";
            byte[] tmp_szUUID_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szUUID);
            if (tmp_szUUID_bytes.GetLength(0) > (this.szUUID.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szUUID_bytes.GetLength(0); i++)
            {
                this.szUUID[i] = tmp_szUUID_bytes[i];
            }
            
            
            string tmp_szCpuHardware;
            tmp_szCpuHardware = "NULL";
            byte[] tmp_szCpuHardware_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szCpuHardware);
            if (tmp_szCpuHardware_bytes.GetLength(0) > (this.szCpuHardware.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szCpuHardware_bytes.GetLength(0); i++)
            {
                this.szCpuHardware[i] = tmp_szCpuHardware_bytes[i];
            }
            
            
            // Zeroed here because it sits between two string fields; construct follows the same
            // field order as pack.
            this.iMemory = 0;
            
            
            string tmp_szGLRender;
            tmp_szGLRender = "NULL";
            byte[] tmp_szGLRender_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szGLRender);
            if (tmp_szGLRender_bytes.GetLength(0) > (this.szGLRender.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szGLRender_bytes.GetLength(0); i++)
            {
                this.szGLRender[i] = tmp_szGLRender_bytes[i];
            }
            
            
            string tmp_szGLVersion;
            tmp_szGLVersion = "NULL";
            byte[] tmp_szGLVersion_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szGLVersion);
            if (tmp_szGLVersion_bytes.GetLength(0) > (this.szGLVersion.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szGLVersion_bytes.GetLength(0); i++)
            {
                this.szGLVersion[i] = tmp_szGLVersion_bytes[i];
            }
            
            
            string tmp_szDeviceId;
            tmp_szDeviceId = "NULL";
            byte[] tmp_szDeviceId_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szDeviceId);
            if (tmp_szDeviceId_bytes.GetLength(0) > (this.szDeviceId.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szDeviceId_bytes.GetLength(0); i++)
            {
                this.szDeviceId[i] = tmp_szDeviceId_bytes[i];
            }
            
            
            string tmp_szPF;
            tmp_szPF = "NULL";
            byte[] tmp_szPF_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szPF);
            if (tmp_szPF_bytes.GetLength(0) > (this.szPF.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szPF_bytes.GetLength(0); i++)
            {
                this.szPF[i] = tmp_szPF_bytes[i];
            }
            
            
            
            // Neither this nor the bNoUser reset below depends on cutVer, since construct takes no
            // version argument.
            this.wResCfgVersion = 0;
            
            
            this.bNoUser = 0;
            
            
            // Gets the same default as the other strings even though only cutVer 80 and above
            // writes it to the wire.
            string tmp_szClientVersion4Show;
            tmp_szClientVersion4Show = "NULL";
            byte[] tmp_szClientVersion4Show_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szClientVersion4Show);
            if (tmp_szClientVersion4Show_bytes.GetLength(0) > (this.szClientVersion4Show.GetLength(0) - 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            for (int i = 0; i < tmp_szClientVersion4Show_bytes.GetLength(0); i++)
            {
                this.szClientVersion4Show[i] = tmp_szClientVersion4Show_bytes[i];
            }
            
            // Reached only when every copy fit, so the result is always TDR_NO_ERROR here.
            return _error;
        }
        
        /// <summary>
        /// Byte-array entry point for packing: it wraps the caller's array in a TdrWriteBuf limited
        /// to size bytes, delegates to the buffer-based overload, and on success reports how many
        /// bytes were written. size must not exceed the array length, and usedSize is written only
        /// on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,
                                       int size,
                                       ref int usedSize,
                                       uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is made; for example a 100-byte array with size 200 returns
            // TDR_ERR_INVALID_PARAMETER.
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            // Every write in the inner pack goes through this buffer, which is bounded by size
            // rather than by the whole array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                // The caller's reference is replaced with the buffer's begin pointer and usedSize
                // is set only on success. After a failure usedSize keeps whatever the caller
                // passed in, and the array may hold a partly written record.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;        
        }
        
        /// <summary>
        /// Writes the fields in declaration order into destBuf. Each string becomes a 4-byte length
        /// prefix, its content bytes and a zero terminator, and numeric fields are written at their
        /// fixed widths with no tags. The order and the cutVer tests must match unpack exactly,
        /// because the reader has no field markers to realign on. The first failing write stops the
        /// method and returns that error, leaving destBuf partly written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalises the version. 0 means current, and anything above 80 is clamped down. For
            // example cutVer 0 and cutVer 500 both become 80, while 45 stays 45 and so leaves out
            // szClientVersion4Show.
            if (0 == cutVer || cutVer > LoginClientInfo.CURRVERSION)
            {
                cutVer = LoginClientInfo.CURRVERSION;
            }
            // With the current constants a zero cutVer has already become 80, so this test only
            // rejects values once BASEVERSION is raised above 1.
            if (cutVer < LoginClientInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            
            ///
            ///The clent platform ID, such as
            /// 1/iPhone-ios
            ///2/Android-google play
            ///3/Android -official site
            ///4/Android -other channels
            ///5/Mac
            ///
            _error = destBuf.writeInt32(this.iPlatID);
            // Every write below follows the same rule: any result other than TDR_NO_ERROR is
            // returned at once, so the record is either fully written or the error names the first
            // field that failed.
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Remembers where the 4-byte length prefix goes before reserving it, because the
            // length is only known after the string and its terminator are written. Worked
            // through: with iPlatID taking 4 bytes, the prefix offset is 4; after reserve the
            // string starts at 8; writing "NULL" and a zero ends at 13, so 13 - 8 = 5 is written
            // back at offset 4.
            int RefOffsetszClientVersion = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // The string's start position is taken after the reservation, so the stored length
            // counts only the string bytes and terminator, never the prefix itself.
            int iBeginPosszClientVersion = destBuf.getUsedSize();
            
            // Counts the content bytes before the terminator; bytes after the first zero in the
            // 64-byte array are never written.
            int stringLenszClientVersion = TdrTypeUtil.cstrlen(this.szClientVersion);
            // A length of 64 would leave no room for the terminator inside the field's 64-byte
            // capacity, so 63 is the longest content accepted. This check runs after the prefix
            // was reserved, so a failure here leaves 4 reserved bytes in destBuf.
            if (64 <= stringLenszClientVersion)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            /**
              * The version number of the client. NULL if no data.
              *
              **/
            _error = destBuf.writeCString(this.szClientVersion, stringLenszClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The terminator is written explicitly and is counted in the length prefix, which is
            // why unpack requires the prefix to equal the content length plus one.
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Both positions are byte counts in the same buffer, so the difference is content plus
            // terminator: an empty string gives 1 and a 63-byte string gives 64.
            uint refLenszClientVersion = (uint)(destBuf.getUsedSize() - iBeginPosszClientVersion);
            
            // Back-patches the reserved slot at the remembered offset rather than appending, so
            // the write position stays after the terminator.
            _error = destBuf.writeUInt32(refLenszClientVersion, RefOffsetszClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The same reserve, measure, write, terminate and back-patch sequence repeats for each
            // string field below; only the field and its remembered offsets change.
            int RefOffsetszSystemSoftware = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszSystemSoftware = destBuf.getUsedSize();
            
            int stringLenszSystemSoftware = TdrTypeUtil.cstrlen(this.szSystemSoftware);
            if (64 <= stringLenszSystemSoftware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            /**
              * operating system.  NULL if no data.
              *
              **/
            _error = destBuf.writeCString(this.szSystemSoftware, stringLenszSystemSoftware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszSystemSoftware = (uint)(destBuf.getUsedSize() - iBeginPosszSystemSoftware);
            
            _error = destBuf.writeUInt32(refLenszSystemSoftware, RefOffsetszSystemSoftware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszSystemHardware = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszSystemHardware = destBuf.getUsedSize();
            
            int stringLenszSystemHardware = TdrTypeUtil.cstrlen(this.szSystemHardware);
            if (64 <= stringLenszSystemHardware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            /**
              * The mobile device's model, brand, and face. NULL if no data.
              *
              **/
            _error = destBuf.writeCString(this.szSystemHardware, stringLenszSystemHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszSystemHardware = (uint)(destBuf.getUsedSize() - iBeginPosszSystemHardware);
            
            _error = destBuf.writeUInt32(refLenszSystemHardware, RefOffsetszSystemHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszTelecomOper = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszTelecomOper = destBuf.getUsedSize();
            
            int stringLenszTelecomOper = TdrTypeUtil.cstrlen(this.szTelecomOper);
            if (64 <= stringLenszTelecomOper)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            /**
              * Device operator : China Mobile, Unicom, Telecom
              *
              **/
            _error = destBuf.writeCString(this.szTelecomOper, stringLenszTelecomOper);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszTelecomOper = (uint)(destBuf.getUsedSize() - iBeginPosszTelecomOper);
            
            _error = destBuf.writeUInt32(refLenszTelecomOper, RefOffsetszTelecomOper);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszNetwork = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszNetwork = destBuf.getUsedSize();
            
            int stringLenszNetwork = TdrTypeUtil.cstrlen(this.szNetwork);
            if (64 <= stringLenszNetwork)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            /**
              * network mode e.g. WIFI，GPRS
              *
              **/
            _error = destBuf.writeCString(this.szNetwork, stringLenszNetwork);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszNetwork = (uint)(destBuf.getUsedSize() - iBeginPosszNetwork);
            
            _error = destBuf.writeUInt32(refLenszNetwork, RefOffsetszNetwork);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            ///
            ///display aspect
            ///
            _error = destBuf.writeInt32(this.iScreenWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Fixed-width fields such as this one take no prefix, so their position on the wire
            // depends only on the sizes of the fields before them.
            _error = destBuf.writeInt32(this.iScreenHight);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The float is written through the buffer's own float writer; unpack and load read it
            // back with readFloat at the same position.
            _error = destBuf.writeFloat(this.fDensity);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            ///
            ///publish channel
            ///
            _error = destBuf.writeInt32(this.iChannel);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // szUUID is written here, after iChannel and before szCpuHardware, and unpack reads it
            // at the same point.
            int RefOffsetszUUID = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszUUID = destBuf.getUsedSize();
            
            int stringLenszUUID = TdrTypeUtil.cstrlen(this.szUUID);
            if (64 <= stringLenszUUID)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szUUID, stringLenszUUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszUUID = (uint)(destBuf.getUsedSize() - iBeginPosszUUID);
            
            _error = destBuf.writeUInt32(refLenszUUID, RefOffsetszUUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszCpuHardware = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszCpuHardware = destBuf.getUsedSize();
            
            int stringLenszCpuHardware = TdrTypeUtil.cstrlen(this.szCpuHardware);
            if (64 <= stringLenszCpuHardware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szCpuHardware, stringLenszCpuHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszCpuHardware = (uint)(destBuf.getUsedSize() - iBeginPosszCpuHardware);
            
            _error = destBuf.writeUInt32(refLenszCpuHardware, RefOffsetszCpuHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // iMemory sits between two strings on the wire, so moving it would shift every later
            // field for existing readers.
            _error = destBuf.writeInt32(this.iMemory);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszGLRender = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszGLRender = destBuf.getUsedSize();
            
            int stringLenszGLRender = TdrTypeUtil.cstrlen(this.szGLRender);
            if (64 <= stringLenszGLRender)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szGLRender, stringLenszGLRender);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszGLRender = (uint)(destBuf.getUsedSize() - iBeginPosszGLRender);
            
            _error = destBuf.writeUInt32(refLenszGLRender, RefOffsetszGLRender);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszGLVersion = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszGLVersion = destBuf.getUsedSize();
            
            int stringLenszGLVersion = TdrTypeUtil.cstrlen(this.szGLVersion);
            if (64 <= stringLenszGLVersion)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szGLVersion, stringLenszGLVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszGLVersion = (uint)(destBuf.getUsedSize() - iBeginPosszGLVersion);
            
            _error = destBuf.writeUInt32(refLenszGLVersion, RefOffsetszGLVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszDeviceId = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszDeviceId = destBuf.getUsedSize();
            
            int stringLenszDeviceId = TdrTypeUtil.cstrlen(this.szDeviceId);
            if (64 <= stringLenszDeviceId)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szDeviceId, stringLenszDeviceId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszDeviceId = (uint)(destBuf.getUsedSize() - iBeginPosszDeviceId);
            
            _error = destBuf.writeUInt32(refLenszDeviceId, RefOffsetszDeviceId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int RefOffsetszPF = destBuf.getUsedSize();
            _error = destBuf.reserve(sizeof(uint));            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            int iBeginPosszPF = destBuf.getUsedSize();
            
            int stringLenszPF = TdrTypeUtil.cstrlen(this.szPF);
            if (64 <= stringLenszPF)
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            
            _error = destBuf.writeCString(this.szPF, stringLenszPF);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);//'\0';
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            uint refLenszPF = (uint)(destBuf.getUsedSize() - iBeginPosszPF);
            
            _error = destBuf.writeUInt32(refLenszPF, RefOffsetszPF);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The last field written for every cutVer. With construct's defaults and 4-byte ints
            // and floats, the record up to here is 12 strings of 9 bytes plus 26 numeric bytes,
            // 134 bytes in all.
            _error = destBuf.writeUInt16(this.wResCfgVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            
            // Added when cutVer is at least 44. Examples: cutVer 44 writes this block only; 45
            // also writes bNoUser; 80 writes all three optional fields. At 80 with construct's
            // defaults the total reaches 134 + 48 + 1 + 9 = 192 bytes.
            if (LoginClientInfo.VERSION_szClientMd5 <= cutVer)
            {
                // Writes all 48 bytes one at a time, zeros included, with no length and no
                // terminator, so this block is always exactly 48 bytes when present.
                for (int i = 0; i < (48); i++)
                {
                    //md5 of all resource files
                    _error = destBuf.writeUInt8(this.szClientMd5[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                    {
                        return _error;
                    }
                }
            }
            
            // One byte, present only from cutVer 45 upwards.
            if (LoginClientInfo.VERSION_bNoUser <= cutVer)
            {
                _error = destBuf.writeUInt8(this.bNoUser);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            
            // Only a cutVer of exactly 80 reaches this branch, since larger values were clamped to
            // 80 above.
            if (LoginClientInfo.VERSION_szClientVersion4Show <= cutVer)
            {
                // Uses the same length-prefix sequence as the earlier strings, scoped inside the
                // version test.
                int RefOffsetszClientVersion4Show = destBuf.getUsedSize();
                _error = destBuf.reserve(sizeof(uint));                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
                int iBeginPosszClientVersion4Show = destBuf.getUsedSize();
                
                int stringLenszClientVersion4Show = TdrTypeUtil.cstrlen(this.szClientVersion4Show);
                if (64 <= stringLenszClientVersion4Show)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
                }
                
                _error = destBuf.writeCString(this.szClientVersion4Show, stringLenszClientVersion4Show);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
                
                _error = destBuf.writeUInt8((byte)0);//'\0';
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
                
                uint refLenszClientVersion4Show = (uint)(destBuf.getUsedSize() - iBeginPosszClientVersion4Show);
                
                _error = destBuf.writeUInt32(refLenszClientVersion4Show, RefOffsetszClientVersion4Show);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            
            // Reached with TDR_NO_ERROR only, because every failure returned earlier.
            return _error;
        }

        /// <summary>
        /// Byte-array entry point for unpacking: it wraps size bytes of the array in a TdrReadBuf,
        /// runs the buffer-based overload with the same cutVer rules, and reports how far reading
        /// got. The cutVer must match the one used to pack, or the optional tail is misread.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,
                                       int size, 
                                       ref int usedSize,
                                       uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _error = this.unpack(ref srcBuf, cutVer);
            
            // usedSize is set whether or not unpacking succeeded, so after an error it tells how
            // many bytes were consumed before the failing field.
            usedSize = srcBuf.getUsedSize();
            
            return _error;
        } 
           
        /// <summary>
        /// Reads the fields in the same order pack wrote them, overwriting this object's fields and
        /// arrays in place. For each string it reads the prefix, validates it against the remaining
        /// input and the array capacity, reads that many bytes, then checks the terminator and that
        /// no earlier zero cuts the string short. Fields read before a failure keep their new
        /// values, later ones keep their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {    
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as pack. If the data was packed at 80 and is read with 45, the reader
            // stops before szClientVersion4Show and leaves its bytes unread.
            if (0 == cutVer || cutVer > LoginClientInfo.CURRVERSION)
            {
                cutVer = LoginClientInfo.CURRVERSION;
            }
            if (cutVer < LoginClientInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            
            ///
            ///The clent platform ID, such as
            /// 1/iPhone-ios
            ///2/Android-google play
            ///3/Android -official site
            ///4/Android -other channels
            ///5/Mac
            ///
            _error = srcBuf.readInt32(ref this.iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            //Read reference meta data for szClientVersion
            UInt32 refLenszClientVersion = 0;
            
            // Reads the 4-byte prefix that pack back-patched; the checks below must all pass
            // before any string bytes are copied.
            _error =srcBuf.readUInt32(ref refLenszClientVersion);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszClientVersion > (uint)srcBuf.getLeftSize())
            {
                // A prefix larger than the unread input, such as 50 with only 20 bytes left, is
                // reported here before any copy is tried.
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszClientVersion > szClientVersion.GetLength(0))
            {
                // A prefix above 64 cannot fit the field's array even though enough input remains.
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszClientVersion)
            {
                // A prefix of 0 cannot hold even the terminator; this also keeps the refLen - 1
                // index below from underflowing.
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szClientVersion
            /**
              * The version number of the client. NULL if no data.
              *
              **/
            _error = srcBuf.readCString(ref this.szClientVersion, (int)refLenszClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szClientVersion[refLenszClientVersion - 1])
            {
                // The last copied byte must be the terminator. With prefix 5, "NULL" followed by a
                // zero passes, while five letters with no zero are rejected here.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            // Catches an embedded zero. For the 5 bytes N, U, zero, L, zero the counted length is
            // 2, so 2 + 1 = 3 differs from the prefix 5 and the string is rejected. Stale bytes
            // past the terminator in the array do not affect this count.
            int realLenszClientVersion =  TdrTypeUtil.cstrlen(this.szClientVersion)+1;
            if ((refLenszClientVersion) != (realLenszClientVersion))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szSystemSoftware
            UInt32 refLenszSystemSoftware = 0;
            
            // The same prefix, bounds, terminator and consistency checks repeat for every string
            // field below.
            _error =srcBuf.readUInt32(ref refLenszSystemSoftware);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszSystemSoftware > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszSystemSoftware > szSystemSoftware.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszSystemSoftware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szSystemSoftware
            /**
              * operating system.  NULL if no data.
              *
              **/
            _error = srcBuf.readCString(ref this.szSystemSoftware, (int)refLenszSystemSoftware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szSystemSoftware[refLenszSystemSoftware - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszSystemSoftware =  TdrTypeUtil.cstrlen(this.szSystemSoftware)+1;
            if ((refLenszSystemSoftware) != (realLenszSystemSoftware))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szSystemHardware
            UInt32 refLenszSystemHardware = 0;
            
            _error =srcBuf.readUInt32(ref refLenszSystemHardware);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszSystemHardware > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszSystemHardware > szSystemHardware.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszSystemHardware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szSystemHardware
            /**
              * The mobile device's model, brand, and face. NULL if no data.
              *
              **/
            _error = srcBuf.readCString(ref this.szSystemHardware, (int)refLenszSystemHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szSystemHardware[refLenszSystemHardware - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszSystemHardware =  TdrTypeUtil.cstrlen(this.szSystemHardware)+1;
            if ((refLenszSystemHardware) != (realLenszSystemHardware))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szTelecomOper
            UInt32 refLenszTelecomOper = 0;
            
            _error =srcBuf.readUInt32(ref refLenszTelecomOper);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszTelecomOper > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszTelecomOper > szTelecomOper.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszTelecomOper)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szTelecomOper
            /**
              * Device operator : China Mobile, Unicom, Telecom
              *
              **/
            _error = srcBuf.readCString(ref this.szTelecomOper, (int)refLenszTelecomOper);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szTelecomOper[refLenszTelecomOper - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszTelecomOper =  TdrTypeUtil.cstrlen(this.szTelecomOper)+1;
            if ((refLenszTelecomOper) != (realLenszTelecomOper))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szNetwork
            UInt32 refLenszNetwork = 0;
            
            _error =srcBuf.readUInt32(ref refLenszNetwork);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszNetwork > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszNetwork > szNetwork.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszNetwork)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szNetwork
            /**
              * network mode e.g. WIFI，GPRS
              *
              **/
            _error = srcBuf.readCString(ref this.szNetwork, (int)refLenszNetwork);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szNetwork[refLenszNetwork - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszNetwork =  TdrTypeUtil.cstrlen(this.szNetwork)+1;
            if ((refLenszNetwork) != (realLenszNetwork))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            ///
            ///display aspect
            ///
            _error = srcBuf.readInt32(ref this.iScreenWidth);
            // Fixed-width reads need no validation here; the buffer's read call is left to report
            // running out of input.
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref this.iScreenHight);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readFloat(ref this.fDensity);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            ///
            ///publish channel
            ///
            _error = srcBuf.readInt32(ref this.iChannel);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            //Read reference meta data for szUUID
            UInt32 refLenszUUID = 0;
            
            _error =srcBuf.readUInt32(ref refLenszUUID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszUUID > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszUUID > szUUID.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszUUID)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szUUID
            _error = srcBuf.readCString(ref this.szUUID, (int)refLenszUUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szUUID[refLenszUUID - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszUUID =  TdrTypeUtil.cstrlen(this.szUUID)+1;
            if ((refLenszUUID) != (realLenszUUID))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szCpuHardware
            UInt32 refLenszCpuHardware = 0;
            
            _error =srcBuf.readUInt32(ref refLenszCpuHardware);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszCpuHardware > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszCpuHardware > szCpuHardware.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszCpuHardware)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szCpuHardware
            _error = srcBuf.readCString(ref this.szCpuHardware, (int)refLenszCpuHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szCpuHardware[refLenszCpuHardware - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszCpuHardware =  TdrTypeUtil.cstrlen(this.szCpuHardware)+1;
            if ((refLenszCpuHardware) != (realLenszCpuHardware))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            // Read at the same position pack wrote it, between szCpuHardware and szGLRender.
            _error = srcBuf.readInt32(ref this.iMemory);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            //Read reference meta data for szGLRender
            UInt32 refLenszGLRender = 0;
            
            _error =srcBuf.readUInt32(ref refLenszGLRender);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszGLRender > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszGLRender > szGLRender.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszGLRender)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szGLRender
            _error = srcBuf.readCString(ref this.szGLRender, (int)refLenszGLRender);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szGLRender[refLenszGLRender - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszGLRender =  TdrTypeUtil.cstrlen(this.szGLRender)+1;
            if ((refLenszGLRender) != (realLenszGLRender))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szGLVersion
            UInt32 refLenszGLVersion = 0;
            
            _error =srcBuf.readUInt32(ref refLenszGLVersion);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszGLVersion > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszGLVersion > szGLVersion.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszGLVersion)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szGLVersion
            _error = srcBuf.readCString(ref this.szGLVersion, (int)refLenszGLVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szGLVersion[refLenszGLVersion - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszGLVersion =  TdrTypeUtil.cstrlen(this.szGLVersion)+1;
            if ((refLenszGLVersion) != (realLenszGLVersion))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szDeviceId
            UInt32 refLenszDeviceId = 0;
            
            _error =srcBuf.readUInt32(ref refLenszDeviceId);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszDeviceId > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszDeviceId > szDeviceId.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszDeviceId)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szDeviceId
            _error = srcBuf.readCString(ref this.szDeviceId, (int)refLenszDeviceId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szDeviceId[refLenszDeviceId - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszDeviceId =  TdrTypeUtil.cstrlen(this.szDeviceId)+1;
            if ((refLenszDeviceId) != (realLenszDeviceId))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            //Read reference meta data for szPF
            UInt32 refLenszPF = 0;
            
            _error =srcBuf.readUInt32(ref refLenszPF);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (refLenszPF > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
            }
            else if (refLenszPF > szPF.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
            }
            else if (1 > refLenszPF)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
            }
            
            //Read string szPF
            _error = srcBuf.readCString(ref this.szPF, (int)refLenszPF);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            else if (0 != this.szPF[refLenszPF - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            int realLenszPF =  TdrTypeUtil.cstrlen(this.szPF)+1;
            if ((refLenszPF) != (realLenszPF))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
            }
            
            // Last field read for every cutVer; what follows depends on the clamped version.
            _error = srcBuf.readUInt16(ref this.wResCfgVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            
            // Read only from cutVer 44 upwards. On a lower cutVer this block is skipped and
            // szClientMd5 keeps whatever it held before, unlike bNoUser and szClientVersion4Show,
            // which are reset.
            if (LoginClientInfo.VERSION_szClientMd5 <= cutVer)
            {
                // All 48 bytes are copied straight into the existing array with no terminator or
                // content checks.
                for (int i = 0; i < (48); i++)
                {
                    //md5 of all resource files
                    _error = srcBuf.readUInt8(ref this.szClientMd5[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                    {
                        return _error;
                    }
                }
            }
            
            if (LoginClientInfo.VERSION_bNoUser <= cutVer)
            {
                _error = srcBuf.readUInt8(ref this.bNoUser);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            else 
            {
                // Older data has no such byte, so the field is set to 0 rather than keeping the
                // object's previous value.
                this.bNoUser = 0;
            }
            
            // Reached only when the clamped cutVer is 80.
            if (LoginClientInfo.VERSION_szClientVersion4Show <= cutVer)
            {
                //Read reference meta data for szClientVersion4Show
                UInt32 refLenszClientVersion4Show = 0;
                
                _error =srcBuf.readUInt32(ref refLenszClientVersion4Show);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
                else if (refLenszClientVersion4Show > (uint)srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_4_READ;
                }
                else if (refLenszClientVersion4Show > szClientVersion4Show.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
                }
                else if (1 > refLenszClientVersion4Show)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_NO_TERMINAL_CHAR;
                }
                
                //Read string szClientVersion4Show
                _error = srcBuf.readCString(ref this.szClientVersion4Show, (int)refLenszClientVersion4Show);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
                else if (0 != this.szClientVersion4Show[refLenszClientVersion4Show - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
                }
                
                int realLenszClientVersion4Show =  TdrTypeUtil.cstrlen(this.szClientVersion4Show)+1;
                if ((refLenszClientVersion4Show) != (realLenszClientVersion4Show))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_REF_INCONSISTENT;
                }
            }
            else 
            {
                // Gives data packed before version 80 the same default text construct uses. Only
                // the four letters are copied, so the byte after them must already be zero for the
                // string to end there; the test on 1412 is 4 > 63 and cannot fail.
                string tmp_szClientVersion4Show;
                tmp_szClientVersion4Show = "NULL";
                byte[] tmp_szClientVersion4Show_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szClientVersion4Show);
                if (tmp_szClientVersion4Show_bytes.GetLength(0) > (this.szClientVersion4Show.GetLength(0) - 1))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
                }
                for (int i = 0; i < tmp_szClientVersion4Show_bytes.GetLength(0); i++)
                {
                    this.szClientVersion4Show[i] = tmp_szClientVersion4Show_bytes[i];
                }
                
            }
            
            // TDR_NO_ERROR here means every field for this cutVer was read and validated.
            return _error;
        }

        /// <summary>
        /// Byte-array entry point for load: the same parameter checks as unpack, then the
        /// buffer-based load, and usedSize is set even when loading fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,
                                       int size, 
                                       ref int usedSize,
                                       uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _error = this.load(ref srcBuf, cutVer);
            
            // Reports consumed bytes regardless of the result, as the unpack wrapper does.
            usedSize = srcBuf.getUsedSize();
            
            return _error;
        } 

        /// <summary>
        /// Reads a fixed-width layout: each string takes exactly 64 bytes with no prefix, and no
        /// terminator or length checks are done. With 4-byte ints and floats, a record at cutVer 80
        /// is 12 × 64 + 24 + 2 + 48 + 1 + 64 = 907 bytes; at 79 it is 843, at 44 it is 842, and
        /// below 44 it is 794.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {           
            // Called on the source buffer before any read and before the version checks; unpack
            // never makes this call, so the two methods treat the same TdrReadBuf differently.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > LoginClientInfo.CURRVERSION)
            {
                cutVer = LoginClientInfo.CURRVERSION;
            }
            if (cutVer < LoginClientInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            
            _error = srcBuf.readInt32(ref this.iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Always 64, the full capacity of each array, so a block with no zero byte fills the
            // field with no terminator and nothing here rejects it.
            int stringLenszClientVersion = 64;
            
            _error = srcBuf.readCString(ref this.szClientVersion, stringLenszClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszSystemSoftware = 64;
            
            _error = srcBuf.readCString(ref this.szSystemSoftware, stringLenszSystemSoftware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszSystemHardware = 64;
            
            _error = srcBuf.readCString(ref this.szSystemHardware, stringLenszSystemHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszTelecomOper = 64;
            
            _error = srcBuf.readCString(ref this.szTelecomOper, stringLenszTelecomOper);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszNetwork = 64;
            
            _error = srcBuf.readCString(ref this.szNetwork, stringLenszNetwork);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The numeric fields are read at the same positions as in unpack; only the string
            // encoding differs between the two readers.
            _error = srcBuf.readInt32(ref this.iScreenWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref this.iScreenHight);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readFloat(ref this.fDensity);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref this.iChannel);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszUUID = 64;
            
            _error = srcBuf.readCString(ref this.szUUID, stringLenszUUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszCpuHardware = 64;
            
            _error = srcBuf.readCString(ref this.szCpuHardware, stringLenszCpuHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref this.iMemory);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszGLRender = 64;
            
            _error = srcBuf.readCString(ref this.szGLRender, stringLenszGLRender);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszGLVersion = 64;
            
            _error = srcBuf.readCString(ref this.szGLVersion, stringLenszGLVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszDeviceId = 64;
            
            _error = srcBuf.readCString(ref this.szDeviceId, stringLenszDeviceId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int stringLenszPF = 64;
            
            _error = srcBuf.readCString(ref this.szPF, stringLenszPF);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readUInt16(ref this.wResCfgVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            
            // Same version gate as unpack; below 44 szClientMd5 is left unchanged.
            if (LoginClientInfo.VERSION_szClientMd5 <= cutVer)
            {
                for (int i = 0; i < (48); i++)
                {
                    //md5 of all resource files
                    _error = srcBuf.readUInt8(ref this.szClientMd5[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                    {
                        return _error;
                    }
                }
            }
            
            if (LoginClientInfo.VERSION_bNoUser <= cutVer)
            {
                _error = srcBuf.readUInt8(ref this.bNoUser);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            else 
            {
                // Reset to 0 when the data predates version 45, as unpack does.
                this.bNoUser = 0;
            }
            
            if (LoginClientInfo.VERSION_szClientVersion4Show <= cutVer)
            {
                // A full 64-byte block, read only at cutVer 80.
                int stringLenszClientVersion4Show = 64;
                
                _error = srcBuf.readCString(ref this.szClientVersion4Show, stringLenszClientVersion4Show);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            else 
            {
                // Same default fill as unpack for data older than version 80.
                string tmp_szClientVersion4Show;
                tmp_szClientVersion4Show = "NULL";
                byte[] tmp_szClientVersion4Show_bytes = System.Text.Encoding.ASCII.GetBytes(tmp_szClientVersion4Show);
                if (tmp_szClientVersion4Show_bytes.GetLength(0) > (this.szClientVersion4Show.GetLength(0) - 1))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH;
                }
                for (int i = 0; i < tmp_szClientVersion4Show_bytes.GetLength(0); i++)
                {
                    this.szClientVersion4Show[i] = tmp_szClientVersion4Show_bytes[i];
                }
                
            }
            
            // Only TDR_NO_ERROR arrives here; every failed read returned earlier.
            return _error;
        }
        
        /// <summary>
        /// Builds text for the whole record in a fresh TdrVisualBuf and hands it back through
        /// buffer. indent and separator are passed to every print call unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
                                            int indent,
                                            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);
            
            // buffer is assigned even after an error, so a failure yields the text printed up to
            // the field that failed.
            buffer = destBuf.getVisualBuf();
            
            return _error;
        }
        
        /// <summary>
        /// Prints every field in declaration order with its bracketed name. It takes no cutVer, so
        /// szClientMd5, bNoUser and szClientVersion4Show are printed even for data from versions
        /// that lack them.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                                            int indent,
                                            char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Integer fields use the {0:d} format, so iPlatID 2 prints as 2.
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[iPlatID]",
                                           "{0:d}",
                                           this.iPlatID );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            
            // Byte-string fields go through printString with the raw array, which holds the
            // terminator and any stale bytes after it.
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szClientVersion]",
                                     this.szClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szSystemSoftware]",
                                     this.szSystemSoftware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szSystemHardware]",
                                     this.szSystemHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szTelecomOper]",
                                     this.szTelecomOper);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szNetwork]",
                                     this.szNetwork);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[iScreenWidth]",
                                           "{0:d}",
                                           this.iScreenWidth );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[iScreenHight]",
                                           "{0:d}",
                                           this.iScreenHight );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The float uses {0:g}, the general format, unlike the {0:d} used for the integer
            // fields.
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[fDensity]",
                                           "{0:g}",
                                           this.fDensity );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[iChannel]",
                                           "{0:d}",
                                           this.iChannel );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szUUID]",
                                     this.szUUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szCpuHardware]",
                                     this.szCpuHardware);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[iMemory]",
                                           "{0:d}",
                                           this.iMemory );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szGLRender]",
                                     this.szGLRender);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szGLVersion]",
                                     this.szGLVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szDeviceId]",
                                     this.szDeviceId);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szPF]",
                                     this.szPF);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[wResCfgVersion]",
                                           "{0:d}",
                                           this.wResCfgVersion );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            
            // printArray writes only the name and the count 48; the loop below supplies the
            // values.
            _error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szClientMd5]", 48);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // For a block starting 0, 255, 16 the text begins " 0 255 16", and all 48 values are
            // written on one line.
            for (int i = 0; i < 48; i++)
            {
                // Bytes are printed as decimal numbers, each after a space.
                _error = destBuf.sprintf( " {0:d}", this.szClientMd5[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            // The separator is written once after the last byte, ending the array's line the way
            // the print helpers end each single field.
            _error = destBuf.sprintf( "{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printVariable(ref destBuf,
                                           indent,
                                           separator,
                                           "[bNoUser]",
                                           "{0:d}",
                                           this.bNoUser );
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Printed regardless of version, so on older data it shows the default text that
            // unpack or load filled in.
            _error = TdrBufUtil.printString(ref destBuf,
                                     indent,
                                     separator,
                                     "[szClientVersion4Show]",
                                     this.szClientVersion4Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Parameter-checking entry point that wraps size bytes of buffer and forwards to the
        /// overload below, so its result is that overload's result whenever the checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size , ref uint sizeInfo)
        {

            // An empty array or a size past its end returns TDR_ERR_INVALID_PARAMETER before a
            // TdrReadBuf is built.
            if ((buffer.GetLength(0) == 0)||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return _error;
        }
        

        /// <summary>
        /// Ignores its arguments and always returns TDR_ERR_USELESS_FUNCTION, leaving sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {    
            return TdrError.ErrorType.TDR_ERR_USELESS_FUNCTION;
        }
        
        
        /// <summary>
        /// cutVer values are clamped into the range BASEVERSION to CURRVERSION by pack, unpack and
        /// load; 0 and anything above 80 become 80.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 80;
    
        /// <summary>
        /// Each value is the lowest cutVer at which its field is written or read: 44 for
        /// szClientMd5, 45 for bNoUser and 80 for szClientVersion4Show. pack, unpack and load all
        /// use the same test, version &lt;= cutVer, so writer and reader agree only when they are
        /// given the same cutVer.
        /// </summary>
        public static readonly UInt32 VERSION_szClientMd5 = 44;
        public static readonly UInt32 VERSION_bNoUser = 45;
        public static readonly UInt32 VERSION_szClientVersion4Show = 80;
    }
}
