/*
 * Holds one VIP-level row: four Int16 values, a count nRewardNum, and a fixed array of four
 * AwardItem entries. It moves that row between the object, byte buffers and text with the tdr
 * library. pack and unpack handle the five Int16 fields and then only the first nRewardNum
 * rewards, rejecting a count outside 0..4, while load reads all four rewards without checking the
 * count. The byte[] overloads check the array and hand off to the buffer overloads. Each AwardItem
 * is packed, unpacked, loaded or printed by its own methods, receiving the same cutVer, or the
 * indent one level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class VIPAdd : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;		//base msg version of metalib
		public static readonly uint CURRVERSION = 1;		//max msg version of metalib
		
		public Int16		nVIPLev;		//VIP等级

		public Int16		nHeartRecSpeedAdd;		//体力每小时恢复数增加

		public Int16		nHeartRecLimitAdd;		//体力恢复上限增加

		public Int16		nTroopsLimitAdd;		//出征部队数增加

		public Int16		nRewardNum;		//奖励物品数量

		/// <summary>
		/// Always four elements, created in the constructor; nRewardNum says how many of them pack,
		/// unpack and visualize use.
		/// </summary>
		public AwardItem[]		astRewards;

		/// <summary>
		/// Creating all four AwardItem objects up front lets unpack and load fill them in place
		/// without creating or null-checking them.
		/// </summary>
		public VIPAdd()
		{
			astRewards = new AwardItem[4];
			for (int i = 0; i < 4; i++) 
			{
				astRewards[i] = new AwardItem();

			}
		}

		public TdrError.ErrorType construct()
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;
		}
		
		/// <summary>
		/// Same array checks as the other byte[] entry points. buffer and usedSize are copied back
		/// only when packing succeeds.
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
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_OVERFLOW_FOR_HOSTLAYOUT;
			}



			// The five Int16 fields go first, nRewardNum included, so a reader has the reward
			// count before it reaches the rewards.
			iRet = destBuf.writeInt16(nVIPLev);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt16(nHeartRecSpeedAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt16(nHeartRecLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt16(nTroopsLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = destBuf.writeInt16(nRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			// The count is checked only after it has been written. A count of -1 or 5 therefore
			// fails with part of the record already in destBuf, and the byte[] overload then
			// leaves buffer and usedSize untouched.
			if (0 > nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_LOWER_THAN_LOWERLIMIT_FOR_HOSTLAYOUT;
			}

			if (4 < nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_HIGHER_THAN_UPPERLIMIT_FOR_HOSTLAYOUT;
			}


			// Only the used entries are written. With nRewardNum 2, astRewards[0] and [1] are
			// packed and [2] and [3] are skipped, so the record length depends on the count.
			for (int i0 = 0; i0<nRewardNum; ++i0)
			{
				iRet = astRewards[i0].pack(ref destBuf,cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		
		/// <summary>
		/// usedSize is set even when unpacking fails, showing how far reading got.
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



			iRet = srcBuf.readInt16(ref nVIPLev);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nHeartRecSpeedAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nHeartRecLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nTroopsLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			// The count is checked before it drives the loop over astRewards, so a value above 4
			// read from the buffer cannot index past the four-element array. On this error,
			// nRewardNum already holds the out-of-range value.
			if (0 > nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_LOWER_THAN_LOWERLIMIT_FOR_HOSTLAYOUT;
			}

			if (4 < nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_HIGHER_THAN_UPPERLIMIT_FOR_HOSTLAYOUT;
			}


			// Entries at or beyond nRewardNum are not read and keep whatever they held before.
			for (int i0 = 0; i0<nRewardNum; ++i0)
			{
				iRet = astRewards[i0].unpack(ref srcBuf,cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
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
			// Calls disableEndian on the caller's srcBuf before reading and does not restore it
			// afterwards.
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



			iRet = srcBuf.readInt16(ref nVIPLev);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nHeartRecSpeedAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nHeartRecLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			iRet = srcBuf.readInt16(ref nTroopsLimitAdd);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}



			// No range check follows here, and the loop below does not use the count it just read.
			iRet = srcBuf.readInt16(ref nRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			// All four entries are loaded whatever nRewardNum says; a count of 1 still reads four
			// AwardItem records. This path therefore reads a fixed number of rewards, while unpack
			// reads a variable number.
			for (int i0 = 0; i0<4; ++i0)
			{
				iRet = astRewards[i0].load(ref srcBuf,cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}

			return iRet;
		}




		/// <summary>
		/// buffer receives the text even when visualize stops on an error.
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nVIPLev]", "{0:d}", nVIPLev);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nHeartRecSpeedAdd]", "{0:d}", nHeartRecSpeedAdd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nHeartRecLimitAdd]", "{0:d}", nHeartRecLimitAdd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTroopsLimitAdd]", "{0:d}", nTroopsLimitAdd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRewardNum]", "{0:d}", nRewardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}





			// The count is printed before it is range-checked, so a bad count appears in the
			// output just before the error is returned.
			if (0 > nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_LOWER_THAN_LOWERLIMIT_FOR_HOSTLAYOUT;
			}

			if (4 < nRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_HIGHER_THAN_UPPERLIMIT_FOR_HOSTLAYOUT;
			}

			for (int i0 = 0; i0<nRewardNum; ++i0)
			{
				// Null entries are skipped. The constructor fills all four, but the array is
				// public and can be replaced.
				if (null == astRewards[i0]) continue;
				
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRewards]", i0, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed through unchanged; otherwise each reward is printed
				// one level deeper, so indent 2 becomes 3.
				if( 0 > indent )
				{
					iRet = astRewards[i0].visualize(ref destBuf,indent,separator);
				}
				else 
				{
					iRet = astRewards[i0].visualize(ref destBuf,indent+1,separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;

		}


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
		
		/// <summary>
		/// Always returns TDR_ERR_META_NO_SPRECIFY_CUT without setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_META_NO_SPRECIFY_CUT;
			
			return iRet;
		}
	}

}
