/*
 * Serializes a notification holding a count and up to 100 BagItem entries through the TDR buffer
 * classes. The byte[] overloads of pack, unpack and load check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads clamp the
 * requested cut version, then handle iCnt followed by the items, each item through its own method
 * of the same name. pack and unpack touch only the first iCnt items, while load always reads all
 * 100 slots in order. visualize renders the same fields as indented text, and getSizeInfo reports
 * that no size info is set.
 */
namespace PkgCS {
	public class CSBagItemNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// Version range this message accepts: a requested cut version is clamped to CURRVERSION
		/// and compared against BASEVERSION, and with both at 1 every accepted call runs at version
		/// 1.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;

		/// <summary>
		/// Number of meaningful entries in astItems; pack, unpack and visualize require it to be
		/// between 0 and 100 inclusive.
		/// </summary>
		public int iCnt;
		public BagItem[] astItems;

		public CSBagItemNtf()
		{
		
			// All 100 slots are allocated up front so unpack and load fill existing BagItem
			// objects in place rather than creating them.
			this.astItems = new BagItem[100];
			for (int i = 0; i < 100; i++) {
				this.astItems[i] = new BagItem();
			}
		}

		/// <summary>
		/// Reports success without touching any field; the defaults come from the constructor.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before anything is
			// wrapped.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; on failure the caller's values are
			// left as they were.
			if (_error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION means the current version, so cutVer 5 becomes 1
			// and then passes the BASEVERSION check.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			do {
				_error = destBuf.writeInt32(iCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					return _error;

				// iCnt is written before it is range-checked, so a rejected count still leaves its
				// bytes in destBuf, although the byte[] overload then does not update usedSize.
				if (0 > iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (100 < iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Only the first iCnt items are emitted; for iCnt 3, slots 0 to 2 are packed and
				// slots 3 to 99 are ignored.
				for (int i0 = 0; i0 < iCnt; i0++)
				{
					_error = astItems[i0].pack(ref destBuf, cutVer);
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
			// usedSize is set even when unpacking fails, which shows the caller how far the read
			// got.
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
				_error = srcBuf.readInt32(ref iCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				// iCnt has already been overwritten from the stream at this point, so a rejected
				// count stays stored in the field.
				if (0 > iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (100 < iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Items past iCnt keep whatever they held before this call.
				for (int i0 = 0; i0 < iCnt; i0++)
				{
					_error = astItems[i0].unpack(ref srcBuf, cutVer);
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
				_error = srcBuf.readInt32(ref iCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				// load reads the fixed layout of all 100 slots regardless of iCnt and does not
				// range-check iCnt, so the source must hold every slot; a stream that ends early
				// makes that slot's load return its error.
				for (int i0 = 0; i0 < 100; i0++)
				{
					_error = astItems[i0].load(ref srcBuf, cutVer);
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
				// The count is printed first, so a rejected count still appears in the text before
				// the range error is returned.
				_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) 
					break;

				if (0 > iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (100 < iCnt) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				for (int i0 = 0; i0 < iCnt; i0++)
				{
					if (null == astItems[i0]) {
						continue;
					}
					// Writes an indexed header for the entry, then its fields one level deeper; a
					// negative indent is passed through unchanged instead of being incremented.
					_error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i0, true);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
						break;
					if (0 > indent)
					{
						_error = astItems[i0].visualize(ref destBuf, indent, separator);
					}
					else
					{
						_error = astItems[i0].visualize(ref destBuf, indent +1, separator);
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

			// The wrapper only checks the array and forwards, so the result is whatever the buffer
			// overload returns.
			tsf4g_tdr_csharp.TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is left
			// unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
