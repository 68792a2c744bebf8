/*
 * Holds one invite-reward record of seven numeric fields and converts it to and from the tsf4g TDR
 * buffers. pack writes the fields in declaration order, and unpack and load read them back in that
 * same order; visualize prints them as text. Each overload that takes a byte array or string
 * checks its input, wraps it in a TDR buffer and delegates to the overload that takes that buffer.
 * The buffer overloads stop at the first field that fails. No tags or lengths are written, so both
 * sides must agree on field order.
 */
namespace RESINFO {
	/// <summary>
	/// Fixed-layout record: every pack or unpack moves exactly the seven fields below and nothing
	/// else.
	/// </summary>
	public class ResInviteReward : tsf4g_csharp_interface {
	
		/// <summary>
		/// Fields go on the wire in exactly this order, so adding, removing or reordering one
		/// changes the layout for pack, unpack and load at once.
		/// </summary>
		public uint		dwId;
		public uint		dwInviteNum;
		/// <summary>
		/// bRewardType is the only one-byte field; it takes one byte on the wire and visualize
		/// shows it in hex.
		/// </summary>
		public byte		bRewardType;
		public uint		dwRewardId;
		public uint		dwRewardNum;
		public uint		dwItemStar;
		public uint		dwItemLvl;
		
		/// <summary>
		/// Leaves every field at its default of 0.
		/// </summary>
		public ResInviteReward() {
		}
		
		/// <summary>
		/// With both versions at 1, the clamp in pack, unpack and load turns any cutVer into 1,
		/// e.g. 0 becomes 1 and 5 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		 
		/// <summary>
		/// Returns TDR_NO_ERROR without changing any field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		/// size must not exceed the array length. buffer and usedSize are written back only on
		/// success, so a failed pack leaves the caller's usedSize as it was.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means "current", and a value above CURRVERSION is lowered to it.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Six 4-byte fields and one 1-byte field are written, so a successful pack adds 25
			// bytes to the buffer.
			iRet = destBuf.writeUInt32(dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwInviteNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bRewardType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwRewardId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwRewardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwItemStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwItemLvl);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize is set from srcBuf.getUsedSize() even when unpack fails, so the caller always
		/// gets the reader's position back.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// On failure, fields read before the failing one already hold their new values and the
		/// rest keep their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwInviteNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bRewardType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwRewardId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwRewardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemLvl);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// The steps are the same as unpack, except that disableEndian is called on the reader
		/// before any field is read. The choice between load and unpack must match how the bytes
		/// were produced.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwInviteNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bRewardType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwRewardId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwRewardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemLvl);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// buffer is replaced with whatever text was produced, even if a field failed partway
		/// through.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each line is built from indent, the bracketed field name, the value and separator.
			// Fields are printed in declaration order.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInviteNum]", "{0:d}", dwInviteNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			// Hex with two digits, e.g. a value of 10 prints as 0x0a, while the other fields print
			// in decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardType]", "0x{0:x2}", bRewardType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRewardId]", "{0:d}", dwRewardId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRewardNum]", "{0:d}", dwRewardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemStar]", "{0:d}", dwItemStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemLvl]", "{0:d}", dwItemLvl);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// This overload only checks the array and builds a reader; the result comes entirely from
		/// the overload it calls.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input and leaves sizeInfo
			// unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
