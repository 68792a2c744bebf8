/*
 * Serializes a paged list of PetConfigInfo records to and from the TDR binary form, and renders it
 * as indented text. Instances are reused across calls: the constructor fills all 20 slots up
 * front, and unpack and load write into those existing objects instead of allocating new ones.
 * pack and unpack share one field order (bCurPage, wTotalCount, wCurCount, then wCurCount
 * elements), so the two must change together. Each byte-array overload wraps its array in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload, which clamps the requested
 * version before touching any field.
 */
using System;
using tsf4g_tdr_csharp;
using PkgCS;
namespace PkgCS
{
	public class CSPetConfigListNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound cutVer. With both at 1, the clamp in every codec
		/// method turns any request into version 1.
		/// </summary>
		public static readonly uint	BASEVERSION = 1;
		public static readonly uint	CURRVERSION = 1;
		//当前页
		public byte	bCurPage	;
		//宠物总数
		public UInt16	wTotalCount	;
		//当前页数量
		public UInt16	wCurCount	;
		//仔细阅览PetConfigInfo
		public PetConfigInfo[]	astPetConfigList;
		/// <summary>
		/// Fills all 20 slots so the codec loops can call into astPetConfigList[i] without null
		/// checks. The count checks below compare wCurCount against this same capacity of 20.
		/// </summary>
		public CSPetConfigListNtf()
		{
			astPetConfigList = new PetConfigInfo[20]	;
			for (int i=0; i<20; ++i)
				astPetConfigList[i] = new PetConfigInfo();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

			return _error;
		}
		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER when size exceeds the array length, so size
		/// 100 on a 64-byte array fails before any write. buffer and usedSize are updated only when
		/// packing succeeds; after an error they keep the caller's values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size)	;
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer)		;
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer  = destBuf.getBeginPtr()	;
				usedSize = destBuf.getUsedSize()	;
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the newest version, and anything above CURRVERSION is lowered to
			// it. For example, cutVer 5 becomes 1 and is then passed unchanged to each element's
			// pack.
			if (0 == cutVer || CSPetConfigListNtf.CURRVERSION < cutVer)
				cutVer = CSPetConfigListNtf.CURRVERSION;

			if (CSPetConfigListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			// The header is 5 bytes: 1 for bCurPage and 2 each for the two counts.
			_error = destBuf.writeUInt8( bCurPage );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wTotalCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wCurCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// The count is checked only after the header is written. A wCurCount of 21 returns
			// TDR_ERR_REFER_SURPASS_COUNT with the 5 header bytes already in destBuf. Only the
			// first wCurCount slots are packed; the rest are left out of the output.
			if (20 < wCurCount)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0; i<wCurCount; ++i)
			{
				_error = astPetConfigList[i].pack(ref destBuf, cutVer) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, showing how far reading got.
			usedSize  = srcBuf.getUsedSize()	;
			return iRet;

		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSPetConfigListNtf.CURRVERSION < cutVer)
				cutVer = CSPetConfigListNtf.CURRVERSION;

			if (CSPetConfigListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			_error = srcBuf.readUInt8(ref bCurPage)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wTotalCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wCurCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// The count read from the buffer decides how many slots are overwritten. Slots at
			// index wCurCount and above keep whatever an earlier call left in them.
			if (20 < wCurCount)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0; i<wCurCount; ++i)
			{
				_error = astPetConfigList[i].unpack(ref srcBuf, cutVer) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf ssrcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref ssrcBuf, cutVer);
			usedSize  = ssrcBuf.getUsedSize()	;
			return iRet;

		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Reads the same header as unpack, but calls disableEndian on the buffer first and
			// does not test wCurCount against 20.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSPetConfigListNtf.CURRVERSION < cutVer)
				cutVer = CSPetConfigListNtf.CURRVERSION;

			if (CSPetConfigListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			_error = srcBuf.readUInt8(ref bCurPage)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wTotalCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wCurCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// Reads all 20 slots whatever wCurCount says, so the input must hold 20 PetConfigInfo
			// entries after the header.
			for(int i=0; i<20; ++i)
			{
				_error = astPetConfigList[i].load(ref srcBuf, cutVer) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error; 
		}
		/// <summary>
		/// Copies the text into buffer even when visualizing stops on an error, so a partial dump
		/// comes back with the error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// Byte fields print as two hex digits (bCurPage 3 shows as 0x03), while the 16-bit
			// counts print as decimal.
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurPage]", "0x{0:x2}", bCurPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalCount]", "{0:d}", wTotalCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCurCount]", "{0:d}", wCurCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			if (20 < wCurCount)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0; i<wCurCount; ++i)
			{
				if (null == astPetConfigList[i])
					continue;
				_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPetConfigList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				// A negative indent is passed down unchanged. Otherwise each element prints one
				// level deeper than its parent; for example, indent 2 gives the elements indent 3.
				if (0 > indent)
					_error = astPetConfigList[i].visualize(ref destBuf, indent, separator) ;
				else
					_error = astPetConfigList[i].visualize(ref destBuf, indent + 1, separator) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error;
		}
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched. The
		/// byte-array overload above therefore yields that error for any buffer that passes its
		/// length checks.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
