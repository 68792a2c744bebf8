/*
 * Holds a camp index byte, a 16-bit camp level and a task type byte, and converts them to and from
 * a 4-byte record in that order. The byte[] overloads check the array, wrap it and call the buffer
 * overloads. Those overloads clamp cutVer and then move the three fields one by one, stopping at
 * the first failure. Both version constants are 2, so a cutVer of 1 is rejected with
 * TDR_ERR_VERSION_VIOLATE, while 0 and anything above 2 become 2. load reads the same layout as
 * unpack after calling disableEndian, and visualize prints the two bytes in hex and the level in
 * decimal.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_CampsiteUpgrade:tsf4g_csharp_interface
	{
		public byte bCampIndex;
		public ushort wCampLevel;
		public byte bTaskType;
		public TaskEvent_CampsiteUpgrade()
		{
		}
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// As const values, these are fixed into any code that reads them at compile time, so
		/// changing them means rebuilding that code too.
		/// </summary>
		public const uint BASEVERSION = 2;
		public const uint CURRVERSION = 2;
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are replaced only on success; a full write gives usedSize 4 (1 +
			// 2 + 1).
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, cutVer 0 or 5 becomes 2 and passes, while cutVer 1 stays 1 and fails
			// the BASEVERSION check below.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			// bCampIndex
			iRet = destBuf.writeUInt8(this.bCampIndex);
			// A failure writing bCampIndex returns before wCampLevel or bTaskType is written.
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// wCampLevel
			iRet = destBuf.writeUInt16(this.wCampLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bTaskType
			iRet = destBuf.writeUInt8(this.bTaskType);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported even when unpack fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			// bCampIndex
			iRet = srcBuf.readUInt8(ref this.bCampIndex);
			// If the buffer runs out on a later field, the earlier fields have already been
			// overwritten through ref. A failed unpack can therefore leave the object partly
			// updated.
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// wCampLevel
			iRet = srcBuf.readUInt16(ref this.wCampLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bTaskType
			iRet = srcBuf.readUInt8(ref this.bTaskType);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			return iRet;		
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the caller's buffer before the version check, so it applies even when
			// cutVer 1 is rejected; otherwise load follows unpack step for step.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			
			
			// bCampIndex
			iRet = srcBuf.readUInt8(ref this.bCampIndex);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// wCampLevel
			iRet = srcBuf.readUInt16(ref this.wCampLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bTaskType
			iRet = srcBuf.readUInt8(ref this.bTaskType);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// Set from the visual buffer even if a print failed, so partial text is kept.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			// Fields print in wire order. The two bytes use 0x{0:x2}, so 10 shows as 0x0a, and
			// wCampLevel uses decimal.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// bCampIndex
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCampIndex]", "0x{0:x2}", new object[]{bCampIndex});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// wCampLevel
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCampLevel]", "{0:d}", new object[]{wCampLevel});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bTaskType
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTaskType]", "0x{0:x2}", new object[]{bTaskType});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/***********************不需要计算版本信息的接口*************************/
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Fixed code; srcBuf is not read and sizeInfo is not assigned.
			return TdrError.ErrorType.TDR_ERR_DISABLE_RO_EXTENDIBLE_WITHOUT_REFER;
		}
	}

}
