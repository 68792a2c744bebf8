/*
 * Serializes a one-byte notification type followed by a nested CSMarketOneInfo to and from TDR
 * byte buffers, and renders both as text. The raw-array wrappers validate the array and delegate
 * to overloads on TdrWriteBuf, TdrReadBuf or TdrVisualBuf. pack, unpack, load and visualize each
 * handle bNotifyType first, then pass the same buffer to the matching method of the nested object.
 * A non-success code from either step is returned at once.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSMarketNotify : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bNotifyType;
		public CSMarketOneInfo stMarketOneInfo;
		/// <summary>
		/// Creating the nested object here lets every serialize and visualize path call into it
		/// without a null check; setting stMarketOneInfo to null makes those paths throw.
		/// </summary>
		public CSMarketNotify()
		{
			stMarketOneInfo = new CSMarketOneInfo();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, fails with
			// TDR_ERR_PARTITION_BUF_NOT_ENOUGH before any writing.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARTITION_BUF_NOT_ENOUGH;
			}
			TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType _error = pack(ref _destBuf, cutVer);
			// buffer and usedSize change only on success; after an error both keep the caller's
			// values.
			if (_error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = _destBuf.getBeginPtr();
				usedSize = _destBuf.getUsedSize();
			}
			return _error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or any value above CURRVERSION becomes 1, and the nested pack gets this
			// clamped value, so a caller's 9 reaches it as 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			_error = destBuf.writeUInt8(bNotifyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// The nested fields are written directly after bNotifyType in the same buffer.
			_error = stMarketOneInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			return _error;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_PARTITION_BUF_NOT_ENOUGH;
		}
		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType _error = unpack(ref _srcBuf, cutVer);
		// Assigned even when unpacking fails.
		usedSize = _srcBuf.getUsedSize();
		return _error;
	}


	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
		}
		_error = srcBuf.readUInt8(ref bNotifyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		// Reads continue after bNotifyType in the shared buffer; if the nested read fails,
		// bNotifyType has already been overwritten.
		_error = stMarketOneInfo.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		return _error;
}


   
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARTITION_BUF_NOT_ENOUGH;
			}
			TdrReadBuf srcBuf = new TdrReadBuf ( ref buffer, size );

			TdrError.ErrorType _error = load (ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize(); 
			return _error;
		}

   		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// disableEndian acts on the caller's buffer before bNotifyType is read, and the nested
			// load then receives that same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (( cutVer == 0 ) || ( CURRVERSION  < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			_error = srcBuf.readUInt8(ref bNotifyType);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			_error = stMarketOneInfo.load(ref srcBuf,cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			return _error;
		}
   
   
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return _error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// bNotifyType is printed in hex, e.g. 3 appears as 0x03.
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bNotifyType]","0x{0:x2}",bNotifyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// Emits an entry for the nested struct's name before its fields.
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stMarketOneInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// A negative indent is forwarded unchanged, e.g. -2 stays -2, while 0 becomes 1 for
			// the nested fields.
			if ( 0 > indent )
			{
				_error = stMarketOneInfo.visualize(ref destBuf, indent, separator);
			} 
			else
			{
				_error = stMarketOneInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			return _error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// A bad array gives TDR_ERR_PARTITION_BUF_NOT_ENOUGH; a valid one still ends in the
			// TDR_ERR_USER below.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARTITION_BUF_NOT_ENOUGH;
			}
			TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType _error = getSizeInfo(_srcBuf, ref sizeInfo);

			return _error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Ignores srcBuf, never assigns sizeInfo, and returns TDR_ERR_USER on every call.
			return TdrError.ErrorType.TDR_ERR_USER;
		}

	}
}
