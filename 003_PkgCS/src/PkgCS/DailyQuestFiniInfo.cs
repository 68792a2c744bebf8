/*
 * Serializes a record of rank, score and up to ten added int values to and from TDR byte buffers,
 * and renders it as text. The byte[] overloads of pack, unpack and load wrap the caller's array in
 * a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads handle the
 * fields in declaration order and return at the first non-success code. pack and unpack move only
 * the first iAddValueCnt entries of AddValue, while load reads all ten slots. The instance fields
 * are the shared state: unpack and load overwrite them in place, and pack and visualize read them.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class DailyQuestFiniInfo : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Both version bounds are 1, so the clamp in each method turns any cutVer of 0 or above 1
		/// into 1, and the BASEVERSION check after it then always passes.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public int iRank;
		public int iScore;
		/// <summary>
		/// Number of meaningful leading entries in AddValue; pack, unpack and visualize require it
		/// to be within 0..10.
		/// </summary>
		public int iAddValueCnt;
		public int[] AddValue;
		
		public DailyQuestFiniInfo()
		{
			// The capacity of ten matches the upper limit checked in every method, and unpack and
			// load write into this array by index in place.
			AddValue = new int[10];
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, and leaves usedSize
			// untouched in that case.
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are assigned only on success, so a failed pack leaves the
				// caller's outputs as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = destBuf.writeInt32((Int32)(iRank));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			iRet = destBuf.writeInt32((Int32)(iScore));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			iRet = destBuf.writeInt32((Int32)(iAddValueCnt));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			// The range is checked after the count has been written, so an out-of-range count
			// returns an error with rank, score and count already in the buffer.
			if((0 > iAddValueCnt))
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_ARRAY_LOW_LIMIT;
			
			if(10 < iAddValueCnt)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			One_Var_3:
			{
				// Only entries 0..iAddValueCnt-1 are written; for example, a count of 3 writes
				// AddValue[0], [1] and [2], and the other seven slots are not serialized.
				for(int i = 0;i < iAddValueCnt; i++)
				{
					iRet = destBuf.writeInt32((Int32)(AddValue[i]));
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is reported even when unpacking fails, showing how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readInt32(ref iRank);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			iRet = srcBuf.readInt32(ref iScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			iRet = srcBuf.readInt32(ref iAddValueCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			// The count is stored in the field before it is validated, so a rejected message still
			// leaves iRank, iScore and the out-of-range count in this object.
			if((0 > iAddValueCnt))
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_ARRAY_LOW_LIMIT;
			
			if(10 < iAddValueCnt)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			One_Var_3:
			{
				// Slots at and beyond the count keep their previous contents, because only the
				// first iAddValueCnt entries are overwritten.
				for(int i = 0;i < iAddValueCnt; i++)
				{
					iRet = srcBuf.readInt32(ref AddValue[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Unlike unpack, load calls disableEndian on the read buffer before reading anything.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readInt32(ref iRank);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			iRet = srcBuf.readInt32(ref iScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			iRet = srcBuf.readInt32(ref iAddValueCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			One_Var_3:
			{
				// Reads all ten slots whatever iAddValueCnt holds, with no range check on the
				// count, so the input must contain the full fixed-size layout.
				for(int i = 0;i < 10; i++)
				{
					iRet = srcBuf.readInt32(ref AddValue[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", iRank);
			
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
			
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddValueCnt]", "{0:d}", iAddValueCnt);
			
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			if((0 > iAddValueCnt))
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_ARRAY_LOW_LIMIT;
			
			if(10 < iAddValueCnt)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			// printArray receives the count, and the loop below appends each value with a leading
			// space and then one separator; for example, values 4 and 7 give " 4 7" and then the
			// separator.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AddValue]", iAddValueCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			One_Var_3:
			{
				for(int i = 0;i < iAddValueCnt; i++)
				{
					iRet = destBuf.sprintf(" {0:d}", AddValue[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
				
				iRet = destBuf.sprintf("{0}", separator);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks the length and size, then returns whatever the buffer overload below reports.
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Returns the link-buffer failure code without reading srcBuf or writing sizeInfo.
			return TdrError.ErrorType.TDR_ERR_PROC_LINKBUF_ARRAY_TYPE_FAILURE;
		}
	}
}
