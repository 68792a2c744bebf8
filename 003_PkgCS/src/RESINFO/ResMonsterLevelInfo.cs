/*
 * Holds one record of monster stats and moves it between these public fields and bytes in three
 * ways: pack and unpack use a layout where each of the three strings carries a 4-byte count, load
 * reads a layout where each string fills a fixed 32 bytes, and visualize prints labelled text.
 * Each overload taking a raw array checks it, wraps it in a TDR buffer and hands off to the
 * overload taking that buffer. That overload walks the fields in one fixed order and stops at the
 * first error. The constructor must run first, since it allocates the string arrays; construct
 * then sets the defaults.
 */
using System;

namespace RESINFO
{
	/// <summary>
	/// One flat record whose field order is the wire order: pack, unpack, load and visualize each
	/// visit the fields in the same sequence, so adding, removing or moving a field means changing
	/// all four passes in step. Otherwise a packed record read back by unpack lands its bytes in
	/// the wrong fields.
	/// </summary>
	public class ResMonsterLevelInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the three 32-byte string arrays that construct, pack, unpack and load index
		/// into directly; without them those methods would hit a null array. Numeric fields keep
		/// the C# default of zero here, so fScale is 0 and szAI is all zero bytes until construct
		/// runs.
		/// </summary>
		public ResMonsterLevelInfo()
		{
			szMonsterName = new byte[32];
			szMeshName = new byte[32];
			szAI = new byte[32];
		}
		/// <summary>
		/// Sets every numeric field to zero except fScale, which becomes 1, and copies the default
		/// AI text into szAI. szMonsterName and szMeshName are not touched, so their contents stay
		/// whatever the constructor or a previous read left. The only possible failure is the
		/// length check on the default text; on success the result is always TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			wMonsterID = 0;
			wLevel = 0;
			iHp = 0;
			fSpeed = (float)0.0;
			bAutoCampGroup = 0;
			wMonsterParamIndex = 0;
			nGetCoin = 0;
			iMonsterCategory = 0;
			fAlertRange = (float)0.0;
			fAttackRange = (float)0.0;
			iChaosAttackPoint = 0;
			iPhysicalAttackPoint = 0;
			iMagicAttackPoint = 0;
			iFlameAttackPoint = 0;
			iIceAttackPoint = 0;
			iStormAttackPoint = 0;
			iFlashAttackPoint = 0;
			iPureAttackPoint = 0;
			iPoisonAttackPoint = 0;
			iPhysicalPenetration = 0;
			iMagicPenetration = 0;
			iChaosPenetration = 0;
			iFlamePenetration = 0;
			iIcePenetration = 0;
			iStormPenetration = 0;
			iFlashPenetration = 0;
			iPurePenetration = 0;
			iPoisonPenetration = 0;
			iPhysicalCrit = 0;
			iMagicCrit = 0;
			iPhysicalDefence = 0;
			iMagicDefence = 0;
			iChaosDefence = 0;
			iFlameDefence = 0;
			iIceDefence = 0;
			iStormDefence = 0;
			iFlashDefence = 0;
			iPureDefence = 0;
			iPoisonDefence = 0;
			iBuffHit = 0;
			iStunDefense = 0;
			iSlowDefense = 0;
			iSilenceDefense = 0;
			iConfusionDefense = 0;
			iBanishDefense = 0;
			// fScale is the one numeric field whose default is not zero; a record built with
			// construct and packed without changes therefore carries a scale of 1 rather than 0.
			fScale = (float)1;
			/*use org string*/{
								// Default name placed in szAI; it is plain ASCII text, six
								// characters long.
								string szDefaultValue = "baseai";

								// ASCII encoding gives one byte per character, so the byte count
								// equals the character count here; any character outside ASCII
								// would be turned into a question mark byte rather than expanded.
								byte[] byDefaultValue = System.Text.Encoding.ASCII.GetBytes(szDefaultValue);
								// The text must leave at least one byte of the 32-byte array free
								// for the terminating zero: the limit is 31 bytes, and the
								// default's 6 bytes pass. If this returned, every field above
								// would already be reset while the skill and chance fields below
								// would keep their old values.
								if(byDefaultValue.GetLength(0) > (szAI.GetLength(0) - 1))
								{
													return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
								}

								// Copies only the text bytes; no zero is written after them. In a
								// freshly constructed object index 6 is already zero, so cstrlen
								// in pack later measures the AI name as 6 bytes and writes a count
								// of 7.
								for(int i= 0; i< byDefaultValue.GetLength(0); ++i)
								{
									szAI[i]	= byDefaultValue[i];
								}
			}
			;
			// These resets come after the string block, so they run only when the default AI text
			// fits; an early return above leaves them unchanged.
			iSkill0 = 0;
			iSkill1 = 0;
			iSkill2 = 0;
			iSkill3 = 0;
			iSkill4 = 0;
			iType1 = 0;
			iArgument1 = 0;
			iProb1 = 0;
			iType2 = 0;
			iArgument2 = 0;
			iProb2 = 0;
			iType3 = 0;
			iArgument3 = 0;
			iProb3 = 0;
			iFSMAI = 0;
			// iRet is never reassigned in this method, so reaching this line always reports
			// TDR_NO_ERROR.
			return iRet;
		}
		/// <summary>
		/// Packs into a caller-supplied array, using at most size bytes of it. A null array, an
		/// empty array, or a size larger than the array is rejected before anything is written. On
		/// success usedSize receives the number of bytes written and buffer is replaced by the
		/// writer's start array; on failure neither is assigned, so the caller's usedSize keeps its
		/// previous value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > (buffer.GetLength(0))))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// The writer is bounded by size, not by the array length, so a size of 100 on a
			// 4096-byte array makes any record longer than 100 bytes fail inside the writer.
			tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			ret = pack(ref destBuf, cutVer);
			if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							// buffer is reassigned from the writer rather than left as the array
							// passed in, so callers should read the result through the ref
							// parameter after this call.
							buffer= destBuf.getBeginPtr();
													usedSize = destBuf.getUsedSize();
						}

			return ret;
		}
		/// <summary>
		/// Writes every field in wire order into destBuf, appending after whatever the writer
		/// already holds. The three strings are each written as a 4-byte count followed by the text
		/// and a zero byte; all other fields go out at their own width. The first failing write
		/// ends the method with that error, leaving a partly written record in the buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than this record knows, means "write the current
			// layout". Both BASEVERSION and CURRVERSION are 1, so every input ends as 1 and the
			// BASEVERSION test below never fires with these values; cutVer has no other effect on
			// what is written.
			if((cutVer == 0) ||(CURRVERSION < cutVer))
			{
				cutVer= CURRVERSION;
			}
			if( BASEVERSION > cutVer)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

			// The ID is the first field in all three byte layouts, and unpack and load read it
			// back with readUInt16.
			ret = destBuf.writeUInt16(wMonsterID);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			/*calc the begin pos of the pascal string*/
						int iTmpLeftValue = destBuf.getUsedSize();
						/*save the begin pos of count indicator of the pascal string*/
						ret = destBuf.reserve(sizeof(UInt32));
						// The position before the reservation marks where the 4-byte count will be
						// patched in; the position after it marks where the string bytes start.
						// The count is unknown until the string is written, so space is reserved
						// now and filled in afterwards.
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}
						/*store the begin pos of the array*/
						int iTmpRightValue = destBuf.getUsedSize();
						/*store the exact count of the elements which is not the max count*/
						int iTmpStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMonsterName);
						// cstrlen measures bytes up to the first zero. A result of 32 or more
						// leaves no room in a 32-byte field for the terminator, so the longest
						// name accepted is 31 bytes.
						if(iTmpStrLen >= 32)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
																// Writes exactly the measured bytes, without the
																// terminator; anything after the first zero in the
																// array is not sent.
																ret = destBuf.writeCString(szMonsterName, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										// Explicit terminating zero, which unpack requires as the
										// last counted byte.
										ret = destBuf.writeUInt8((byte)0);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
											return ret;
										}

						/*save the count indicator */
						int iTmpCountInd = destBuf.getUsedSize() - iTmpRightValue;
						// The count covers the text plus its zero byte, and is written back into
						// the reserved slot at the saved position without moving the write
						// position. Example: a 6-byte name makes the writer advance 7 bytes past
						// the slot, so 7 is stored and the field takes 11 bytes in total.
						ret = destBuf.writeUInt32((uint)iTmpCountInd, iTmpLeftValue);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						/*calc the begin pos of the pascal string*/
						 iTmpLeftValue = destBuf.getUsedSize();
						/*save the begin pos of count indicator of the pascal string*/
						ret = destBuf.reserve(sizeof(UInt32));
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}
						/*store the begin pos of the array*/
						 iTmpRightValue = destBuf.getUsedSize();
						/*store the exact count of the elements which is not the max count*/
						 iTmpStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName);
						// Same 31-byte limit for the mesh name, which reuses the temporaries from
						// the first string.
						if(iTmpStrLen >= 32)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
																// The mesh name follows immediately after the
																// monster name's terminator, with its own reserved
																// count slot in front.
																ret = destBuf.writeCString(szMeshName, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										ret = destBuf.writeUInt8((byte)0);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
											return ret;
										}

						/*save the count indicator */
						 iTmpCountInd = destBuf.getUsedSize() - iTmpRightValue;
						// Patches the mesh name's count into its own slot, computed the same way
						// as for the first string: text bytes plus one.
						ret = destBuf.writeUInt32((uint)iTmpCountInd, iTmpLeftValue);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						// From here the fields have fixed widths and no counts; their order must
						// match unpack and load field for field.
						ret = destBuf.writeUInt16(wLevel);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iHp);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeFloat(fSpeed);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// bAutoCampGroup occupies a single byte, the only 8-bit numeric field in the record.
			ret = destBuf.writeUInt8(bAutoCampGroup);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeUInt16(wMonsterParamIndex);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// nGetCoin is the only signed 16-bit field; it is written with writeInt16, while the
			// ID, level and parameter index use writeUInt16.
			ret = destBuf.writeInt16(nGetCoin);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iMonsterCategory);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeFloat(fAlertRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeFloat(fAttackRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// The nine attack values start with Chaos and then Physical and Magic; the penetration
			// and defence groups below put Physical and Magic first and Chaos third, so each
			// group's order has to be kept as written rather than made uniform.
			ret = destBuf.writeInt32(iChaosAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPhysicalAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iMagicAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlameAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iIceAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iStormAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlashAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPureAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPoisonAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Penetration group: Physical, Magic, then Chaos, followed by the same Flame to Poison
			// run as the attack group.
			ret = destBuf.writeInt32(iPhysicalPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iMagicPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iChaosPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlamePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iIcePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iStormPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlashPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPurePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPoisonPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Only two crit values exist, physical and magic, written between the penetration and
			// defence groups.
			ret = destBuf.writeInt32(iPhysicalCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iMagicCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Defence group, in the same order as the penetration group: Physical, Magic, Chaos,
			// then Flame through Poison.
			ret = destBuf.writeInt32(iPhysicalDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iMagicDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iChaosDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlameDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iIceDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iStormDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iFlashDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPureDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iPoisonDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// iBuffHit and the five status defence values follow the defence group and come before
			// fScale.
			ret = destBuf.writeInt32(iBuffHit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iStunDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSlowDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSilenceDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iConfusionDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iBanishDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// fScale is the last fixed-width field before the AI name.
			ret = destBuf.writeFloat(fScale);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						/*calc the begin pos of the pascal string*/
						 iTmpLeftValue = destBuf.getUsedSize();
						/*save the begin pos of count indicator of the pascal string*/
						ret = destBuf.reserve(sizeof(UInt32));
						// The AI name is the third counted string and sits after fScale rather
						// than beside the other two names, so its count slot is reserved at this
						// point in the stream.
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}
						/*store the begin pos of the array*/
						 iTmpRightValue = destBuf.getUsedSize();
						/*store the exact count of the elements which is not the max count*/
						 iTmpStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAI);
						// Same 31-byte limit as the other names; the default text from construct,
						// at 6 bytes, passes.
						if(iTmpStrLen >= 32)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
																// Writes only the measured AI name bytes, as with
																// the other strings; the terminator follows
																// separately.
																ret = destBuf.writeCString(szAI, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										// Explicit terminator for the AI name, which unpack checks
										// as the last counted byte.
										ret = destBuf.writeUInt8((byte)0);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
											return ret;
										}

						/*save the count indicator */
						 iTmpCountInd = destBuf.getUsedSize() - iTmpRightValue;
						// Patches the AI name's count, text length plus one, into the slot
						// reserved before it; the default text gives 7.
						ret = destBuf.writeUInt32((uint)iTmpCountInd, iTmpLeftValue);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						// Five skill values, written in index order 0 to 4.
						ret = destBuf.writeInt32(iSkill0);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSkill1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSkill2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSkill3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iSkill4);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// The three Type, Argument and Prob values are written as triples by index (Type1,
			// Argument1, Prob1, then the second and third triples), not grouped by kind.
			ret = destBuf.writeInt32(iType1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iArgument1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iProb1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iType2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iArgument2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iProb2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iType3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iArgument3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = destBuf.writeInt32(iProb3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// iFSMAI is the final field in every pass.
			ret = destBuf.writeInt32(iFSMAI);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Only reached when every write succeeded, so ret is TDR_NO_ERROR here.
			return ret;
		}
		/// <summary>
		/// Reads a record from the first size bytes of buffer, with the same null, empty and size
		/// checks as pack. Unlike pack, usedSize is assigned whatever the outcome, so after an
		/// error it tells how far the reader got; buffer is passed by ref but not reassigned here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > (buffer.GetLength(0))))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			ret = unpack(ref srcBuf, cutVer);
			// Set after the read even on failure, reporting bytes consumed up to the failing
			// field.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the layout pack writes and overwrites the fields in place as it goes. On an error,
		/// fields before the failing one already hold new values and the rest keep their old ones,
		/// so callers that need all-or-nothing should read into a separate instance.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamp as pack: with both constants at 1 every cutVer becomes 1, and the
			// layout read does not depend on it.
			if((cutVer == 0) ||(CURRVERSION < cutVer))
			{
				cutVer= CURRVERSION;
			}
			if( BASEVERSION > cutVer)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

			// The ID is read first, matching pack's first write.
			ret = srcBuf.readUInt16(ref wMonsterID);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						// The 4-byte count written by pack, covering text plus its terminating
						// zero.
						uint ullVariableSize_0 = 0;
						ret = srcBuf.readUInt32(ref ullVariableSize_0);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
						{ 
							return ret;
						}
						/* do the validate checks here */
						if((int)ullVariableSize_0 > srcBuf.getLeftSize())
						{ 
							// A count larger than the unread bytes would run past the end of the
							// input, so it is reported as a short buffer before any string bytes
							// are read.
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
						}
						// The count may be at most 32, the array length; pack's 31-byte text limit
						// plus the terminator gives exactly this maximum.
						if((int)ullVariableSize_0 > szMonsterName.GetLength(0)) 
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
						// A count of 0 is rejected because even an empty name needs one byte for
						// its terminator; a count of 1 is an empty string.
						if(ullVariableSize_0 < 1)
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
						}
																// Copies exactly the counted bytes into the start of
																// the array; bytes past the count keep their
																// previous contents, and reading stops at the new
																// terminator.
																ret = srcBuf.readCString(ref szMonsterName, (int)ullVariableSize_0);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										// The last counted byte must be the zero that pack writes;
										// a count of 7 over "Goblins" with no zero fails here.
										if(0 != szMonsterName[ullVariableSize_0-1])
										{
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

										/* validate the wrong length with buff indicator which exactly didnt consider the cut policy*/
										int iTmpStrLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMonsterName) + 1);
										// The first zero must be the last counted byte, so no zero
										// may appear inside the text. Example: 7 counted bytes
										// reading "Gob", zero, "li", zero give cstrlen 3, so 3 + 1
										// = 4 differs from 7 and the read fails with a length
										// conflict.
										if (ullVariableSize_0 != iTmpStrLen) 
										{ 
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

						// Count for the mesh name, checked the same way as the monster name:
						// within the unread input, at most 32, at least 1.
						uint ullVariableSize_1 = 0;
						ret = srcBuf.readUInt32(ref ullVariableSize_1);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
						{ 
							return ret;
						}
						/* do the validate checks here */
						if((int)ullVariableSize_1 > srcBuf.getLeftSize())
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
						}
						if((int)ullVariableSize_1 > szMeshName.GetLength(0)) 
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
						if(ullVariableSize_1 < 1)
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
						}
																// Mesh name bytes land at the start of szMeshName;
																// as above, bytes past the count are left as they
																// were.
																ret = srcBuf.readCString(ref szMeshName, (int)ullVariableSize_1);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										// Same terminator check as for the monster name: the last
										// counted mesh byte must be zero.
										if(0 != szMeshName[ullVariableSize_1-1])
										{
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

										/* validate the wrong length with buff indicator which exactly didnt consider the cut policy*/
										 iTmpStrLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName) + 1);
										// Same embedded-zero check for the mesh name: cstrlen + 1
										// must equal the count read.
										if (ullVariableSize_1 != iTmpStrLen) 
										{ 
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

						// Fixed-width fields from here, read in pack's order with the matching
						// signed or unsigned reader for each width.
						ret = srcBuf.readUInt16(ref wLevel);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iHp);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fSpeed);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Single-byte read for bAutoCampGroup, matching pack's writeUInt8.
			ret = srcBuf.readUInt8(ref bAutoCampGroup);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readUInt16(ref wMonsterParamIndex);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Signed 16-bit read for nGetCoin, matching pack's writeInt16.
			ret = srcBuf.readInt16(ref nGetCoin);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMonsterCategory);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fAlertRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fAttackRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Attack group begins with Chaos, matching pack's order.
			ret = srcBuf.readInt32(ref iChaosAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPhysicalAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlameAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIceAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPureAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Penetration group begins with Physical, then Magic and Chaos, matching pack.
			ret = srcBuf.readInt32(ref iPhysicalPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iChaosPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlamePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIcePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPurePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPhysicalCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Defence group, in the penetration group's order.
			ret = srcBuf.readInt32(ref iPhysicalDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iChaosDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlameDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIceDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPureDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iBuffHit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStunDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSlowDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSilenceDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iConfusionDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iBanishDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fScale);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						// Count for the AI name, read after fScale, where pack placed it.
						uint ullVariableSize_2 = 0;
						ret = srcBuf.readUInt32(ref ullVariableSize_2);
						if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
						{ 
							return ret;
						}
						/* do the validate checks here */
						if((int)ullVariableSize_2 > srcBuf.getLeftSize())
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
						}
						if((int)ullVariableSize_2 > szAI.GetLength(0)) 
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
						if(ullVariableSize_2 < 1)
						{ 
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
						}
																// AI name bytes land at the start of szAI; bytes
																// beyond the count keep what was there, such as the
																// default text from construct.
																ret = srcBuf.readCString(ref szAI, (int)ullVariableSize_2);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										// Terminator check for the AI name, as for the other two
										// strings.
										if(0 != szAI[ullVariableSize_2-1])
										{
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

										/* validate the wrong length with buff indicator which exactly didnt consider the cut policy*/
										 iTmpStrLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAI) + 1);
										// Embedded-zero check for the AI name, as for the other
										// two strings.
										if (ullVariableSize_2 != iTmpStrLen) 
										{ 
															return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}

						// Skill values in index order 0 to 4.
						ret = srcBuf.readInt32(ref iSkill0);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill4);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Type, Argument and Prob triples in the same interleaved order pack uses.
			ret = srcBuf.readInt32(ref iType1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iType2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iType3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Last field, matching pack's final write.
			ret = srcBuf.readInt32(ref iFSMAI);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			return ret;
		}
		/// <summary>
		/// Wrapper for load with the same checks and usedSize behaviour as the byte-array unpack:
		/// usedSize is set even when reading fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > (buffer.GetLength(0))))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads a second layout with no count fields: each string is a fixed 32-byte block in the
		/// same position where pack puts its counted string. As in unpack, fields are overwritten
		/// in order and an error leaves earlier fields already changed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's reader before the version check, so the
			// reader is changed even if this method returns early; callers that reuse the reader
			// after load see that change.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamp as pack and unpack; with both constants at 1 it never rejects a
			// value.
			if((cutVer == 0) ||(CURRVERSION < cutVer))
			{
				cutVer= CURRVERSION;
			}
			if( BASEVERSION > cutVer)
						{
							return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

			// The ID comes first, as in the counted layout.
			ret = srcBuf.readUInt16(ref wMonsterID);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						{
										// Always consumes exactly 32 bytes for the monster name.
										// Unlike unpack, the bytes are taken as they are, with no
										// count, terminator or embedded-zero check.
										int iTmpStrLen = 32;
										ret = srcBuf.readCString(ref szMonsterName, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										}
						{
										// The mesh name is likewise a fixed 32-byte block directly
										// after the monster name block.
										int iTmpStrLen = 32;
										ret = srcBuf.readCString(ref szMeshName, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										}
						// The fixed-width fields follow in the same order as pack and unpack.
						ret = srcBuf.readUInt16(ref wLevel);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iHp);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fSpeed);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Single-byte read for bAutoCampGroup.
			ret = srcBuf.readUInt8(ref bAutoCampGroup);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readUInt16(ref wMonsterParamIndex);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt16(ref nGetCoin);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMonsterCategory);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fAlertRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readFloat(ref fAttackRange);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Attack group, Chaos first, as in the other passes.
			ret = srcBuf.readInt32(ref iChaosAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPhysicalAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlameAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIceAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPureAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonAttackPoint);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Penetration group, Physical first.
			ret = srcBuf.readInt32(ref iPhysicalPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iChaosPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlamePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIcePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPurePenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonPenetration);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPhysicalCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicCrit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Defence group, in the penetration order.
			ret = srcBuf.readInt32(ref iPhysicalDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iMagicDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iChaosDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlameDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iIceDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStormDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iFlashDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPureDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iPoisonDefence);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iBuffHit);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iStunDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSlowDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSilenceDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iConfusionDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iBanishDefense);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// fScale is read just before the AI name block.
			ret = srcBuf.readFloat(ref fScale);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

						{
										// The AI name is also a fixed 32-byte block, read without
										// a terminator check.
										int iTmpStrLen = 32;
										ret = srcBuf.readCString(ref szAI, iTmpStrLen);
										if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
										{
															return ret; 
										}

										}
						// Skill values, then the three triples, as in the counted layout.
						ret = srcBuf.readInt32(ref iSkill0);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iSkill4);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iType1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb1);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iType2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb2);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iType3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iArgument3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			ret = srcBuf.readInt32(ref iProb3);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			// Last field of the fixed layout.
			ret = srcBuf.readInt32(ref iFSMAI);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
						{
							return ret;
						}

			return ret;
		}
		/// <summary>
		/// Renders the record as text into a fresh visual buffer. buffer is assigned the rendered
		/// text whether or not rendering succeeded, so after an error it holds the entries printed
		/// up to the failing field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_tdr_csharp.TdrVisualBuf destBuf= new tsf4g_tdr_csharp.TdrVisualBuf();
			iRet = visualize(ref destBuf, indent, separator);
			buffer= destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Appends one labelled entry per field, in the same order as the byte layouts, using the
		/// given indent and separator for each. Integer fields use the "{0:d}" format, float fields
		/// "{0:g}", and the three byte-array names go through printString. The first failing print
		/// ends the method with its error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Labels are the field names in square brackets, so renaming a field leaves its
			// printed label unchanged unless the literal is edited too.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterID]", "{0:d}", wMonsterID);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				// The monster name is printed through printString, which receives the whole
				// 32-byte array rather than a measured length.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMonsterName]", szMonsterName);
				if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
				if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Floats use the general format, so a speed of 1.5 prints as 1.5 and 0 prints as 0,
			// with no fixed decimals.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSpeed]", "{0:g}", fSpeed);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// bAutoCampGroup is a byte but is still printed with the integer "{0:d}" format.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAutoCampGroup]", "{0:d}", bAutoCampGroup);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterParamIndex]", "{0:d}", wMonsterParamIndex);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGetCoin]", "{0:d}", nGetCoin);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCategory]", "{0:d}", iMonsterCategory);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAlertRange]", "{0:g}", fAlertRange);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}", fAttackRange);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosAttackPoint]", "{0:d}", iChaosAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalAttackPoint]", "{0:d}", iPhysicalAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicAttackPoint]", "{0:d}", iMagicAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameAttackPoint]", "{0:d}", iFlameAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceAttackPoint]", "{0:d}", iIceAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormAttackPoint]", "{0:d}", iStormAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashAttackPoint]", "{0:d}", iFlashAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureAttackPoint]", "{0:d}", iPureAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonAttackPoint]", "{0:d}", iPoisonAttackPoint);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalPenetration]", "{0:d}", iPhysicalPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicPenetration]", "{0:d}", iMagicPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosPenetration]", "{0:d}", iChaosPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlamePenetration]", "{0:d}", iFlamePenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcePenetration]", "{0:d}", iIcePenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormPenetration]", "{0:d}", iStormPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashPenetration]", "{0:d}", iFlashPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurePenetration]", "{0:d}", iPurePenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonPenetration]", "{0:d}", iPoisonPenetration);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalCrit]", "{0:d}", iPhysicalCrit);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalDefence]", "{0:d}", iPhysicalDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicDefence]", "{0:d}", iMagicDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosDefence]", "{0:d}", iChaosDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameDefence]", "{0:d}", iFlameDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceDefence]", "{0:d}", iIceDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormDefence]", "{0:d}", iStormDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashDefence]", "{0:d}", iFlashDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureDefence]", "{0:d}", iPureDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonDefence]", "{0:d}", iPoisonDefence);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffHit]", "{0:d}", iBuffHit);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStunDefense]", "{0:d}", iStunDefense);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlowDefense]", "{0:d}", iSlowDefense);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilenceDefense]", "{0:d}", iSilenceDefense);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConfusionDefense]", "{0:d}", iConfusionDefense);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanishDefense]", "{0:d}", iBanishDefense);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// fScale prints as 1 after construct, since that is its default.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}", fScale);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				// The AI name is printed between fScale and the skills, mirroring its position in
				// the byte layouts.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAI]", szAI);
				if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			// Skill values and the three triples print in the same order they are packed.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill0]", "{0:d}", iSkill0);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill1]", "{0:d}", iSkill1);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill2]", "{0:d}", iSkill2);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill3]", "{0:d}", iSkill3);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill4]", "{0:d}", iSkill4);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType1]", "{0:d}", iType1);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument1]", "{0:d}", iArgument1);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb1]", "{0:d}", iProb1);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType2]", "{0:d}", iType2);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument2]", "{0:d}", iArgument2);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb2]", "{0:d}", iProb2);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType3]", "{0:d}", iType3);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument3]", "{0:d}", iArgument3);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb3]", "{0:d}", iProb3);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Final entry; reaching the return below means every print succeeded.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFSMAI]", "{0:d}", iFSMAI);
			if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Checks that buffer is non-empty and size fits it, then wraps it in a reader and
		/// delegates. Since the delegate reports that no size information is set, the result is
		/// either the invalid-buffer error or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never
		/// written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without reading from srcBuf or
		/// touching sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/*base version*/
		public static readonly uint BASEVERSION = 1;
		/*curr version*/
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Record ID, written first as an unsigned 16-bit value in both byte layouts.
		/// </summary>
		public UInt16 wMonsterID;
		/// <summary>
		/// 32-byte zero-terminated name; pack accepts at most 31 text bytes before the first zero,
		/// and unpack accepts a count of 1 to 32.
		/// </summary>
		public byte[] szMonsterName;
		/// <summary>
		/// 32-byte zero-terminated mesh name with the same limits as szMonsterName.
		/// </summary>
		public byte[] szMeshName;
		public UInt16 wLevel;
		public int iHp;
		public float fSpeed;
		/// <summary>
		/// The only single-byte numeric field.
		/// </summary>
		public byte bAutoCampGroup;
		public UInt16 wMonsterParamIndex;
		/// <summary>
		/// Signed 16-bit; it is the only short in the record, written with writeInt16.
		/// </summary>
		public short nGetCoin;
		public int iMonsterCategory;
		public float fAlertRange;
		public float fAttackRange;
		/// <summary>
		/// First of the attack group; its order differs from the penetration and defence groups,
		/// which put Chaos third.
		/// </summary>
		public int iChaosAttackPoint;
		public int iPhysicalAttackPoint;
		public int iMagicAttackPoint;
		public int iFlameAttackPoint;
		public int iIceAttackPoint;
		public int iStormAttackPoint;
		public int iFlashAttackPoint;
		public int iPureAttackPoint;
		public int iPoisonAttackPoint;
		/// <summary>
		/// First of the penetration group, which uses the order Physical, Magic, Chaos, then Flame
		/// to Poison.
		/// </summary>
		public int iPhysicalPenetration;
		public int iMagicPenetration;
		public int iChaosPenetration;
		public int iFlamePenetration;
		public int iIcePenetration;
		public int iStormPenetration;
		public int iFlashPenetration;
		public int iPurePenetration;
		public int iPoisonPenetration;
		public int iPhysicalCrit;
		public int iMagicCrit;
		/// <summary>
		/// First of the defence group, ordered like the penetration group.
		/// </summary>
		public int iPhysicalDefence;
		public int iMagicDefence;
		public int iChaosDefence;
		public int iFlameDefence;
		public int iIceDefence;
		public int iStormDefence;
		public int iFlashDefence;
		public int iPureDefence;
		public int iPoisonDefence;
		public int iBuffHit;
		public int iStunDefense;
		public int iSlowDefense;
		public int iSilenceDefense;
		public int iConfusionDefense;
		public int iBanishDefense;
		/// <summary>
		/// Set to 1 by construct; a constructed-only object holds 0.
		/// </summary>
		public float fScale;
		/// <summary>
		/// 32-byte zero-terminated AI name, defaulted by construct to a six-byte ASCII text; packed
		/// as a counted string after fScale.
		/// </summary>
		public byte[] szAI;
		/// <summary>
		/// Five skill slots, packed in index order 0 to 4 after szAI.
		/// </summary>
		public int iSkill0;
		public int iSkill1;
		public int iSkill2;
		public int iSkill3;
		public int iSkill4;
		/// <summary>
		/// Start of three Type, Argument and Prob triples, packed by index rather than grouped by
		/// kind.
		/// </summary>
		public int iType1;
		public int iArgument1;
		public int iProb1;
		public int iType2;
		public int iArgument2;
		public int iProb2;
		public int iType3;
		public int iArgument3;
		public int iProb3;
		/// <summary>
		/// Last field in every pass; a new field added after it must also be added at the end of
		/// pack, unpack, load and visualize.
		/// </summary>
		public int iFSMAI;
	}
}
