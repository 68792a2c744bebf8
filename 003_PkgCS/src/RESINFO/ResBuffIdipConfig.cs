/*
 * Holds one buff configuration entry of seven int fields and converts it to and from TDR buffers.
 * pack, unpack, load and visualize all handle the fields in the same fixed order (iId, iLevel,
 * iTime, iDamage, iDamageCycle, iSpeedSlowDown, iAmplifyFactor), each as one 32-bit value, and
 * stop at the first failing step. The byte-array overloads wrap the caller's array in a reader or
 * writer and call the buffer-object overloads. ResBuffIdipCfgList calls those overloads directly
 * for each list element, so consecutive entries share one position in the buffer. The layout has
 * no length prefix or field tags, so a change to the field order must be made in all these methods
 * at once.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO {
	public class    ResBuffIdipConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Declaration order is the serialized order. Adding a field means adding a matching write,
		/// read, load and print step in every method below.
		/// </summary>
		public		int 	iId; 	// id
		public		int 	iLevel; 	// 等级
		public		int 	iTime; 	// 持续时间（ms）
		public		int 	iDamage;
		public		int 	iDamageCycle; 	// 伤害/增益间隔(*100ms)
		public		int 	iSpeedSlowDown; 	// 速度减慢(动画&&移动)
		public		int 	iAmplifyFactor; 	// 乘数
		
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		public	ResBuffIdipConfig()
		{
			// construct only returns TDR_NO_ERROR, so every field starts at the C# default of 0.
			this.construct();
		}

		public TdrError.ErrorType construct () {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.pack (ref destBuf, cutVer);
			// buffer and usedSize change only when packing succeeds. A failure on a later field
			// may still leave earlier fields written into the writer.
			if (errRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
      	}
			
			return errRet;
		}
		
		/// <summary>
		/// Writes straight into the shared writer. When called from the list, this entry's fields
		/// follow the previous entry's with nothing between them.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION: 0 becomes 1 and 3 becomes 1.
			// Since BASEVERSION is also 1, the error below is unreachable.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}
			
			//写入 iId
			iRet = destBuf.writeInt32((int)(this.iId));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iLevel
			iRet = destBuf.writeInt32((int)(this.iLevel));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iTime
			iRet = destBuf.writeInt32((int)(this.iTime));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iDamage
			iRet = destBuf.writeInt32((int)(this.iDamage));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iDamageCycle
			iRet = destBuf.writeInt32((int)(this.iDamageCycle));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iSpeedSlowDown
			iRet = destBuf.writeInt32((int)(this.iSpeedSlowDown));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//写入 iAmplifyFactor
			iRet = destBuf.writeInt32((int)(this.iAmplifyFactor));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.unpack (ref srcBuf, cutVer);
			// usedSize reflects the reader position even on failure, so a partial read still
			// reports how far it got.
			usedSize = srcBuf.getUsedSize ();
			return errRet;
		}
		
		/// <summary>
		/// Fields are overwritten in place as they are read. If reading iTime fails, iId and iLevel
		/// already hold new values while iTime and later fields keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}

			//读取 iId
			iRet = srcBuf.readInt32(ref this.iId);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iLevel
			iRet = srcBuf.readInt32(ref this.iLevel);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iTime
			iRet = srcBuf.readInt32(ref this.iTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iDamage
			iRet = srcBuf.readInt32(ref this.iDamage);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iDamageCycle
			iRet = srcBuf.readInt32(ref this.iDamageCycle);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iSpeedSlowDown
			iRet = srcBuf.readInt32(ref this.iSpeedSlowDown);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 iAmplifyFactor
			iRet = srcBuf.readInt32(ref this.iAmplifyFactor);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			return iRet;
		}
		
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return errRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Besides this disableEndian call, load has the same field order and checks as unpack.
			srcBuf.disableEndian ();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}

			//Load iId
			iRet = srcBuf.readInt32(ref this.iId);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iLevel
			iRet = srcBuf.readInt32(ref this.iLevel);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iTime
			iRet = srcBuf.readInt32(ref this.iTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iDamage
			iRet = srcBuf.readInt32(ref this.iDamage);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iDamageCycle
			iRet = srcBuf.readInt32(ref this.iDamageCycle);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iSpeedSlowDown
			iRet = srcBuf.readInt32(ref this.iSpeedSlowDown);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load iAmplifyFactor
			iRet = srcBuf.readInt32(ref this.iAmplifyFactor);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType errRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return errRet;
		}
		
		/// <summary>
		/// Each field is printed with its bracketed name in decimal format at the indent given. The
		/// list passes indent + 1 so that entries nest under their index.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iId]", "{0:d}", new object[] {this.iId});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] {this.iLevel});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iTime]", "{0:d}", new object[] {this.iTime});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iDamage]", "{0:d}", new object[] {this.iDamage});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iDamageCycle]", "{0:d}", new object[] {this.iDamageCycle});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iSpeedSlowDown]", "{0:d}", new object[] {this.iSpeedSlowDown});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAmplifyFactor]", "{0:d}", new object[] {this.iAmplifyFactor});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// Checks only for an empty array or a size larger than the array before wrapping the bytes
		/// in a reader.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (Byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return errRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Always reports TDR_ERROR_UNKOWN_INFO_TYPE and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERROR_UNKOWN_INFO_TYPE;
		}
	} // public class    ResBuffIdipConfig
} //namespace RESINFO
