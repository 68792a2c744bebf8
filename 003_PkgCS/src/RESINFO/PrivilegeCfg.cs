/*
 * Holds one row of six numeric values and converts it between the object, a byte buffer and
 * readable text through the tdr library. Each byte[] entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that wrapper. pack, unpack
 * and load all share one field order: nType, iAttribute, nUsedNum, iPrice, iQuantity, iRaidNum. A
 * change to that order or to any field's type has to be made in all three together, and in
 * visualize, or packed data stops reading back.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	//权限表
	public class PrivilegeCfg : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;		//base msg version of metalib
		public static readonly uint CURRVERSION = 1;		//max msg version of metalib
		
		public Int16		nType;		//1-体力 2-勇气 3-出征人员

		public Int32		iAttribute;		//增加的属性 体力上限/勇气上限/出征人员上限

		public Int16		nUsedNum;		//已经使用的购买次数

		public Int32		iPrice;		//本次购买的价格

		public Int32		iQuantity;		//购买的数量

		public Int32		iRaidNum;		//出征次数

		public PrivilegeCfg()
		{
		}

		/// <summary>
		/// Does no initialisation and leaves every field as it is; it only reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. buffer and usedSize are replaced only when packing succeeds, so on error the
		/// caller's usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{				
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
					return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDS_FOR_HOSTLAYOUT;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. For example,
			// cutVer 0 becomes 1, 7 becomes 1, and 1 stays 1, so while both constants are 1 the
			// BASEVERSION test below passes for every input.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_OVERFLOW_FOR_HOSTLAYOUT;
			}



			// Fields are written in declaration order, and the first failing write is returned at
			// once, with the earlier fields already in destBuf.
			iRet = destBuf.writeInt16(nType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iAttribute);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt16(nUsedNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iPrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iQuantity);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iRaidNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}
		
		
		/// <summary>
		/// Unlike pack, this sets usedSize even on failure, so it shows how much of the buffer was
		/// consumed before reading stopped.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) ==0 || size > buffer.GetLength(0))
			{
					return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDS_FOR_HOSTLAYOUT;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_OVERFLOW_FOR_HOSTLAYOUT;
			}



			// Reads in the same order pack writes. On a failure it returns at once, so fields
			// before it hold new values and later ones keep their old ones.
			iRet = srcBuf.readInt16(ref nType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iAttribute);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nUsedNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iPrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iQuantity);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iRaidNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) ==0 || size > buffer.GetLength(0))
			{
					return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDS_FOR_HOSTLAYOUT;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Same read order as unpack, but it first calls disableEndian on the caller's srcBuf
			// and does not undo that before returning.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_OVERFLOW_FOR_HOSTLAYOUT;
			}



			iRet = srcBuf.readInt16(ref nType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iAttribute);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nUsedNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref iPrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref iQuantity);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref iRaidNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}




		/// <summary>
		/// The text is assigned to buffer even when a field fails to print, so the caller gets
		/// whatever was written up to that point.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}




		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed under its bracketed name with the decimal format {0:d}, in the
			// same order as the binary layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttribute]", "{0:d}", iAttribute);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nUsedNum]", "{0:d}", nUsedNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuantity]", "{0:d}", iQuantity);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRaidNum]", "{0:d}", iRaidNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;

		}


		/// <summary>
		/// Applies the same array checks as pack, then defers to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) ==0 || size > buffer.GetLength(0))
			{
					return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDS_FOR_HOSTLAYOUT;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_META_NO_SPRECIFY_CUT for every input and leaves sizeInfo unchanged.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_META_NO_SPRECIFY_CUT;
			
			return iRet;
		}
	}

}
