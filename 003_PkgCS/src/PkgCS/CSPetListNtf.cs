/*
 * Serializes a page of PetInfo records to and from the TDR binary format, and prints them as
 * indented text. The page is preceded by wUnlockCount, wBagLevel, bBagCostType, wBagNextNum,
 * wBagCostValue, bCurPage, wTotalCount and wCurCount, in that order. pack, unpack, load and
 * visualize all walk the fields in this same order, so moving a field in one means moving it in
 * all four. The 20-slot astPetList is allocated once and refilled in place by every read. The
 * byte-array overloads only check the array and delegate to the TdrWriteBuf or TdrReadBuf
 * overloads.
 */
using System;
using tsf4g_tdr_csharp;
using PkgCS;
namespace PkgCS
{
	public class CSPetListNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, cutVer 0 and cutVer 7 each clamp to 1.
		/// TDR_ERR_CUTVER_TOO_SMALL can therefore only be returned if BASEVERSION is raised above
		/// 1.
		/// </summary>
		public static readonly uint	BASEVERSION = 1;
		public static readonly uint	CURRVERSION = 1;
		//解锁的宠物数量
		public UInt16	wUnlockCount	;
		//宠物包裹等级
		public UInt16	wBagLevel	;
		//扩充需要代币类型
		public byte	bBagCostType	;
		//扩充后数量
		public UInt16	wBagNextNum	;
		//扩充消耗代币数量
		public UInt16	wBagCostValue	;
		//当前页
		public byte	bCurPage	;
		//宠物总数
		public UInt16	wTotalCount	;
		//当前页数量
		public UInt16	wCurCount	;
		//仔细阅览PetInfo
		public PetInfo[]	astPetList;
		/// <summary>
		/// Creates all 20 PetInfo objects in advance. pack, unpack and load index into the array
		/// directly and rely on every slot in range being non-null.
		/// </summary>
		public CSPetListNtf()
		{
			astPetList = new PetInfo[20]	;
			for (int i=0; i<20; ++i)
				astPetList[i] = new PetInfo();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

			return _error;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, fails with
		/// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. On success, buffer is
		/// reassigned from destBuf.getBeginPtr() and usedSize gets the byte count; a failed pack
		/// leaves both as passed in.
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
			if (0 == cutVer || CSPetListNtf.CURRVERSION < cutVer)
				cutVer = CSPetListNtf.CURRVERSION;

			if (CSPetListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			// The fixed header takes 14 bytes: six 16-bit fields at 2 bytes each, plus the two
			// byte fields bBagCostType and bCurPage.
			_error = destBuf.writeUInt16( wUnlockCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wBagLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt8( bBagCostType );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wBagNextNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wBagCostValue );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt8( bCurPage );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wTotalCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = destBuf.writeUInt16( wCurCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// The limit of 20 matches the array length. It is tested after the 14-byte header has
			// gone into destBuf, so wCurCount 25 returns TDR_ERR_REFER_SURPASS_COUNT with a partly
			// written buffer. With wCurCount 3, only astPetList[0] to astPetList[2] are packed.
			if (20 < wCurCount)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0; i<wCurCount; ++i)
			{
				_error = astPetList[i].pack(ref destBuf, cutVer) ;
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
			// Reports usedSize whether or not unpack succeeded, so callers can see how many bytes
			// were consumed before an error.
			usedSize  = srcBuf.getUsedSize()	;
			return iRet;

		}
		/// <summary>
		/// Returns the first read error. Fields read before the error keep their new values and
		/// later ones keep their old values, so the object can be left half-updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSPetListNtf.CURRVERSION < cutVer)
				cutVer = CSPetListNtf.CURRVERSION;

			if (CSPetListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			_error = srcBuf.readUInt16(ref wUnlockCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagLevel)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt8(ref bBagCostType)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagNextNum)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagCostValue)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt8(ref bCurPage)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wTotalCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wCurCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// wCurCount here comes from the input, so a buffer claiming 25 entries is rejected
			// only after the header values have been stored into the fields.
			if (20 < wCurCount)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0; i<wCurCount; ++i)
			{
				_error = astPetList[i].unpack(ref srcBuf, cutVer) ;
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
			// Unlike unpack, load calls disableEndian on the buffer before reading and skips the
			// 20-entry limit test.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSPetListNtf.CURRVERSION < cutVer)
				cutVer = CSPetListNtf.CURRVERSION;

			if (CSPetListNtf.BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			_error = srcBuf.readUInt16(ref wUnlockCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagLevel)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt8(ref bBagCostType)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagNextNum)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wBagCostValue)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt8(ref bCurPage)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wTotalCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = srcBuf.readUInt16(ref wCurCount)	;
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// All 20 PetInfo entries are loaded whatever the value of wCurCount, so a load input
			// is the 14-byte header followed by 20 full entries.
			for(int i=0; i<20; ++i)
			{
				_error = astPetList[i].load(ref srcBuf, cutVer) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error; 
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		/// <summary>
		/// Prints each field as one labelled line through TdrBufUtil.printVariable, stopping at the
		/// first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockCount]", "{0:d}", wUnlockCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBagLevel]", "{0:d}", wBagLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			// bBagCostType and bCurPage use the "0x{0:x2}" format, so a value of 10 prints as
			// 0x0a; the 16-bit fields use plain decimal.
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBagCostType]", "0x{0:x2}", bBagCostType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBagNextNum]", "{0:d}", wBagNextNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBagCostValue]", "{0:d}", wBagCostValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;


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
				// Null slots are skipped rather than printed. Since the constructor fills every
				// slot, a slot is null only if an entry of astPetList has been set to null after
				// construction.
				if (null == astPetList[i])
					continue;
				// Prints the array name with index i before the element's own fields. Elements get
				// indent + 1, unless indent is negative, in which case the same negative indent is
				// kept.
				_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPetList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;

				if (0 > indent)
					_error = astPetList[i].visualize(ref destBuf, indent, separator) ;
				else
					_error = astPetList[i].visualize(ref destBuf, indent + 1, separator) ;
				if (TdrError.ErrorType.TDR_NO_ERROR != _error)
					return _error;
			}
			return _error;
		}
		/// <summary>
		/// Wraps the first size bytes in a TdrReadBuf and forwards them. The forwarded call always
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
