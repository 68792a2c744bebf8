/*
 * Serializes a result code followed by a nested CSMarketOneInfo to and from TDR byte buffers, and
 * renders both as text. The raw-array wrappers validate the array and delegate to overloads on
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf. pack, unpack, load and visualize each handle iResult
 * first, then hand the same buffer to the matching method of the nested object, so the nested
 * bytes follow iResult directly. Any code other than TDR_NO_ERROR stops processing and is returned
 * unchanged.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSMarketBuyRes : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iResult;
		public CSMarketOneInfo stMarketOneInfo;
		/// <summary>
		/// The nested object is created here so that pack, unpack, load and visualize can call into
		/// it without a null check; assigning null to stMarketOneInfo makes those calls throw.
		/// </summary>
		public CSMarketBuyRes()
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
			// On failure, buffer and usedSize are left as the caller passed them.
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
			// cutVer 0 or any value above CURRVERSION becomes 1, and this clamped value, not the
			// caller's, is what the nested pack receives.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			_error = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// The nested pack continues writing in the same buffer directly after iResult.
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
		// Assigned whether or not unpacking succeeded.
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
		_error = srcBuf.readInt32(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		// Reads continue from the shared buffer's position just after iResult; a nested failure
		// leaves iResult already overwritten.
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
			// disableEndian is applied to the caller's buffer before iResult is read, and the
			// nested load then receives that same buffer.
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
			_error = srcBuf.readInt32(ref iResult);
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
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// Emits an entry for the nested struct's name before its fields are printed.
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stMarketOneInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			// A negative indent is passed through unchanged, e.g. -1 stays -1, while an indent of
			// 2 becomes 3 for the nested fields.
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
