/*
 * Serializes a combat result made of two 32-bit rankings, a reward count byte and up to five
 * RewardItem entries, each of which serializes itself through its own pack, unpack, load and
 * visualize. The byte-array overloads check and wrap the caller's array, then hand off to the
 * buffer-based overloads. pack and unpack carry only the first bRewardNum items. load turns off
 * endian conversion and always reads all five slots. visualize prints the scalar fields and then
 * each counted item one indent level deeper.
 */
namespace PkgCS
{
	public class EndCombatRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		/// <summary>
		/// Both constants are 1, so any cutVer, including 0 or a larger number, is normalized to 1
		/// and the version check never fails.
		/// </summary>
		public static readonly uint CURRVERSION = 1U;
		public uint dwNowRanking;
		public uint dwHighestRanking;
		public byte bRewardNum;
		/// <summary>
		/// Always five preallocated entries; bRewardNum says how many of them pack, unpack and
		/// visualize use.
		/// </summary>
		public RewardItem[] astReward;

		public EndCombatRes()
		{
			// Entries are created up front so unpack and load can fill them in place without null
			// checks.
			astReward = new RewardItem[5];
			for (int i = 0; i < 5; i++)
			{
				astReward[i]=new RewardItem();
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = pack(ref destBuf, cutVer);
			if (errCode == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK)
			{
				// buffer and usedSize are updated only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION before the check
			// below.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			errCode = destBuf.writeUInt32(dwNowRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = destBuf.writeUInt32(dwHighestRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = destBuf.writeUInt8(bRewardNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			// The count is limited to the five slots in astReward; with bRewardNum 3, items 0 to 2
			// are packed and slots 3 and 4 are not written.
			if (5 < bRewardNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
			}
			
			for(int i=0; i<bRewardNum; ++i)
			{
				// Each item writes into the same buffer with the already normalized cutVer, right
				// after the previous item.
				errCode = astReward[i].pack(ref destBuf, cutVer);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}

			}

			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails.
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			errCode = srcBuf.readUInt32(ref dwNowRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = srcBuf.readUInt32(ref dwHighestRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = srcBuf.readUInt8(ref bRewardNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			// A received count above five stops unpacking before the loop, so astReward is never
			// indexed past its fifth slot.
			if (5 < bRewardNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
			}
			
			for(int i=0; i<bRewardNum; ++i)
			{
				// Slots at or beyond the received count are not read and keep whatever they held
				// before this call.
				errCode = astReward[i].unpack(ref srcBuf, cutVer);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}

			}

			return errCode;
		}
	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{ 
			// load uses a fixed layout: endian conversion is turned off, and the count is read but
			// does not limit how many items follow.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			 
			
			errCode = srcBuf.readUInt32(ref dwNowRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = srcBuf.readUInt32(ref dwHighestRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			errCode = srcBuf.readUInt8(ref bRewardNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			
			
			// All five slots are read regardless of bRewardNum, so the input must hold five
			// complete items in load format.
			for(int i=0; i<5; ++i)
			{
				errCode = astReward[i].load(ref srcBuf, cutVer);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}

			}

			return errCode;
		} 
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
		
			// Rankings print in decimal, and the count prints as two hex digits, so 3 shows as
			// 0x03.
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNowRanking]", "{0:d}", dwNowRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
			
			
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighestRanking]", "{0:d}", dwHighestRanking);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
			
			
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardNum]", "0x{0:x2}", bRewardNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
			
			// A count above five ends with an error after the three scalar fields have already
			// been written to destBuf.
			if (5 < bRewardNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
			}
			
			for(int i=0; i < bRewardNum; ++i)
			{
				// A slot set to null is skipped, so it prints nothing instead of throwing.
				if (null == astReward[i])
				{
					continue ;
				}
				
				errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReward]", i, true);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				// A negative indent is passed to the item unchanged; otherwise the item's fields
				// go one level deeper, so an indent of 2 becomes 3.
				if (0 > indent)
				{
					errCode = astReward[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					errCode = astReward[i].visualize(ref destBuf, indent+1, separator);
				}
				
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}

			}

	
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_VARIABLE_STRUCT;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type has no variable-length header, so this always returns
			// TDR_ERR_NOT_VARIABLE_STRUCT and never sets sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
		}
	}
}
