/*
 * Holds six 32-bit counters and converts them to and from bytes through the TDR buffer types, or
 * into readable text. Each byte-array overload checks its arguments, wraps the array in a
 * TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. The buffer overload then writes
 * or reads the six fields in declaration order and stops at the first error. pack and unpack use
 * the same order, so bytes packed by one can be read back by the other. load reads in that same
 * order after calling disableEndian on the read buffer.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;

    public class CombatLogData : tsf4g_csharp_interface {
        /// <summary>
        /// Declaration order is the wire order: every pack, unpack, load and visualize body handles
        /// these fields top to bottom, so reordering or inserting a field here means changing all
        /// of them together.
        /// </summary>
        public uint dwAttackWinCnt ;
        public uint dwAttackLoseCnt ;
        public uint dwDefenceWinCnt ;
        public uint dwDefenceLoseCnt ;
        public uint dwDeteceCnt ;
        public uint dwKillCnt ;

        /// <summary>
        /// Both versions are 1, so every cutVer is clamped to 1 and accepted; the minimum-version
        /// error can only appear if BASEVERSION is raised above a requested version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CombatLogData () {
        }

        /// <summary>
        /// Returns success without touching any field, so the counters keep whatever values they
        /// held, zero for a new instance.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// size may not exceed the array length, and an empty or null array is rejected. On success
        /// buffer is reassigned from destBuf.getBeginPtr() and usedSize gets the bytes written. On
        /// failure both keep their previous values.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
            if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 means the current version, and anything newer is capped. For example,
            // cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1.
            if ( (0 == cutVer) || (CombatLogData.CURRVERSION < cutVer) ) {
                cutVer = CombatLogData.CURRVERSION;
            }
            
            if (CombatLogData.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MINVERSION;
            }
            
            // Each write returns as soon as it fails, so fields already written stay in the buffer
            // while later ones are skipped. Six uint32 fields make a complete record.
            iRet = destBuf.writeUInt32(dwAttackWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwAttackLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwDefenceWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwDefenceLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwDeteceCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwKillCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, usedSize is set whether or not reading succeeds, so on an error it reports
        /// how far reading got before stopping.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
            if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ( (0 == cutVer) || (CombatLogData.CURRVERSION < cutVer) ) {
                cutVer = CombatLogData.CURRVERSION;
            }
            
            if (CombatLogData.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MINVERSION;
            }
            
            // Reads follow the order pack writes them. If a read fails, the fields before it
            // already hold new values and the ones after it keep their old values, so the object
            // can be left partly updated.
            iRet = srcBuf.readUInt32(ref dwAttackWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwAttackLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDefenceWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDefenceLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDeteceCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwKillCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Same argument checks and usedSize handling as unpack; the only difference lies in the
        /// buffer overload it calls.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
            if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // Called before the version check and all six reads, so every read runs in the state
            // disableEndian sets. This step is the one difference between load and unpack(ref
            // TdrReadBuf, uint).
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ( (0 == cutVer) || (CombatLogData.CURRVERSION < cutVer) ) {
                cutVer = CombatLogData.CURRVERSION;
            }
            
            if (CombatLogData.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MINVERSION;
            }
            
            // Same field order and early-return rule as unpack; a failure part-way leaves earlier
            // fields overwritten.
            iRet = srcBuf.readUInt32(ref dwAttackWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwAttackLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDefenceWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDefenceLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwDeteceCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwKillCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
        
            return iRet;
        }

        /// <summary>
        /// A new TdrVisualBuf is filled and its text is copied into buffer even when an error is
        /// returned, so the caller then sees the lines printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
                                            int indent,
                                            char separator) {

            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// No version handling here: all six fields are always printed, in wire order, each with
        /// the given indent and separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                                            int indent,
                                            char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as its bracketed name followed by the value in decimal via the
            // {0:d} format, so a kill count of 7 appears as 7 after [dwKillCnt].
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAttackWinCnt]", "{0:d}",dwAttackWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAttackLoseCnt]", "{0:d}",dwAttackLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDefenceWinCnt]", "{0:d}",dwDefenceWinCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDefenceLoseCnt]", "{0:d}",dwDefenceLoseCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDeteceCnt]", "{0:d}",dwDeteceCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwKillCnt]", "{0:d}",dwKillCnt); // 类型为uint32
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Rejects an empty array or a size larger than the array, then hands a TdrReadBuf over the
        /// first size bytes to the buffer overload and returns its result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(    byte[] buffer, 
                                            int size,
                                            ref uint sizeInfo) {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
           
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
           
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_USER_BASE for any input and never sets sizeInfo, so the byte-array
        /// overload yields the same code once its checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(    TdrReadBuf srcBuf, ref uint sizeInfo){
            return TdrError.ErrorType.TDR_ERR_USER_BASE;
        }
    }
}
