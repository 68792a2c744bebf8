/*
 * Serializes a five-field drop record to and from TDR byte buffers and renders it as text. Each
 * operation has a wrapper that takes a raw byte array, checks it, wraps it in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf, and delegates to an overload that works on that buffer object. pack,
 * unpack and load clamp the version the same way and handle the fields in one fixed order. Each
 * stops at the first error code, so all three must be changed together when a field is added or
 * reordered.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSDropItem : tsf4g_csharp_interface
	{

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both at 1, every clamped cutVer ends as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bItemType;
		public uint dwItemID;
		public int iItemCnt;
		public byte bStar;
		public byte bLevel;
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array (e.g. size 16 with a 10-byte
			// array), is rejected with TDR_ERR_PARTITION_BUF_NOT_ENOUGH before anything is
			// written.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARTITION_BUF_NOT_ENOUGH;
			}
			TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType _error = pack(ref _destBuf, cutVer);
			// buffer and usedSize are replaced only on success, so after an error usedSize keeps
			// the value the caller passed.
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
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, e.g. 0 becomes 1 and 7
			// becomes 1, so the BASEVERSION check below can only fail once BASEVERSION is raised
			// above 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// Fields are written in declaration order, and the first failing write returns at once
			// without undoing the earlier writes; unpack and load read in this same order.
			_error = destBuf.writeUInt8(bItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = destBuf.writeUInt32(dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = destBuf.writeInt32(iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = destBuf.writeUInt8(bStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = destBuf.writeUInt8(bLevel);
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
		// usedSize is assigned even when unpacking fails, unlike pack, so it gives the read
		// buffer's used size at the point of failure.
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
		// Each field is overwritten as it is read, so a failure midway leaves the earlier fields
		// updated and the later ones holding their old values.
		_error = srcBuf.readUInt8(ref bItemType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = srcBuf.readUInt32(ref dwItemID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = srcBuf.readInt32(ref iItemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = srcBuf.readUInt8(ref bStar);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		_error = srcBuf.readUInt8(ref bLevel);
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

   		/// <summary>
   		/// Matches unpack except for the disableEndian call before the version check; srcBuf is
   		/// passed by ref, so that call acts on the caller's buffer.
   		/// </summary>
   		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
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
			_error = srcBuf.readUInt8(ref bItemType); 
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			_error = srcBuf.readUInt32(ref dwItemID); 
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			_error = srcBuf.readInt32(ref iItemCnt); 
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			_error = srcBuf.readUInt8(ref bStar); 
			if ( TdrError.ErrorType.TDR_NO_ERROR != _error )
			{
				return _error;
			}
			_error = srcBuf.readUInt8(ref bLevel); 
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
			// The text gathered so far is returned even when a field fails to print.
			buffer = destBuf.getVisualBuf();

			return _error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// Byte fields use the hex format 0x{0:x2}, e.g. 10 prints as 0x0a, while dwItemID and
			// iItemCnt print in decimal.
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bItemType]","0x{0:x2}",bItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwItemID]","{0:d}",dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemCnt]","{0:d}",iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bStar]","0x{0:x2}",bStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLevel]","0x{0:x2}",bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			return _error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The array is still validated first, so a bad buffer yields
			// TDR_ERR_PARTITION_BUF_NOT_ENOUGH rather than the overload's TDR_ERR_USER.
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
