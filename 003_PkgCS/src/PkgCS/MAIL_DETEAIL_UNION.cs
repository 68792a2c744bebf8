/*
 * Holds one message body chosen by an external selector from 0 to 14 and converts it to and from
 * TDR binary buffers and a readable text dump. The selector is never stored here, so the caller
 * must pass the same value to construct, pack, unpack, load and visualize, and each method touches
 * only the field for that value, leaving the others as they were. Every read or write method first
 * clamps the cut version into the range BASEVERSION to CURRVERSION, and arms tagged with a
 * VERSION_ constant are only written or read when the cut version reaches that constant. On the
 * read side, an arm skipped by the version cut is still created and filled with defaults through
 * its construct. Any error from a sub-call ends the method at once and is returned.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
// MAIL_DETEAIL_UNION
public class MAIL_DETEAIL_UNION 
{
	/// <summary>
	/// Body for selector 0: a single byte that is written, read and printed as is, with no version
	/// gate.
	/// </summary>
	public byte bReserve;                                                     //    (selector)

	/// <summary>
	/// Lowest cut version accepted; pack, unpack and load compare against it after clamping and end
	/// with TDR_ERR_VERSION_CUT_ERROR if the cut version is below it.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Newest layout version; a cut version of 0 or above this value is replaced by it, so cutVer 0
	/// and cutVer 55 both behave as 40.
	/// </summary>
	public static readonly uint CURRVERSION = 40;

	/// <summary>
	/// Minimum cut version at which the attachment arm goes on the wire; with cutVer 5 the test 6
	/// &gt; 5 holds, so pack writes nothing for selectors 1 and 2, and unpack or load builds a
	/// default attachment instead of reading.
	/// </summary>
	public static readonly uint VERSION_stAttachment = 6;
	/// <summary>
	/// Shared body for selector 1 and selector 2; both values take the same branch in every method.
	/// </summary>
	public MAIL_ATTACHMENT stAttachment;

	/// <summary>
	/// The arms for selectors 3 through 11 carry no version constant, so they are written and read
	/// at every cut version from BASEVERSION up.
	/// </summary>
	public MAIL_SYS_NOTICE stSysNotice;

	public MAIL_PERSONNAL stPersonnal;

	public MAIL_LEAGUE stLeague;

	public DETECT_REPORT stDetect;

	public FIGHT_REPORT stFight;

	public FIGHT_REPORT_DETAIL stFightDetail;

	public DETECT_MONSTER_REPORT stDetectMonster;

	public MON_FIGHT_REPORT stMonFight;

	public MON_FIGHT_REPORT_DETAIL stMonFightDetail;

	/// <summary>
	/// Selectors 12 and 13 are gated at 31: with cutVer 30, pack writes no bytes for them and the
	/// read side constructs defaults, while cutVer 31 or higher packs and reads them normally.
	/// </summary>
	public static readonly uint VERSION_stMonAttack = 31;
	public MON_ATTACK_REPORT stMonAttack;

	/// <summary>
	/// Same gate value as stMonAttack, applied to selector 13.
	/// </summary>
	public static readonly uint VERSION_stMonAttackDetail = 31;
	public MON_ATTACK_REPORT_DETAIL stMonAttackDetail;

	/// <summary>
	/// Selector 14 arm, gated at 39; a buffer cut at 38 carries no bytes for it.
	/// </summary>
	public static readonly uint VERSION_stGangInvite = 39;
	public MAIL_GANG_INVITE stGangInvite;

	/// <summary>
	/// Every arm starts null; arms are created lazily by construct, unpack or load for the selector
	/// they are given, and pack and visualize report TDR_ERR_SELECTOR_OR_UNION_NOT_SET for a null
	/// arm they need.
	/// </summary>
	public MAIL_DETEAIL_UNION()
	{
		stAttachment = null;
		stSysNotice = null;
		stPersonnal = null;
		stLeague = null;
		stDetect = null;
		stFight = null;
		stFightDetail = null;
		stDetectMonster = null;
		stMonFight = null;
		stMonFightDetail = null;
		stMonAttack = null;
		stMonAttackDetail = null;
		stGangInvite = null;
	}

	/// <summary>
	/// Prepares the arm for one selector with default values and returns that arm's own construct
	/// result. Selector 0 only zeroes bReserve. A selector outside 0 to 14 matches no branch, so
	/// nothing changes and TDR_NO_ERROR is returned. No version check is made here, so gated arms
	/// are built whatever cut version is used later.
	/// </summary>
	public TdrError.ErrorType construct(Int64 selector) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == selector) 
		{
			bReserve = 0;
		}
		 else if ((1 <= selector) && (selector <= 2)) 
		{
			// An existing instance is kept and only its construct is called, so references the
			// caller already holds still point at this arm.
			if (null == stAttachment)
			{
				stAttachment = new MAIL_ATTACHMENT();
			}
			ret = stAttachment.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (3 == selector) 
		{
			if (null == stSysNotice)
			{
				stSysNotice = new MAIL_SYS_NOTICE();
			}
			ret = stSysNotice.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (4 == selector) 
		{
			if (null == stPersonnal)
			{
				stPersonnal = new MAIL_PERSONNAL();
			}
			ret = stPersonnal.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (5 == selector) 
		{
			if (null == stLeague)
			{
				stLeague = new MAIL_LEAGUE();
			}
			ret = stLeague.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (6 == selector) 
		{
			if (null == stDetect)
			{
				stDetect = new DETECT_REPORT();
			}
			ret = stDetect.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (7 == selector) 
		{
			if (null == stFight)
			{
				stFight = new FIGHT_REPORT();
			}
			ret = stFight.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (8 == selector) 
		{
			if (null == stFightDetail)
			{
				stFightDetail = new FIGHT_REPORT_DETAIL();
			}
			ret = stFightDetail.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (9 == selector) 
		{
			if (null == stDetectMonster)
			{
				stDetectMonster = new DETECT_MONSTER_REPORT();
			}
			ret = stDetectMonster.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (10 == selector) 
		{
			if (null == stMonFight)
			{
				stMonFight = new MON_FIGHT_REPORT();
			}
			ret = stMonFight.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (11 == selector) 
		{
			if (null == stMonFightDetail)
			{
				stMonFightDetail = new MON_FIGHT_REPORT_DETAIL();
			}
			ret = stMonFightDetail.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (12 == selector) 
		{
			if (null == stMonAttack)
			{
				stMonAttack = new MON_ATTACK_REPORT();
			}
			ret = stMonAttack.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (13 == selector) 
		{
			if (null == stMonAttackDetail)
			{
				stMonAttackDetail = new MON_ATTACK_REPORT_DETAIL();
			}
			ret = stMonAttackDetail.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		 else if (14 == selector) 
		{
			if (null == stGangInvite)
			{
				stGangInvite = new MAIL_GANG_INVITE();
			}
			ret = stGangInvite.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		// Reached on success or for a selector with no branch; both return TDR_NO_ERROR.
		return ret;
	}
	/// <summary>
	/// Byte-array entry point: wraps the first size bytes of buffer in a TdrWriteBuf and packs into
	/// it. An empty array or a size larger than the array is rejected before any write. usedSize
	/// and buffer are updated only when packing succeeds, so after a failure the caller's usedSize
	/// keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		// The write buffer is bounded by size, not by the full array length.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The ref buffer is set to the write buffer's start and usedSize to its used size, so
			// the caller reads the result through the ref arguments.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}


	/// <summary>
	/// Writes the arm for selector into destBuf at cut version cutVer. A null arm yields
	/// TDR_ERR_SELECTOR_OR_UNION_NOT_SET, and each arm packs itself with the same cutVer so its own
	/// fields can be cut as well.
	/// </summary>
	public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// Clamp: 0 means newest and values past CURRVERSION are pulled down, e.g. 0 becomes 40 and
		// 45 becomes 40, while 20 stays 20.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		// A cut version under BASEVERSION ends the call before anything is written.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_CUT_ERROR;
		}
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == selector) 
		{
			ret = destBuf.writeUInt8(bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if ((1 <= selector) && (selector <= 2)) 
		{
			// Version gate: the attachment is written only when cutVer is at least 6; below that
			// the arm is skipped with no bytes and no error, even if stAttachment is null.
			if (!(VERSION_stAttachment > cutVer))
			{
				if (null == stAttachment)
				{
					return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
				}
				ret = stAttachment.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (3 == selector) 
		{
			// The ungated arms 3 to 11 all follow this pattern: a null arm is an error; otherwise
			// the arm packs itself.
			if (null == stSysNotice)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stSysNotice.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (4 == selector) 
		{
			if (null == stPersonnal)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stPersonnal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (5 == selector) 
		{
			if (null == stLeague)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stLeague.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (6 == selector) 
		{
			if (null == stDetect)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stDetect.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (7 == selector) 
		{
			if (null == stFight)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stFight.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (8 == selector) 
		{
			if (null == stFightDetail)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stFightDetail.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (9 == selector) 
		{
			if (null == stDetectMonster)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stDetectMonster.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (10 == selector) 
		{
			if (null == stMonFight)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stMonFight.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (11 == selector) 
		{
			if (null == stMonFightDetail)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = stMonFightDetail.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (12 == selector) 
		{
			// Same gate shape as the attachment arm, at 31; e.g. cutVer 30 gives an empty body for
			// selector 12 and TDR_NO_ERROR.
			if (!(VERSION_stMonAttack > cutVer))
			{
				if (null == stMonAttack)
				{
					return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
				}
				ret = stMonAttack.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (13 == selector) 
		{
			if (!(VERSION_stMonAttackDetail > cutVer))
			{
				if (null == stMonAttackDetail)
				{
					return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
				}
				ret = stMonAttackDetail.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (14 == selector) 
		{
			// Gated at 39: at cutVer 39 or 40 a null stGangInvite is an error, while at 38 it is
			// ignored.
			if (!(VERSION_stGangInvite > cutVer))
			{
				if (null == stGangInvite)
				{
					return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
				}
				ret = stGangInvite.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		// A selector outside 0 to 14 falls through to here and writes nothing.
		return ret;
	}
	/// <summary>
	/// Byte-array entry point for reading: checks the array like the pack wrapper, then reads from
	/// the first size bytes. Unlike the pack wrapper, it sets usedSize from the read buffer whether
	/// or not the read succeeded, so after an error it holds the used size at the point reading
	/// stopped.
	/// </summary>
	public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	/// <summary>
	/// Reads the arm for selector from srcBuf and creates it if null, so a fresh object can be
	/// unpacked without calling construct first. The selector and the clamped cut version must
	/// match those used by pack, because the gates decide whether any bytes belong to the arm.
	/// </summary>
	public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_CUT_ERROR;
		}
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == selector) 
		{
			ret = srcBuf.readUInt8(ref bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if ((1 <= selector) && (selector <= 2)) 
		{
			// Data packed at cutVer 6 or above contains the attachment, so it is read here.
			if (!(VERSION_stAttachment > cutVer))
			{
				if (null == stAttachment)
				{
					stAttachment = new MAIL_ATTACHMENT();
				}
				ret = stAttachment.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				// Below version 6 the stream holds no attachment bytes, so nothing is read and the
				// arm gets defaults instead; this mirrors pack, which wrote nothing in that case.
				if (null == stAttachment)
				{
					stAttachment = new MAIL_ATTACHMENT();
				}
				ret = stAttachment.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (3 == selector) 
		{
			if (null == stSysNotice)
			{
				stSysNotice = new MAIL_SYS_NOTICE();
			}
			ret = stSysNotice.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (4 == selector) 
		{
			if (null == stPersonnal)
			{
				stPersonnal = new MAIL_PERSONNAL();
			}
			ret = stPersonnal.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (5 == selector) 
		{
			if (null == stLeague)
			{
				stLeague = new MAIL_LEAGUE();
			}
			ret = stLeague.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (6 == selector) 
		{
			if (null == stDetect)
			{
				stDetect = new DETECT_REPORT();
			}
			ret = stDetect.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (7 == selector) 
		{
			if (null == stFight)
			{
				stFight = new FIGHT_REPORT();
			}
			ret = stFight.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (8 == selector) 
		{
			if (null == stFightDetail)
			{
				stFightDetail = new FIGHT_REPORT_DETAIL();
			}
			ret = stFightDetail.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (9 == selector) 
		{
			if (null == stDetectMonster)
			{
				stDetectMonster = new DETECT_MONSTER_REPORT();
			}
			ret = stDetectMonster.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (10 == selector) 
		{
			if (null == stMonFight)
			{
				stMonFight = new MON_FIGHT_REPORT();
			}
			ret = stMonFight.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (11 == selector) 
		{
			if (null == stMonFightDetail)
			{
				stMonFightDetail = new MON_FIGHT_REPORT_DETAIL();
			}
			ret = stMonFightDetail.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (12 == selector) 
		{
			// Read side of the version 31 gate for selector 12: at cutVer 31 or more the body is
			// read, and below it defaults are built.
			if (!(VERSION_stMonAttack > cutVer))
			{
				if (null == stMonAttack)
				{
					stMonAttack = new MON_ATTACK_REPORT();
				}
				ret = stMonAttack.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stMonAttack)
				{
					stMonAttack = new MON_ATTACK_REPORT();
				}
				ret = stMonAttack.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (13 == selector) 
		{
			// Selector 13 uses the same 31 gate and the same fallback to defaults.
			if (!(VERSION_stMonAttackDetail > cutVer))
			{
				if (null == stMonAttackDetail)
				{
					stMonAttackDetail = new MON_ATTACK_REPORT_DETAIL();
				}
				ret = stMonAttackDetail.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stMonAttackDetail)
				{
					stMonAttackDetail = new MON_ATTACK_REPORT_DETAIL();
				}
				ret = stMonAttackDetail.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (14 == selector) 
		{
			// Selector 14 at cutVer 38 reads zero bytes and leaves a default stGangInvite.
			if (!(VERSION_stGangInvite > cutVer))
			{
				if (null == stGangInvite)
				{
					stGangInvite = new MAIL_GANG_INVITE();
				}
				ret = stGangInvite.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stGangInvite)
				{
					stGangInvite = new MAIL_GANG_INVITE();
				}
				ret = stGangInvite.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		// An unknown selector reads nothing and reports success, so no input is consumed.
		return ret;
	}
	/// <summary>
	/// Same shape as the unpack wrapper, but routes to load: it checks the arguments, builds a
	/// TdrReadBuf over size bytes and takes usedSize from the buffer on success and failure alike.
	/// </summary>
	public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Mirrors unpack with two differences: it first calls disableEndian on srcBuf, and each arm is
	/// read through its own load method instead of unpack. Version clamping, gates and default
	/// construction for skipped arms are the same as in unpack.
	/// </summary>
	public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call comes before the version checks, so the buffer's setting is changed even when
		// the call then fails with a version cut error.
		srcBuf.disableEndian();

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_CUT_ERROR;
		}
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == selector) 
		{
			ret = srcBuf.readUInt8(ref bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if ((1 <= selector) && (selector <= 2)) 
		{
			// Attachment gate at 6, as in pack and unpack.
			if (!(VERSION_stAttachment > cutVer))
			{
				if (null == stAttachment)
				{
					stAttachment = new MAIL_ATTACHMENT();
				}
				ret = stAttachment.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stAttachment)
				{
					stAttachment = new MAIL_ATTACHMENT();
				}
				// Defaults replace reading when the cut version is older than the arm, so later
				// code can use stAttachment without a null check.
				ret = stAttachment.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (3 == selector) 
		{
			if (null == stSysNotice)
			{
				stSysNotice = new MAIL_SYS_NOTICE();
			}
			ret = stSysNotice.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (4 == selector) 
		{
			if (null == stPersonnal)
			{
				stPersonnal = new MAIL_PERSONNAL();
			}
			ret = stPersonnal.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (5 == selector) 
		{
			if (null == stLeague)
			{
				stLeague = new MAIL_LEAGUE();
			}
			ret = stLeague.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (6 == selector) 
		{
			if (null == stDetect)
			{
				stDetect = new DETECT_REPORT();
			}
			ret = stDetect.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (7 == selector) 
		{
			if (null == stFight)
			{
				stFight = new FIGHT_REPORT();
			}
			ret = stFight.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (8 == selector) 
		{
			if (null == stFightDetail)
			{
				stFightDetail = new FIGHT_REPORT_DETAIL();
			}
			ret = stFightDetail.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (9 == selector) 
		{
			if (null == stDetectMonster)
			{
				stDetectMonster = new DETECT_MONSTER_REPORT();
			}
			ret = stDetectMonster.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (10 == selector) 
		{
			if (null == stMonFight)
			{
				stMonFight = new MON_FIGHT_REPORT();
			}
			ret = stMonFight.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (11 == selector) 
		{
			if (null == stMonFightDetail)
			{
				stMonFightDetail = new MON_FIGHT_REPORT_DETAIL();
			}
			ret = stMonFightDetail.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			 {
				return ret;
			}
		}
		 else if (12 == selector) 
		{
			// Selectors 12, 13 and 14 load or construct by the same gate rule as the attachment
			// arm.
			if (!(VERSION_stMonAttack > cutVer))
			{
				if (null == stMonAttack)
				{
					stMonAttack = new MON_ATTACK_REPORT();
				}
				ret = stMonAttack.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stMonAttack)
				{
					stMonAttack = new MON_ATTACK_REPORT();
				}
				ret = stMonAttack.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (13 == selector) 
		{
			if (!(VERSION_stMonAttackDetail > cutVer))
			{
				if (null == stMonAttackDetail)
				{
					stMonAttackDetail = new MON_ATTACK_REPORT_DETAIL();
				}
				ret = stMonAttackDetail.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stMonAttackDetail)
				{
					stMonAttackDetail = new MON_ATTACK_REPORT_DETAIL();
				}
				ret = stMonAttackDetail.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		 else if (14 == selector) 
		{
			if (!(VERSION_stGangInvite > cutVer))
			{
				if (null == stGangInvite)
				{
					stGangInvite = new MAIL_GANG_INVITE();
				}
				ret = stGangInvite.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
			else
			{
				if (null == stGangInvite)
				{
					stGangInvite = new MAIL_GANG_INVITE();
				}
				ret = stGangInvite.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				 {
					return ret;
				}
			}
		}
		// Reached on success or for a selector that matches no branch.
		return ret;
	}

	/// <summary>
	/// Renders into a new TdrVisualBuf and hands back its text through buffer; buffer is assigned
	/// even when an error is returned.
	/// </summary>
	private TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Writes a readable dump of the selected arm. Selector 0 prints bReserve as two hex digits,
	/// e.g. 10 gives 0x0a. Other arms print a bracketed field-name line and then let the arm print
	/// its own fields one level deeper. No version gate is applied here, so a null gated arm
	/// reports TDR_ERR_SELECTOR_OR_UNION_NOT_SET whatever cut version was used to read it.
	/// </summary>
	public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == selector)
		{
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", 
					bReserve ); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if ((1 <= selector) && (selector <= 2))
		{
			// Unlike construct and the read methods, visualize never creates a missing arm.
			if (null == stAttachment)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttachment]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative indent is passed on unchanged rather than increased; e.g. indent 2 gives
			// the child indent 3, while indent -1 stays -1 for the child.
			if (0 > indent)
			{
				ret = stAttachment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stAttachment.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (3 == selector)
		{
			if (null == stSysNotice)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSysNotice]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stSysNotice.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSysNotice.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (4 == selector)
		{
			if (null == stPersonnal)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPersonnal]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stPersonnal.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPersonnal.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (5 == selector)
		{
			if (null == stLeague)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLeague]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stLeague.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLeague.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (6 == selector)
		{
			if (null == stDetect)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDetect]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stDetect.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDetect.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (7 == selector)
		{
			if (null == stFight)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFight]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stFight.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFight.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (8 == selector)
		{
			if (null == stFightDetail)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFightDetail]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stFightDetail.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFightDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (9 == selector)
		{
			if (null == stDetectMonster)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDetectMonster]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stDetectMonster.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDetectMonster.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (10 == selector)
		{
			if (null == stMonFight)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonFight]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stMonFight.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMonFight.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (11 == selector)
		{
			if (null == stMonFightDetail)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonFightDetail]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stMonFightDetail.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMonFightDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (12 == selector)
		{
			if (null == stMonAttack)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonAttack]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stMonAttack.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMonAttack.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (13 == selector)
		{
			if (null == stMonAttackDetail)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonAttackDetail]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stMonAttackDetail.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMonAttackDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (14 == selector)
		{
			if (null == stGangInvite)
			{
				return TdrError.ErrorType.TDR_ERR_SELECTOR_OR_UNION_NOT_SET;
			}
			// The last arm follows the same header-then-nested pattern, with the same
			// negative-indent rule.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangInvite]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stGangInvite.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stGangInvite.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		// A selector outside 0 to 14 prints nothing and returns TDR_NO_ERROR.
		return ret;
	}
}// class MAIL_DETEAIL_UNION

}// namespace PkgCS
