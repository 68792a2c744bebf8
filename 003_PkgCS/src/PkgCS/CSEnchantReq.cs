/*
 * Serializes an enchant request made of a flag byte, a 64-bit card ID, a nested
 * CSDT_EQUIP_SLOT_INFO, a byte count and up to 32 BagItem materials. The byte[] overloads check
 * the array and wrap it in a TdrWriteBuf or TdrReadBuf. The buffer overloads then clamp the cut
 * version and handle the fields in one fixed order shared by pack, unpack and load, passing the
 * same cutVer into the nested slot info and each material. pack and unpack handle only the first
 * bCnt materials, while load reads all 32 slots. visualize prints the fields as indented text, and
 * getSizeInfo reports that no size info is set.
 */
namespace PkgCS {
	public class CSEnchantReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both bounds are 1, so every accepted cutVer is turned into 1 before any field is written
		/// or read.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;

		public byte bAutoEht;
		public ulong ullCardUniqueID;
		/// <summary>
		/// Created in the constructor so unpack and load can fill it in place; in the wire order it
		/// sits between ullCardUniqueID and bCnt.
		/// </summary>
		public CSDT_EQUIP_SLOT_INFO stSlotInfo;
		/// <summary>
		/// Count of materials in use; because it is a byte it cannot be negative, so only the upper
		/// bound of 32 is checked.
		/// </summary>
		public byte bCnt;
		public BagItem[] astMaterial;

		public CSEnchantReq()
		{
			this.stSlotInfo = new CSDT_EQUIP_SLOT_INFO();
			// All 32 material slots are allocated up front so decoding fills existing objects.
			this.astMaterial = new BagItem[32];
			for (int i = 0; i < 32; i++) {
				this.astMaterial[i] = new BagItem();
			}
		}

		/// <summary>
		/// Returns success and changes nothing.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
			// On failure, buffer and usedSize are left untouched.
			if (_error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or 2 becomes 1, the current version, before the lower-bound check
			// runs.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			do {
				// Wire order is flag byte, 8-byte card ID, slot info, then count and materials;
				// unpack and load must read fields in exactly this order.
				_error = destBuf.writeUInt8(bAutoEht);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				_error = destBuf.writeUInt64(ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				_error = stSlotInfo.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				_error = destBuf.writeUInt8(bCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				// bCnt is written before this check, so an over-limit count leaves its byte in
				// destBuf even though the call fails; for example, bCnt 40 writes 40 and then
				// returns TDR_ERR_REFER_SURPASS_COUNT.
				if (32 < bCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Only materials 0 to bCnt-1 are emitted; with bCnt 0, nothing follows the count
				// byte.
				for (int i0 = 0; i0 < bCnt; i0++)
				{
					_error = astMaterial[i0].pack(ref destBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
						return _error;
				}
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
			// usedSize is reported whether or not unpack succeeded.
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
				

			do {
				// Fields are read in place into this instance, so after an error the fields
				// already read hold new values and the rest keep their old ones.
				_error = srcBuf.readUInt8(ref bAutoEht);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt64(ref ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = stSlotInfo.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt8(ref bCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				// The stored bCnt has already been overwritten when this limit check fails.
				if (32 < bCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Materials beyond bCnt are not touched and keep their earlier contents.
				for (int i0 = 0; i0 < bCnt; i0++)
				{
					_error = astMaterial[i0].unpack(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
						return _error;
				}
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
				_error = srcBuf.readUInt8(ref bAutoEht);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt64(ref ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = stSlotInfo.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
				_error = srcBuf.readUInt8(ref bCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				// load always reads all 32 material slots and skips the bCnt limit check, so the
				// input must contain the full array layout, just as stSlotInfo is read through its
				// own load.
				for (int i0 = 0; i0 < 32; i0++)
				{
					_error = astMaterial[i0].load(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
						return _error;
				}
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

			do {
				// Byte fields print in hex, so a bAutoEht of 10 shows as 0x0a, while the card ID
				// below prints in decimal.
				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAutoEht]", "0x{0:x2}", bAutoEht);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCardUniqueID]", "{0:d}", ullCardUniqueID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				// The nested struct gets a header line and is printed one indent level deeper; a
				// negative indent is passed through unchanged.
				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSlotInfo]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					break;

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

				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				// The count line is printed before this limit check, so an over-limit bCnt still
				// appears in the output.
				if (32 < bCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				for (int i0 = 0; i0 < bCnt; i0++)
				{
					// Null slots are skipped instead of printed.
					if (null == astMaterial[i0]) {
						continue;
					}
					_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMaterial]", i0, true);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
						break;
					if (0 > indent)
					{
						_error = astMaterial[i0].visualize(ref destBuf, indent, separator);
					}
					else
					{
						_error = astMaterial[i0].visualize(ref destBuf, indent +1, separator);
					}
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
						break;
				}

			} while(false);

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			// Forwards after checking the array, so the result comes only from the buffer
			// overload.
			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
			// unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
