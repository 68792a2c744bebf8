/*
 * Implements a selector-driven union for the TDR binary protocol library. The caller passes a
 * numeric selector, 0 to 27 with 12 and 14 having no branch, and each operation acts only on the
 * one member that selector names. construct prepares that member, pack writes it to a TdrWriteBuf,
 * unpack and load read it from a TdrReadBuf, and visualize prints it as indented text, all through
 * the same if/else chain in the same selector order. The selector is never stored, so the caller
 * must keep it and pass the same value to every call on the same data. Nested members are separate
 * TDR types whose matching methods are called in turn, and any non-success result stops the chain
 * and is returned unchanged.
 */
using System;

using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// All members exist side by side as ordinary fields rather than sharing storage, so working
	/// with a new selector leaves earlier members as they were: an Int32 keeps its last value and
	/// an object member stays allocated until the caller replaces it.
	/// </summary>
	public class CSAttrdataunion
	{
		/// <summary>
		/// Leaves every object member null, and every Int32 member keeps the runtime default of 0.
		/// As a result, pack and visualize on an object selector return TDR_ERR_ARG_IS_NULL until
		/// construct, unpack or load has allocated that member.
		/// </summary>
		public CSAttrdataunion()
		{
			stHeart = null;
			stLeveldata = null;
			stPositiondata = null;
			stDiamonddata = null;
			stStatusmark = null;
			stSharerecord = null;
			stInvitemark = null;
			stMessagemark = null;
			stWeekreward = null;
			stEndlessnum = null;
			stDailylogin = null;
			stFriendinvitedata = null;
			stVip = null;
		}

		/// <summary>
		/// Initializes only the member for selector. An object member is allocated if null and then
		/// passed to its own construct, and an Int32 member is set to 0. A selector with no branch,
		/// such as 12, 14, -1 or 28, falls through and returns TDR_NO_ERROR with nothing changed,
		/// so a wrong selector is not reported here.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			// Stays TDR_NO_ERROR through the Int32 branches, which make no call that can fail, so
			// only a nested construct can make this method return an error.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == selector)
			{
				if (null == stHeart)
				{
					// An existing instance is reused rather than replaced, so any reference a
					// caller already holds to stHeart is the same object that construct runs on
					// next.
					stHeart = new heartdata();
				}
				ret = stHeart.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// Scalar members have no construct of their own; zero is their starting value for
				// selector 1 and for every selector from 15 to 26.
				iMoney = 0;
			}
			else if (2 == selector)
			{
				if (null == stLeveldata)
				{
					stLeveldata = new leveldata();
				}
				ret = stLeveldata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == stPositiondata)
				{
					stPositiondata = new positiondata();
				}
				ret = stPositiondata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				if (null == stDiamonddata)
				{
					stDiamonddata = new CSDiamonddata();
				}
				ret = stDiamonddata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stStatusmark)
				{
					stStatusmark = new statusmark();
				}
				ret = stStatusmark.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stSharerecord)
				{
					stSharerecord = new sharerecord();
				}
				ret = stSharerecord.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stInvitemark)
				{
					stInvitemark = new invitemark();
				}
				ret = stInvitemark.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (8 == selector)
			{
				if (null == stMessagemark)
				{
					stMessagemark = new messagemark();
				}
				ret = stMessagemark.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (9 == selector)
			{
				if (null == stWeekreward)
				{
					stWeekreward = new weekreward();
				}
				ret = stWeekreward.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stEndlessnum)
				{
					stEndlessnum = new endlessnum();
				}
				ret = stEndlessnum.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stDailylogin)
				{
					stDailylogin = new dailylogin();
				}
				ret = stDailylogin.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (13 == selector)
			{
				// Selector 12 has no branch, so 11 is followed directly by 13; selector 14 is
				// skipped the same way before 15.
				if (null == stFriendinvitedata)
				{
					stFriendinvitedata = new friendinvitedata();
				}
				ret = stFriendinvitedata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (15 == selector)
			{
				// Selectors 15 to 26 are all plain Int32 members handled like selector 1, each
				// reset to 0.
				iEndlessmoneydata = 0;
			}
			else if (16 == selector)
			{
				iPvpmoneydata = 0;
			}
			else if (17 == selector)
			{
				iDotapvpmoneydata = 0;
			}
			else if (18 == selector)
			{
				iAntmoneydata = 0;
			}
			else if (19 == selector)
			{
				iExpeditionData = 0;
			}
			else if (20 == selector)
			{
				iWood = 0;
			}
			else if (21 == selector)
			{
				iWoodStore = 0;
			}
			else if (22 == selector)
			{
				iIron = 0;
			}
			else if (23 == selector)
			{
				iIronStore = 0;
			}
			else if (24 == selector)
			{
				iCrystal = 0;
			}
			else if (25 == selector)
			{
				iCrystalStore = 0;
			}
			else if (26 == selector)
			{
				iGrain = 0;
			}
			else if (27 == selector)
			{
				// Selector 27 is the last branch, so 28 and above are treated like 12 and 14 and
				// change nothing.
				if (null == stVip)
				{
					stVip = new VipAttrData();
				}
				ret = stVip.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Reached by every branch that succeeded and by any unmatched selector; the early
			// returns above only carry nested failures out.
			return ret;
		}

		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size, packs through the buffer
		/// overload below, and only on success hands the array back and reports usedSize. On
		/// failure usedSize keeps whatever value the caller passed in, unlike the unpack and load
		/// wrappers, which always set it.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects an empty array and a size larger than the array. For example, a 16-element
			// array with size 32 fails here before any writing, while a non-empty array with size
			// 0 passes this check and is left to the writer.
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret;
			ret = this.pack(selector, ref destBuf ,cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is reassigned from getBeginPtr, so after a successful call the caller's
				// variable holds whatever array the write buffer reports as its start.
				buffer = destBuf.getBeginPtr();
				// usedSize is taken from the write buffer's count after packing, which covers the
				// one member written for this selector.
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Encodes only the member named by selector into destBuf at the clamped version. Object
		/// members must already be allocated, and a null one gives TDR_ERR_ARG_IS_NULL without
		/// writing. A selector with no branch writes nothing and still returns TDR_NO_ERROR, so the
		/// return code alone does not tell it apart from a successful encoding.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// A cutVer of 0 means the current version, and any value above CURRVERSION is pulled
			// down to it. With both constants at 1, a cutVer of 0, 1 or 7 each becomes 1 here.
			if ((0 == cutVer) || (cutVer>CURRVERSION))
			{
				cutVer = CURRVERSION;
			}
			// Refuses a version below BASEVERSION once clamping is done; unpack and load open with
			// the same pair of checks, so all three pass nested members a version in the same
			// range.
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
			if (0 == selector)
			{
				// Unlike construct and unpack, pack does not allocate a missing member, so a null
				// object here is an error rather than an empty encoding.
				if (null == stHeart)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stHeart.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// Scalar members are written directly with writeInt32 and take no cutVer, so the
				// version only reaches nested object members.
				ret = destBuf.writeInt32(iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				if (null == stLeveldata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stLeveldata.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == stPositiondata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stPositiondata.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				if (null == stDiamonddata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stDiamonddata.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stStatusmark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stStatusmark.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stSharerecord)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stSharerecord.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stInvitemark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stInvitemark.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (8 == selector)
			{
				if (null == stMessagemark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stMessagemark.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (9 == selector)
			{
				if (null == stWeekreward)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stWeekreward.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stEndlessnum)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stEndlessnum.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stDailylogin)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stDailylogin.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (13 == selector)
			{
				if (null == stFriendinvitedata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stFriendinvitedata.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (15 == selector)
			{
				// From here to selector 26 every branch is a single writeInt32 of the field named
				// for that selector.
				ret = destBuf.writeInt32(iEndlessmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (16 == selector)
			{
				ret = destBuf.writeInt32(iPvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (17 == selector)
			{
				ret = destBuf.writeInt32(iDotapvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (18 == selector)
			{
				ret = destBuf.writeInt32(iAntmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (19 == selector)
			{
				ret = destBuf.writeInt32(iExpeditionData);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (20 == selector)
			{
				ret = destBuf.writeInt32(iWood);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (21 == selector)
			{
				ret = destBuf.writeInt32(iWoodStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (22 == selector)
			{
				ret = destBuf.writeInt32(iIron);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (23 == selector)
			{
				ret = destBuf.writeInt32(iIronStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (24 == selector)
			{
				ret = destBuf.writeInt32(iCrystal);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (25 == selector)
			{
				ret = destBuf.writeInt32(iCrystalStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (26 == selector)
			{
				ret = destBuf.writeInt32(iGrain);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (27 == selector)
			{
				// As the final branch, 27 is the highest selector pack encodes; any larger value
				// writes nothing and returns TDR_NO_ERROR.
				if (null == stVip)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stVip.pack(ref destBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Holds either the last branch's result or the initial TDR_NO_ERROR when no branch
			// matched.
			return ret;
		}

		/// <summary>
		/// Reads one member from a byte array by wrapping it in a TdrReadBuf limited to size and
		/// decoding through the buffer overload. usedSize is set from the read buffer even when
		/// decoding fails, so on failure it reports the read buffer's count at the point decoding
		/// stopped.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same array checks as the pack wrapper: an empty array or a size beyond the array
			// length returns before any reading.
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret;
			ret = this.unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Decodes the member named by selector from srcBuf. An object member is allocated when
		/// null; otherwise the existing instance is decoded into through its own unpack. Int32
		/// members are read straight into their fields by ref. An unmatched selector reads nothing
		/// and returns TDR_NO_ERROR, leaving the buffer position where it was.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Same clamping as pack, so the version handed to nested unpack calls is never above
			// CURRVERSION.
			if ((0 == cutVer) || (cutVer>CURRVERSION))
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
			if (0 == selector)
			{
				// Allocating here lets unpack work on a freshly constructed union without a prior
				// construct call for this selector.
				if (null == stHeart)
				{
					stHeart = new heartdata();
				}
				ret = stHeart.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// Reads the value straight into the field through ref, so no separate assignment
				// follows the call.
				ret = srcBuf.readInt32(ref iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				if (null == stLeveldata)
				{
					stLeveldata = new leveldata();
				}
				ret = stLeveldata.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == stPositiondata)
				{
					stPositiondata = new positiondata();
				}
				ret = stPositiondata.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				if (null == stDiamonddata)
				{
					stDiamonddata = new CSDiamonddata();
				}
				ret = stDiamonddata.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stStatusmark)
				{
					stStatusmark = new statusmark();
				}
				ret = stStatusmark.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stSharerecord)
				{
					stSharerecord = new sharerecord();
				}
				ret = stSharerecord.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stInvitemark)
				{
					stInvitemark = new invitemark();
				}
				ret = stInvitemark.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (8 == selector)
			{
				if (null == stMessagemark)
				{
					stMessagemark = new messagemark();
				}
				ret = stMessagemark.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (9 == selector)
			{
				if (null == stWeekreward)
				{
					stWeekreward = new weekreward();
				}
				ret = stWeekreward.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stEndlessnum)
				{
					stEndlessnum = new endlessnum();
				}
				ret = stEndlessnum.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stDailylogin)
				{
					stDailylogin = new dailylogin();
				}
				ret = stDailylogin.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (13 == selector)
			{
				if (null == stFriendinvitedata)
				{
					stFriendinvitedata = new friendinvitedata();
				}
				ret = stFriendinvitedata.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (15 == selector)
			{
				// Selectors 15 to 26 each read one Int32 into their own field exactly as selector
				// 1 does.
				ret = srcBuf.readInt32(ref iEndlessmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (16 == selector)
			{
				ret = srcBuf.readInt32(ref iPvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (17 == selector)
			{
				ret = srcBuf.readInt32(ref iDotapvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (18 == selector)
			{
				ret = srcBuf.readInt32(ref iAntmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (19 == selector)
			{
				ret = srcBuf.readInt32(ref iExpeditionData);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (20 == selector)
			{
				ret = srcBuf.readInt32(ref iWood);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (21 == selector)
			{
				ret = srcBuf.readInt32(ref iWoodStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (22 == selector)
			{
				ret = srcBuf.readInt32(ref iIron);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (23 == selector)
			{
				ret = srcBuf.readInt32(ref iIronStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (24 == selector)
			{
				ret = srcBuf.readInt32(ref iCrystal);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (25 == selector)
			{
				ret = srcBuf.readInt32(ref iCrystalStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (26 == selector)
			{
				ret = srcBuf.readInt32(ref iGrain);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (27 == selector)
			{
				// Selector 27 is the last branch; any larger selector falls through to the final
				// return with nothing read.
				if (null == stVip)
				{
					stVip = new VipAttrData();
				}
				ret = stVip.unpack(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Returns TDR_NO_ERROR when no branch matched, the same as construct and pack do.
			return ret;
		}
		
		/// <summary>
		/// Same as the unpack wrapper except that decoding goes through load, which calls
		/// disableEndian on the read buffer first; usedSize is again set even on failure.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret;
			ret = this.load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Mirrors unpack branch for branch, calling load instead of unpack on nested members and
		/// allocating null object members the same way. The only other difference is the
		/// disableEndian call made before anything else.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Runs before the version check, so srcBuf keeps this setting even when
			// TDR_ERR_CUTVER_TOO_SMALL is returned, and the caller's buffer carries it into any
			// later reads.
			srcBuf.disableEndian();
			
			// Version clamping matches pack and unpack, so the three methods agree on the version
			// given to nested members.
			if ((0 == cutVer) || (cutVer>CURRVERSION))
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
			if (0 == selector)
			{
				// As in unpack, a missing object member is allocated so load can decode into it;
				// an existing one is reused.
				if (null == stHeart)
				{
					stHeart = new heartdata();
				}
				ret = stHeart.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// Int32 members use the same readInt32 call as unpack, and these reads go through
				// the srcBuf on which disableEndian was called.
				ret = srcBuf.readInt32(ref iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				if (null == stLeveldata)
				{
					stLeveldata = new leveldata();
				}
				ret = stLeveldata.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == stPositiondata)
				{
					stPositiondata = new positiondata();
				}
				ret = stPositiondata.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				if (null == stDiamonddata)
				{
					stDiamonddata = new CSDiamonddata();
				}
				ret = stDiamonddata.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stStatusmark)
				{
					stStatusmark = new statusmark();
				}
				ret = stStatusmark.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stSharerecord)
				{
					stSharerecord = new sharerecord();
				}
				ret = stSharerecord.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stInvitemark)
				{
					stInvitemark = new invitemark();
				}
				ret = stInvitemark.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (8 == selector)
			{
				if (null == stMessagemark)
				{
					stMessagemark = new messagemark();
				}
				ret = stMessagemark.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (9 == selector)
			{
				if (null == stWeekreward)
				{
					stWeekreward = new weekreward();
				}
				ret = stWeekreward.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stEndlessnum)
				{
					stEndlessnum = new endlessnum();
				}
				ret = stEndlessnum.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stDailylogin)
				{
					stDailylogin = new dailylogin();
				}
				ret = stDailylogin.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (13 == selector)
			{
				if (null == stFriendinvitedata)
				{
					stFriendinvitedata = new friendinvitedata();
				}
				ret = stFriendinvitedata.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (15 == selector)
			{
				ret = srcBuf.readInt32(ref iEndlessmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (16 == selector)
			{
				ret = srcBuf.readInt32(ref iPvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (17 == selector)
			{
				ret = srcBuf.readInt32(ref iDotapvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (18 == selector)
			{
				ret = srcBuf.readInt32(ref iAntmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (19 == selector)
			{
				ret = srcBuf.readInt32(ref iExpeditionData);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (20 == selector)
			{
				ret = srcBuf.readInt32(ref iWood);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (21 == selector)
			{
				ret = srcBuf.readInt32(ref iWoodStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (22 == selector)
			{
				ret = srcBuf.readInt32(ref iIron);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (23 == selector)
			{
				ret = srcBuf.readInt32(ref iIronStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (24 == selector)
			{
				ret = srcBuf.readInt32(ref iCrystal);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (25 == selector)
			{
				ret = srcBuf.readInt32(ref iCrystalStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (26 == selector)
			{
				ret = srcBuf.readInt32(ref iGrain);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (27 == selector)
			{
				// Selector 27 closes the chain; larger selectors read nothing and return
				// TDR_NO_ERROR.
				if (null == stVip)
				{
					stVip = new VipAttrData();
				}
				ret = stVip.load(ref srcBuf,  cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Carries the last branch's result, or TDR_NO_ERROR when the selector matched no
			// branch.
			return ret;
		}
		
		/// <summary>
		/// Private helper that renders the selected member into a new TdrVisualBuf and returns its
		/// text through buffer. buffer is assigned whether or not rendering succeeded, so on error
		/// it holds the visual buffer's contents at the point rendering stopped.
		/// </summary>
		private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret;
			ret = this.visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Appends readable text for the selected member to destBuf, with no version or size
		/// checks. An object member gets a bracketed name followed by its own visualize output, and
		/// an Int32 member gets one line formatted with {0:d}. A null object member returns
		/// TDR_ERR_ARG_IS_NULL before any text is written, and an unmatched selector writes
		/// nothing.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
			if (0 == selector)
			{
				// The null check comes before the heading so that a missing member adds no partial
				// text.
				if (null == stHeart)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				// Writes the bracketed member name first, using the printVariable overload that
				// takes a bool instead of a format and value, before the nested member adds its
				// own lines.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeart]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed to the nested member unchanged, while zero or a
				// positive value is deepened by one level: indent 2 gives the child 3, and indent
				// -1 gives the child -1.
				if (0 > indent)
				{
					ret = stHeart.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stHeart.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (1 == selector)
			{
				// Scalars print on one line at the given indent using the {0:d} decimal pattern;
				// for an iMoney of 250 the value part reads 250.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				// Each object selector follows the same three steps as selector 0: null check,
				// bracketed heading, then nested visualize with the adjusted indent.
				if (null == stLeveldata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLeveldata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stLeveldata.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stLeveldata.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (3 == selector)
			{
				if (null == stPositiondata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPositiondata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stPositiondata.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stPositiondata.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (4 == selector)
			{
				if (null == stDiamonddata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDiamonddata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stDiamonddata.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stDiamonddata.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stStatusmark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStatusmark]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stStatusmark.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stStatusmark.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stSharerecord)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSharerecord]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stSharerecord.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stSharerecord.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stInvitemark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInvitemark]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stInvitemark.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stInvitemark.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (8 == selector)
			{
				if (null == stMessagemark)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMessagemark]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stMessagemark.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stMessagemark.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (9 == selector)
			{
				if (null == stWeekreward)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeekreward]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stWeekreward.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stWeekreward.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stEndlessnum)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndlessnum]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stEndlessnum.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stEndlessnum.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stDailylogin)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailylogin]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stDailylogin.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stDailylogin.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (13 == selector)
			{
				if (null == stFriendinvitedata)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFriendinvitedata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stFriendinvitedata.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stFriendinvitedata.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (15 == selector)
			{
				// Selectors 15 to 26 print like selector 1, each labelled with its own field name
				// in brackets.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndlessmoneydata]", "{0:d}", iEndlessmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (16 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPvpmoneydata]", "{0:d}", iPvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (17 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDotapvpmoneydata]", "{0:d}", iDotapvpmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (18 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntmoneydata]", "{0:d}", iAntmoneydata);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (19 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpeditionData]", "{0:d}", iExpeditionData);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (20 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWood]", "{0:d}", iWood);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (21 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWoodStore]", "{0:d}", iWoodStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (22 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIron]", "{0:d}", iIron);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (23 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIronStore]", "{0:d}", iIronStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (24 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrystal]", "{0:d}", iCrystal);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (25 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrystalStore]", "{0:d}", iCrystalStore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (26 == selector)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrain]", "{0:d}", iGrain);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (27 == selector)
			{
				// As elsewhere, a null stVip is reported before the heading, so the buffer gets no
				// text for this selector.
				if (null == stVip)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVip]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					// Same indent rule as the other object members: a negative indent is passed on
					// unchanged, otherwise one more level is added.
					ret = stVip.visualize(ref destBuf, (int)indent, (char)(separator));
				}
				else
				{
					ret = stVip.visualize(ref destBuf,(int)(indent+1), (char)(separator));			
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Returns TDR_NO_ERROR when no branch matched, so an unknown selector produces empty
			// output without an error.
			return ret;
		}

		/// <summary>
		/// Lower bound for cutVer in pack, unpack and load: after clamping, any version under this
		/// value is refused with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Upper bound for cutVer; 0 and any larger value are replaced by it. Being equal to
		/// BASEVERSION, it makes 1 the only version nested members receive from this class.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
      /// <summary>
      /// Selector 0; allocated by construct, unpack or load, and required to be non-null by pack
      /// and visualize.
      /// </summary>
      public heartdata stHeart;
      /// <summary>
      /// Selector 1; as with every Int32 member here, it starts at 0 and pack can always write it.
      /// </summary>
      public Int32 iMoney;
      /// <summary>
      /// Selector 2.
      /// </summary>
      public leveldata stLeveldata;
      /// <summary>
      /// Selector 3.
      /// </summary>
      public positiondata stPositiondata;
      /// <summary>
      /// Selector 4.
      /// </summary>
      public CSDiamonddata stDiamonddata;
      /// <summary>
      /// Selector 5.
      /// </summary>
      public statusmark stStatusmark;
      /// <summary>
      /// Selector 6.
      /// </summary>
      public sharerecord stSharerecord;
      /// <summary>
      /// Selector 7.
      /// </summary>
      public invitemark stInvitemark;
      /// <summary>
      /// Selector 8.
      /// </summary>
      public messagemark stMessagemark;
      /// <summary>
      /// Selector 9.
      /// </summary>
      public weekreward stWeekreward;
      /// <summary>
      /// Selector 10.
      /// </summary>
      public endlessnum stEndlessnum;
      /// <summary>
      /// Selector 11; no field maps to 12.
      /// </summary>
      public dailylogin stDailylogin;
      /// <summary>
      /// Selector 13; no field maps to 14.
      /// </summary>
      public friendinvitedata stFriendinvitedata;
      /// <summary>
      /// Selector 15; the Int32 fields from here through iGrain take selectors 15 to 26 in
      /// declaration order.
      /// </summary>
      public Int32 iEndlessmoneydata;
      public Int32 iPvpmoneydata;
      public Int32 iDotapvpmoneydata;
      public Int32 iAntmoneydata;
      /// <summary>
      /// Selector 19.
      /// </summary>
      public Int32 iExpeditionData;
      /// <summary>
      /// Selector 20.
      /// </summary>
      public Int32 iWood;
      public Int32 iWoodStore;
      public Int32 iIron;
      public Int32 iIronStore;
      public Int32 iCrystal;
      public Int32 iCrystalStore;
      /// <summary>
      /// Selector 26, the last Int32 member.
      /// </summary>
      public Int32 iGrain;
      /// <summary>
      /// Selector 27, the highest selector any method handles.
      /// </summary>
      public VipAttrData stVip;
	}
}
