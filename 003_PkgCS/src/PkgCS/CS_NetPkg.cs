using PkgCS;
namespace PkgCS{
	using System;
	
	using TdrReadBuf = tsf4g_tdr_csharp.TdrReadBuf;
	using TdrWriteBuf = tsf4g_tdr_csharp.TdrWriteBuf;
	using TdrVisualBuf = tsf4g_tdr_csharp.TdrVisualBuf;
	using TdrError = tsf4g_tdr_csharp.TdrError;
	using TdrBufUtil = tsf4g_tdr_csharp.TdrBufUtil;
	
	/// <summary>
	/// Request to strengthen a card. The wire layout is the field order below: bCardType (1 byte),
	/// ullUniqID (8), wMaterialType (2), ullMaterialUniqID (8), so 19 bytes in all with no padding
	/// or length prefix.
	/// </summary>
	public class CSCardStrengthReq : tsf4g_csharp_interface{
		/// <summary>
		/// Both version bounds are 1, so every accepted cutVer resolves to 1 and no field here
		/// depends on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public byte	bCardType;
		public ulong	ullUniqID;
		public ushort	wMaterialType;
		public ulong	ullMaterialUniqID;
		
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		// Rejects a null or empty buffer, and a size larger than the array. A size of zero or less
		// is not rejected here and is left to TdrWriteBuf.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            // The buffer and usedSize are written back only on success. After a failure,
	            // usedSize keeps whatever value the caller passed in.
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	
	        return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "current", and anything newer than CURRVERSION is clamped down
			// to it. Only a version older than BASEVERSION is an error.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			// The do/while(false) lets the first failing write break out with its error code.
			// Fields after the failure are not written, so the buffer may hold a partial message.
			do
			{
				iRet = destBuf.writeUInt8(bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt64(ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt16(wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt64(ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        // Unlike pack, usedSize is set even when unpack fails. On failure it reports how far
	        // reading got before the error.
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Must read fields in exactly the order pack writes them. Reordering either side shifts
		/// every later field.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt64(ref ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt16(ref wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt64(ref ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			
		        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// load reads raw data and disables the byte-order conversion on srcBuf before reading.
		/// Values are therefore taken as stored, while unpack reads the converted form. The srcBuf
		/// passed in stays in that state after the call.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt64(ref ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt16(ref wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt64(ref ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// One-byte fields are printed as two hex digits. The wider fields are printed in
				// decimal.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCardType]", "0x{0:x2}", (int)bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialType]", "{0:d}", wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMaterialUniqID]", "{0:d}", ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				} while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Computes no size. It always returns TDR_ERR_SET_ERROR_TYPE and leaves sizeInfo
		/// unchanged, so the byte[] overload does the same after its parameter check.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
	
	/// <summary>
	/// One card update inside CSCardChangeNtf: bUsing (1 byte), iUpdType (4 bytes, signed), then
	/// the nested CardItem in its own layout.
	/// </summary>
	public class CSCardUpd : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// CURRVERSION 44 is the ceiling for this message. The clamped cutVer is passed on to
		/// stCardItem, so the nested item's layout can vary with it.
		/// </summary>
		public static readonly uint CURRVERSION = 44;
		
		public byte	bUsing;
		public int	iUpdType;
		public CardItem stCardItem;
		
		public CSCardUpd(){
			// Allocated up front so that unpack and load can fill stCardItem in place without a
			// null check.
			stCardItem = new CardItem();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	
	        return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = destBuf.writeUInt8(bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeInt32(iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				// The nested item is written with the same resolved cutVer, so both parts use one
				// version.
				iRet = stCardItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readInt32(ref iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = stCardItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			
		        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readInt32(ref iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = stCardItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUsing]", "0x{0:x2}", (int)bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdType]", "{0:d}", iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCardItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				// A negative indent is passed through unchanged to nested output. Otherwise nested
				// fields are indented one level deeper than this struct.
				if (0 > indent)
				{
					iRet = stCardItem.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stCardItem.visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				} while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
	
	/// <summary>
	/// Notice carrying up to 16 card updates. bUpdatenum says how many entries of astReducelist are
	/// in use.
	/// </summary>
	public class CSCardChangeNtf : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 44;
		
		public byte	bUpdatenum;
		public CSCardUpd[] astReducelist;
		
		public CSCardChangeNtf(){
			// All 16 slots are created at construction. Decoding reuses these objects, so entries
			// beyond bUpdatenum can keep values from an earlier message.
			astReducelist = new CSCardUpd[16];
			for (int i=0; i<16; ++i)
			{
				astReducelist[i] = new CSCardUpd();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	
	        return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = destBuf.writeUInt8(bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
	
				// A count above 16 is refused with TDR_ERR_ARRAY_OVERFLOW before any entry is
				// written. By then the count byte itself has already been written.
				if (16 < bUpdatenum)
				{
				    iRet = TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
				    break;
				}
				// Only the first bUpdatenum entries go on the wire. For example, with a count of
				// 3, one count byte is followed by three CSCardUpd records; with a count of 0,
				// only the count byte is written.
				for (int i=0; i<bUpdatenum; ++i)
				{
					iRet = astReducelist[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
					    break;
					}
	
				}
				// Carries an error from the inner loop out of the do/while, since the inner break
				// only leaves the for loop.
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
			        break;
			        }
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
	
				// The count is checked before any entry is read. A corrupt count above 16 fails
				// here rather than indexing past the 16-slot array.
				if (16 < bUpdatenum)
				{
				    iRet = TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
				    break;
				}
				for (int i=0; i<bUpdatenum; ++i)
				{
					iRet = astReducelist[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
					    break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
			        break;
			        }
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			
		        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				
				// load always reads all 16 entries whatever bUpdatenum says, so the raw data is
				// expected to hold the full fixed-size array. It does not check bUpdatenum against
				// 16.
				for (int i=0; i<16; ++i)
				{
					iRet = astReducelist[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bUpdatenum]", "0x{0:x2}", (int)bUpdatenum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above 16 stops output after the count line. The entries are not printed and
			// TDR_ERR_ARRAY_OVERFLOW is returned.
			if (16 < bUpdatenum)
			{
			    return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
			}
			for (int i=0; i<bUpdatenum; ++i)
			{
				// A null slot is skipped without output, so the printed indices can have gaps.
				if(null == astReducelist[i])
				{
				    continue;
				}
				
				// Prints the array name with index i as a header line for each entry's nested
				// fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[astReducelist]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
				iRet = astReducelist[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
				iRet = astReducelist[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
}
