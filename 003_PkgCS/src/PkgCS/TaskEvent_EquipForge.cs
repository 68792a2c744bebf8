/*
 * Serializes a forge event as two fields in a fixed order: dwEquipId through writeUInt32, then
 * bForgeType through writeUInt8. unpack and load read them back in that same order, and visualize
 * prints them in that order. Reordering the fields in one method without the others would break
 * round trips. The array overloads validate and wrap the caller's array before delegating to the
 * buffer overloads, which check the version and then move the fields one at a time.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_EquipForge:tsf4g_csharp_interface
	{
		public uint dwEquipId;
		public byte bForgeType;
		public TaskEvent_EquipForge()
		{
		}
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Version 2 is both the floor and the ceiling. cutVer 0 or 5 is raised or lowered to 2.
		/// cutVer 1 stays 1, fails the BASEVERSION test, and returns TDR_ERR_VERSION_VIOLATE.
		/// </summary>
		public const uint BASEVERSION = 2;
		public const uint CURRVERSION = 2;
		/// <summary>
		/// A null, empty or too-short array yields TDR_ERR_INVALID_PARAMETE. buffer and usedSize
		/// are written back only after a successful pack.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			// dwEquipId
			iRet = destBuf.writeUInt32(this.dwEquipId);
			// Stops at the first failing write, so if dwEquipId cannot be written, bForgeType is
			// never attempted and the writer's error is returned.
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bForgeType
			iRet = destBuf.writeUInt8(this.bForgeType);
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
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}
		/// <summary>
		/// Reads straight into this instance's fields. If the 8-bit read fails, dwEquipId has
		/// already been overwritten with the new value.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			// dwEquipId
			iRet = srcBuf.readUInt32(ref this.dwEquipId);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bForgeType
			iRet = srcBuf.readUInt8(ref this.bForgeType);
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
			// disableEndian is called on the reader before the version check and the reads.
			// Otherwise load reads the same two fields as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			
			
			// dwEquipId
			iRet = srcBuf.readUInt32(ref this.dwEquipId);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bForgeType
			iRet = srcBuf.readUInt8(ref this.bForgeType);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// Prints dwEquipId in decimal and bForgeType as two hex digits: a bForgeType of 10 appears
		/// as 0x0a. The first print error ends the method.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// dwEquipId
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEquipId]", "{0:d}", new object[]{dwEquipId});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bForgeType
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bForgeType]", "0x{0:x2}", new object[]{bForgeType});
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
		/// <summary>
		/// Never reads the reader and never sets sizeInfo. It always returns
		/// TDR_ERR_DISABLE_RO_EXTENDIBLE_WITHOUT_REFER.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_DISABLE_RO_EXTENDIBLE_WITHOUT_REFER;
		}
	}
}
