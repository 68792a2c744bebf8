/*
 * Serializes a six-byte record under version 2 through the tsf4g_csharp_interface methods: a
 * four-byte dwSkillId, then the one-byte bSkillLevel and bLearnType. The byte[] overloads of pack,
 * unpack and load validate the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and call
 * the buffer overloads. Those overloads normalize cutVer, reject versions below 2, and then move
 * the three fields in the same order, returning on the first failure. visualize prints the fields
 * in that order, and getSizeInfo is not supported.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_SkillLearn:tsf4g_csharp_interface
	{
		/// <summary>
		/// The wire order comes from the explicit calls in pack, unpack and load, not from this
		/// declaration order, so those three methods must stay in step with each other.
		/// </summary>
		public uint dwSkillId;
		public byte bSkillLevel;
		public byte bLearnType;
		public TaskEvent_SkillLearn()
		{
		}
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// With both values at 2, any cutVer that remains 1 after normalizing is rejected.
		/// </summary>
		public const uint BASEVERSION = 2;
		public const uint CURRVERSION = 2;
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Null, empty or too-short arrays return TDR_ERR_INVALID_PARAMETE and leave buffer and
			// usedSize as given.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// On error, buffer and usedSize are left alone, even if some fields were already
			// written into destBuf.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or 5 becomes 2 and packs. A cutVer of 1 is kept, falls below
			// BASEVERSION, and returns TDR_ERR_VERSION_VIOLATE before any byte is written.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			// dwSkillId
			iRet = destBuf.writeUInt32(this.dwSkillId);
			// Each step returns on failure, so a failed dwSkillId write leaves both byte fields
			// unwritten.
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bSkillLevel
			iRet = destBuf.writeUInt8(this.bSkillLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bLearnType
			iRet = destBuf.writeUInt8(this.bLearnType);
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
			// usedSize is set even when unpack fails partway, taking the reader's used count at
			// that point.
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
			// dwSkillId
			iRet = srcBuf.readUInt32(ref this.dwSkillId);
			// A failed read returns at once, so the fields after it are not read and keep their
			// earlier values in this object.
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bSkillLevel
			iRet = srcBuf.readUInt8(ref this.bSkillLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			// bLearnType
			iRet = srcBuf.readUInt8(ref this.bLearnType);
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
			// disableEndian on srcBuf comes first, and it is the only step load adds to unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
			}
			
			
			// dwSkillId
			iRet = srcBuf.readUInt32(ref this.dwSkillId);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bSkillLevel
			iRet = srcBuf.readUInt8(ref this.bSkillLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bLearnType
			iRet = srcBuf.readUInt8(ref this.bLearnType);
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
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			// dwSkillId prints in decimal and the two byte fields print as two hex digits, so a
			// bSkillLevel of 3 shows as 0x03.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// dwSkillId
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillId]", "{0:d}", new object[]{dwSkillId});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bSkillLevel
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillLevel]", "0x{0:x2}", new object[]{bSkillLevel});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			// bLearnType
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLearnType]", "0x{0:x2}", new object[]{bLearnType});
			if( TdrError.ErrorType.TDR_NO_ERROR!=iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/***********************不需要计算版本信息的接口*************************/
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			// After this length check, the reader overload below alone decides the result.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_DISABLE_RO_EXTENDIBLE_WITHOUT_REFER and never sets sizeInfo.
			return TdrError.ErrorType.TDR_ERR_DISABLE_RO_EXTENDIBLE_WITHOUT_REFER;
		}
	}
}
