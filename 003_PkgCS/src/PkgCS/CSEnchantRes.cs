/*
 * Serializes an enchant reply made of a 32-bit result iRet, a 64-bit ullCardUniqueID and a nested
 * CSDT_EQUIP_SLOT_INFO, always in that order. pack, unpack and load each handle the three fields
 * in the same sequence, so the statement order inside them is the wire layout and must stay
 * identical across all three. The byte-array overloads validate and wrap the array, then call the
 * buffer overloads, which clamp the cut version and pass it on to the nested slot info. Its error
 * codes differ from the other message classes in this document: TDR_ERR_INVALID_BUFFER_PARAMETER,
 * TDR_ERR_CUTVER_TOO_SMALL and TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
namespace PkgCS {
	public class CSEnchantRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// With both versions at 1, the clamp in pack, unpack and load turns every cutVer into 1.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;

		public int iRet;
		public ulong ullCardUniqueID;
		/// <summary>
		/// Constructed together with the owning object so the nested pack, unpack, load and
		/// visualize calls have an instance.
		/// </summary>
		public CSDT_EQUIP_SLOT_INFO stSlotInfo;

		public CSEnchantRes()
		{
			this.stSlotInfo = new CSDT_EQUIP_SLOT_INFO();
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}
		
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or for a size beyond
		/// its length. buffer and usedSize change only when all three fields were written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
			if (_error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Requested versions of 0 or above CURRVERSION fall back to CURRVERSION; for example 0
			// becomes 1 and 4 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			// The do/while(false) block runs once. Each failure returns immediately, so no later
			// field is written after an earlier one fails.
			do {
				_error = destBuf.writeInt32(iRet);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				_error = destBuf.writeUInt64(ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				// The slot info is written last and receives the clamped cutVer, not the caller's
				// original value.
				_error = stSlotInfo.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

			} while(false);

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.unpack(ref srcBuf, cutVer);
			// usedSize is set from the read buffer even when the inner unpack fails.
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			// Fields are overwritten as they are read. If readUInt64 fails, iRet already holds the
			// value just read and stSlotInfo is untouched.
			do {
				_error = srcBuf.readInt32(ref iRet);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt64(ref ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = stSlotInfo.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			} while(false);

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		/// <summary>
		/// Same field order as unpack, but disableEndian is applied first, before the version
		/// check, and the nested slot info is read with its own load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// 禁止TdrBuf字节串序，直出数据是独立于字节串序的
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			do {
				_error = srcBuf.readInt32(ref iRet);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt64(ref ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = stSlotInfo.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			} while(false);

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Failures here break out of the block instead of returning, so the single return
			// below reports the first error and skips the remaining fields.
			do {
				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				// The 64-bit ID uses the same decimal {0:d} format as iRet.
				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCardUniqueID]", "{0:d}", ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSlotInfo]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					break;

				// Indent rule for the nested slot info: a negative indent is kept, while a
				// non-negative one grows by one (indent 1 gives 2).
				if (0 > indent)
				{
					_error = stSlotInfo.visualize(ref destBuf, indent, separator);
				}
				else
				{
					_error = stSlotInfo.visualize(ref destBuf, indent +1, separator);
				}

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					break;
			} while(false);

			return _error;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size.
		/// Otherwise it returns the overload's fixed result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
			return _error;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
		/// buffer holds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
