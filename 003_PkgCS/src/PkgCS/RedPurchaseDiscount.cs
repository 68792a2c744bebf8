/*
 * Serializes and deserializes a pair of signed 32-bit integers, iPurchaseid followed by iDiscount,
 * through TDR read and write buffers, and prints them as text. Each byte[] overload checks the
 * array, wraps it, and calls the matching buffer overload. Every encoding path clamps cutVer
 * first, and the fixed field order is shared by pack, unpack and load.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class RedPurchaseDiscount :tsf4g_csharp_interface 
	{
		public int iPurchaseid;
		public int iDiscount;

		public RedPurchaseDiscount()
		{
			// default constructor
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The array must be non-null and non-empty, and size may not exceed its length, or no
			// buffer is created.
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// On failure neither buffer nor usedSize is touched, so a partial write is never
			// reported back.
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// With BASEVERSION and CURRVERSION both 1, any input, including 0 or 7, is normalised
			// to 1, which leaves the check below unreachable.
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Pack FixHead
			iRet = destBuf.writeInt32(this.iPurchaseid);
			// Returns at the first failing write; iDiscount is written only after iPurchaseid
			// succeeds.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iDiscount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is copied from srcBuf regardless of whether the decode succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Unpack Column
			iRet = srcBuf.readInt32(ref this.iPurchaseid);
			// A failed read of iPurchaseid returns before iDiscount is touched, so iDiscount keeps
			// its old value.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iDiscount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian before reading is what separates load from unpack; the field
			// reads themselves are identical.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Unpack Column
			iRet = srcBuf.readInt32(ref this.iPurchaseid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iDiscount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet =TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed in decimal on its own entry with the given indent and
			// separator, stopping at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iPurchaseid]","{0:d}",this.iPurchaseid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iDiscount]","{0:d}",this.iDiscount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_USED_METALIB_INVALID_VERION every time, leaving sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_USED_METALIB_INVALID_VERION;
		}


		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
