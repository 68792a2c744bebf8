/*
 * Holds one building-operation payload chosen by a numeric selector and moves it between objects,
 * binary buffers and indented text through the tsf4g TDR library. Every method branches on the
 * same selector table: 1–14, 22–24, 25–28, 32–35, 36–38, 40–43 and 45–49 each map a whole range
 * onto one member; 20, 21, 29, 30, 31, 39 and 44 each map one value onto one member; and 254 maps
 * onto the single reserve byte. construct, unpack and load create the chosen member when it is
 * null, while pack and visualize need it set beforehand and fail otherwise. No method here writes
 * or reads the selector itself, so whoever unpacks or loads the bytes must pass the same selector
 * the packer used.
 */
using System;

using tsf4g_tdr_csharp;


namespace PkgCS
{
	/// <summary>
	/// Behaves like a tagged union whose tag lives outside the object. Only the member matching the
	/// selector in a given call is touched, and the other members keep whatever they held before.
	/// One instance can therefore hold several filled members at once if it is reused with
	/// different selectors.
	/// </summary>
	public class CSBuildingOperationData
	{
	    /// <summary>
	    /// Lowest version the pack, unpack and load methods accept. Any cutVer below it, after
	    /// clamping, makes them return TDR_ERR_ARG_VERSION_BELOW_MIN.
	    /// </summary>
	    public readonly static uint BASEVERSION = 1;
	    /// <summary>
	    /// Highest version this class knows. A cutVer of 0 or anything larger than this is replaced
	    /// by it before encoding or decoding starts.
	    /// </summary>
	    public readonly static uint CURRVERSION = 1;
	
	    /// <summary>
	    /// Used for every selector from 1 to 14. It has the same CSLandBlock type as
	    /// stMarketLandBlock but is a separate field, so bytes packed with selector 5 and unpacked
	    /// with selector 31 would land in stMarketLandBlock, not here.
	    /// </summary>
	    public CSLandBlock stLandBlock;    //解锁/买卖地块
	    public CSLandMoveingData stMovingData;    //移动地块
	    public CSNPCWoker stNPCWorker;    //地块工人
	    public CSABSkillLearn stABSkillData;    //科技书修炼/学习
	    public CSForgingData stForgingData;    //装备研究/建材工坊
	    public CSTreviData stWishData;    //许愿池
	    public CSLogisticsTransData stMarketData;    //部落市场
	    /// <summary>
	    /// Used only for selector 31. It is the second CSLandBlock slot and is created, packed and
	    /// shown independently of stLandBlock.
	    /// </summary>
	    public CSLandBlock stMarketLandBlock;    //连营部落
	    public CSCureData stCureData;    //治疗草药园
	    public CSStudyMap stStudyMapData;    //任务书院
	    public CSOpenRegion stOpenRegion;    //开服数据
	    public CSRepairData stRepairData;    //装备修复
	    public CSMainCity stMainCity;    //主基地
	    public CSCampsiteData stCSCampsiteData;    //野营地
	    /// <summary>
	    /// Used only for selector 254 and encoded as one unsigned byte. The constructor does not
	    /// set it, so it starts at 0 through C#'s default field value.
	    /// </summary>
	    public byte bReserve;    //保留字
	
		/// <summary>
		/// Leaves every member reference null so nothing is allocated until a selector asks for it.
		/// As a result, pack or visualize on a fresh instance returns
		/// TDR_ERR_NULL_POINTER_OF_REFER_FIELD for every selector except 254 and the unmatched
		/// ones.
		/// </summary>
		public  CSBuildingOperationData ()  
		{
			stLandBlock= null;
			stMovingData= null;
			stNPCWorker= null;
			stABSkillData= null;
			stForgingData= null;
			stWishData= null;
			stMarketData= null;
			stMarketLandBlock= null;
			stCureData= null;
			stStudyMapData= null;
			stOpenRegion= null;
			stRepairData= null;
			stMainCity= null;
			stCSCampsiteData= null;
		}

		# region pack/unpack
	
	    /// <summary>
	    /// Prepares the one member the selector names by creating it if absent and then calling
	    /// that member's own construct, and returns that call's result. Example: selector 23 falls
	    /// in 22–24, so stABSkillData is created when null and its construct result is returned.
	    /// </summary>
	    public TdrError.ErrorType construct(Int64 selector){
	        TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
	        
	        // Range tests use inclusive bounds on both ends, so 1 and 14 both select stLandBlock
	        // while 15 does not.
	        if ( 1 <= selector && 14 >= selector )
	        {
	            if (null == stLandBlock)
	            {
	                // Creation happens only when the field is null, so an instance that already
	                // exists is kept and reset through its own construct rather than replaced.
	                this.stLandBlock = new CSLandBlock();
	            }	
	
	            // Whatever error code the member's construct returns is passed straight back to
	            // the caller unchanged.
	            ret = this.stLandBlock.construct();
	        }
	        else if ( 20 == selector )
	        {
	            // A single selector value, 20, is the only way to reach stMovingData. The
	            // neighbouring values 15 to 19 match no branch at all.
	            if (null == stMovingData)
	            {
	                this.stMovingData = new CSLandMoveingData();
	            }	
	
	            ret = this.stMovingData.construct();
	        }
	        else if ( 21 == selector )
	        {
	            if (null == stNPCWorker)
	            {
	                this.stNPCWorker = new CSNPCWoker();
	            }	
	
	            ret = this.stNPCWorker.construct();
	        }
	        else if ( 22 <= selector && 24 >= selector )
	        {
	            // Three selectors, 22, 23 and 24, share this one member, so constructing with any
	            // of them resets the same object.
	            if (null == stABSkillData)
	            {
	                this.stABSkillData = new CSABSkillLearn();
	            }	
	
	            ret = this.stABSkillData.construct();
	        }
	        else if ( 25 <= selector && 28 >= selector )
	        {
	            if (null == stForgingData)
	            {
	                this.stForgingData = new CSForgingData();
	            }	
	
	            ret = this.stForgingData.construct();
	        }
	        else if ( 29 == selector )
	        {
	            if (null == stWishData)
	            {
	                this.stWishData = new CSTreviData();
	            }	
	
	            ret = this.stWishData.construct();
	        }
	        else if ( 30 == selector )
	        {
	            if (null == stMarketData)
	            {
	                this.stMarketData = new CSLogisticsTransData();
	            }	
	
	            ret = this.stMarketData.construct();
	        }
	        else if ( 31 == selector )
	        {
	            // Selector 31 constructs the second CSLandBlock slot and leaves stLandBlock
	            // untouched even though both have the same type.
	            if (null == stMarketLandBlock)
	            {
	                this.stMarketLandBlock = new CSLandBlock();
	            }	
	
	            ret = this.stMarketLandBlock.construct();
	        }
	        else if ( 32 <= selector && 35 >= selector )
	        {
	            if (null == stCureData)
	            {
	                this.stCureData = new CSCureData();
	            }	
	
	            ret = this.stCureData.construct();
	        }
	        else if ( 36 <= selector && 38 >= selector )
	        {
	            if (null == stStudyMapData)
	            {
	                this.stStudyMapData = new CSStudyMap();
	            }	
	
	            ret = this.stStudyMapData.construct();
	        }
	        else if ( 39 == selector )
	        {
	            if (null == stOpenRegion)
	            {
	                this.stOpenRegion = new CSOpenRegion();
	            }	
	
	            ret = this.stOpenRegion.construct();
	        }
	        else if ( 40 <= selector && 43 >= selector )
	        {
	            if (null == stRepairData)
	            {
	                this.stRepairData = new CSRepairData();
	            }	
	
	            ret = this.stRepairData.construct();
	        }
	        else if ( 44 == selector )
	        {
	            if (null == stMainCity)
	            {
	                this.stMainCity = new CSMainCity();
	            }	
	
	            ret = this.stMainCity.construct();
	        }
	        else if ( 45 <= selector && 49 >= selector )
	        {
	            // The upper bound 49 is the last structured selector. Values from 50 up to 253
	            // match nothing and return TDR_NO_ERROR without side effects.
	            if (null == stCSCampsiteData)
	            {
	                this.stCSCampsiteData = new CSCampsiteData();
	            }	
	
	            ret = this.stCSCampsiteData.construct();
	        }
	        else if ( 254 == selector )
	        {
	            // The reserve byte is reset directly because it is a value field with no construct
	            // of its own. ret stays TDR_NO_ERROR on this path.
	            this.bReserve = 0;
	        }
	        // For an unmatched selector such as 0, 17 or 100 this returns TDR_NO_ERROR and changes
	        // nothing. Callers cannot tell that case apart from a successful construct by the
	        // result alone.
	        return ret;
	    }
	    
	    /// <summary>
	    /// Convenience overload that wraps a raw byte array in a TdrWriteBuf, packs into it, and
	    /// reports how many bytes were written. buffer and usedSize are written back only when
	    /// packing succeeds, so on any error the caller's array reference and usedSize keep their
	    /// previous values.
	    /// </summary>
	    public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	    {
	        // Rejects an empty array and a size larger than the array. Example: a 64-byte array
	        // with size 100 returns TDR_ERR_INVALID_BUFFER_PARAMETER before any writing is
	        // attempted.
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        // The write buffer is limited to the first size bytes of the array, so a member whose
	        // encoding needs more than size bytes fails inside the member's pack.
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
	        // Delegates to the TdrWriteBuf overload, so the version clamping and selector dispatch
	        // happen in one place for both entry points.
	        TdrError.ErrorType tdr_ret = pack(selector, ref destBuf, cutVer);
	
	        if (TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
	        {
	            // The caller's reference is replaced by whatever the write buffer reports as its
	            // start, and usedSize becomes the count of bytes the pack consumed.
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	        return tdr_ret;
	
	    }
	
	    /// <summary>
	    /// Core encoder. It clamps cutVer, checks that the member chosen by the selector exists,
	    /// and appends that member's encoding, or the reserve byte for 254, to destBuf. It stops at
	    /// the first non-success code and returns that code.
	    /// </summary>
	    public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
	    {
	        // Example: with CURRVERSION 1, a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays
	        // 1.
	        if ( 0 == cutVer || CURRVERSION < cutVer )
	        {
	            cutVer = CURRVERSION;
	        }
	
	        // This check runs after clamping, so it only compares the adjusted value. With both
	        // constants at 1 every clamped cutVer equals 1 and passes.
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_ARG_VERSION_BELOW_MIN;
	        }
	
	        TdrError.ErrorType ret=  TdrError.ErrorType.TDR_NO_ERROR;
	
	        if ( 1 <= selector && 14 >= selector )
	        {
	            // Unlike unpack and load, pack never allocates. A null member means there is
	            // nothing to encode, so the call fails with TDR_ERR_NULL_POINTER_OF_REFER_FIELD
	            // and writes nothing.
	            if (null == stLandBlock) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            // The member encodes itself into the shared destBuf at its current position, using
	            // the clamped cutVer. Only the member's bytes are written here, with no selector
	            // prefix.
	            ret = this.stLandBlock.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 20 == selector )
	        {
	            if (null == stMovingData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stMovingData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 21 == selector )
	        {
	            if (null == stNPCWorker) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stNPCWorker.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 22 <= selector && 24 >= selector )
	        {
	            if (null == stABSkillData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stABSkillData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 25 <= selector && 28 >= selector )
	        {
	            if (null == stForgingData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stForgingData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 29 == selector )
	        {
	            if (null == stWishData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stWishData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 30 == selector )
	        {
	            if (null == stMarketData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stMarketData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 31 == selector )
	        {
	            if (null == stMarketLandBlock) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            // Selector 31 encodes stMarketLandBlock. Selectors 1–14 encode stLandBlock with
	            // the same type's pack, so the two produce the same layout from different objects.
	            ret = this.stMarketLandBlock.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 32 <= selector && 35 >= selector )
	        {
	            if (null == stCureData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stCureData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 36 <= selector && 38 >= selector )
	        {
	            if (null == stStudyMapData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stStudyMapData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 39 == selector )
	        {
	            if (null == stOpenRegion) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stOpenRegion.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 40 <= selector && 43 >= selector )
	        {
	            if (null == stRepairData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stRepairData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 44 == selector )
	        {
	            if (null == stMainCity) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stMainCity.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 45 <= selector && 49 >= selector )
	        {
	            if (null == stCSCampsiteData) 
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = this.stCSCampsiteData.pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 254 == selector )
	        {
	            // The reserve byte is written as exactly one unsigned byte. The member null checks
	            // do not apply because bReserve is a value field.
	            ret = destBuf.writeUInt8(bReserve);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        // An unmatched selector appends nothing and still returns TDR_NO_ERROR, so the outer
	        // overload then reports whatever used size the untouched buffer gives.
	        return ret;
	    }
	
	
	    /// <summary>
	    /// Convenience overload that wraps a raw byte array in a TdrReadBuf and decodes from it.
	    /// Unlike the pack wrapper, usedSize is set even when decoding fails, which tells the
	    /// caller how far reading got before the error.
	    /// </summary>
	    public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	    {
	        // Same guard as in pack: an empty array or a size beyond the array length returns
	        // TDR_ERR_INVALID_BUFFER_PARAMETER and leaves usedSize untouched.
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        // Reading is limited to the first size bytes of the array, so a member whose encoding
	        // runs past size fails inside its own unpack.
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType tdr_ret = unpack(selector, ref srcBuf, cutVer);
	
	        // Assigned regardless of tdr_ret, so on an error this reports the bytes consumed
	        // before the failing read.
	        usedSize = srcBuf.getUsedSize();
	
	        return tdr_ret;
	    }
	
	    /// <summary>
	    /// Core decoder and the counterpart of the pack overload that takes a TdrWriteBuf. It
	    /// clamps cutVer the same way, creates the chosen member when missing, and lets that member
	    /// read itself from srcBuf. The selector must match the one used when packing, because
	    /// nothing in the stream identifies which member follows.
	    /// </summary>
	    public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {
	        if ( 0 == cutVer || CURRVERSION < cutVer )
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_ARG_VERSION_BELOW_MIN;
	        }
	
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	        if ( 1 <= selector && 14 >= selector )
	        {
	            if (null == stLandBlock)
	            {
	                // Lazy creation means decoding into an existing object overwrites the member
	                // in place through its own unpack. No fresh instance is made, so any state
	                // that member's unpack does not set survives.
	                this.stLandBlock = new CSLandBlock();
	            }	
	
	            // On failure the member may already be created and partly filled. That member
	            // stays on this object after the early return.
	            ret = this.stLandBlock.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 20 == selector )
	        {
	            if (null == stMovingData)
	            {
	                this.stMovingData = new CSLandMoveingData();
	            }	
	
	            ret = this.stMovingData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 21 == selector )
	        {
	            if (null == stNPCWorker)
	            {
	                this.stNPCWorker = new CSNPCWoker();
	            }	
	
	            ret = this.stNPCWorker.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 22 <= selector && 24 >= selector )
	        {
	            if (null == stABSkillData)
	            {
	                this.stABSkillData = new CSABSkillLearn();
	            }	
	
	            ret = this.stABSkillData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 25 <= selector && 28 >= selector )
	        {
	            if (null == stForgingData)
	            {
	                this.stForgingData = new CSForgingData();
	            }	
	
	            ret = this.stForgingData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 29 == selector )
	        {
	            if (null == stWishData)
	            {
	                this.stWishData = new CSTreviData();
	            }	
	
	            ret = this.stWishData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 30 == selector )
	        {
	            if (null == stMarketData)
	            {
	                this.stMarketData = new CSLogisticsTransData();
	            }	
	
	            ret = this.stMarketData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 31 == selector )
	        {
	            if (null == stMarketLandBlock)
	            {
	                this.stMarketLandBlock = new CSLandBlock();
	            }	
	
	            // Selector 31 decodes into stMarketLandBlock even though the bytes have the same
	            // layout as the stLandBlock cases, so the selector alone decides which field
	            // receives them.
	            ret = this.stMarketLandBlock.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 32 <= selector && 35 >= selector )
	        {
	            if (null == stCureData)
	            {
	                this.stCureData = new CSCureData();
	            }	
	
	            ret = this.stCureData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 36 <= selector && 38 >= selector )
	        {
	            if (null == stStudyMapData)
	            {
	                this.stStudyMapData = new CSStudyMap();
	            }	
	
	            ret = this.stStudyMapData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 39 == selector )
	        {
	            if (null == stOpenRegion)
	            {
	                this.stOpenRegion = new CSOpenRegion();
	            }	
	
	            ret = this.stOpenRegion.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 40 <= selector && 43 >= selector )
	        {
	            if (null == stRepairData)
	            {
	                this.stRepairData = new CSRepairData();
	            }	
	
	            ret = this.stRepairData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 44 == selector )
	        {
	            if (null == stMainCity)
	            {
	                this.stMainCity = new CSMainCity();
	            }	
	
	            ret = this.stMainCity.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 45 <= selector && 49 >= selector )
	        {
	            if (null == stCSCampsiteData)
	            {
	                this.stCSCampsiteData = new CSCampsiteData();
	            }	
	
	            ret = this.stCSCampsiteData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 254 == selector )
	        {
	            // Reads one unsigned byte straight into bReserve. No other field is changed for
	            // selector 254.
	            ret = srcBuf.readUInt8(ref bReserve);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        // Unmatched selectors read nothing and return TDR_NO_ERROR, so the wrapper's usedSize
	        // reflects no consumption from this call.
	        return ret;
	    }
	
	
	    /// <summary>
	    /// Same wrapping as the byte-array unpack, but it routes to load. That path switches the
	    /// read buffer with disableEndian before decoding.
	    /// </summary>
	    public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	    {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        // The read buffer covers only the first size bytes, as in the unpack wrapper.
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType tdr_ret = load(selector, ref srcBuf,  cutVer);
	
	        // As with unpack, usedSize is updated whether or not load succeeded.
	        usedSize = srcBuf.getUsedSize();
	
	        return tdr_ret;
	    }
	
	    /// <summary>
	    /// Mirrors the unpack overload that takes a TdrReadBuf branch for branch, but calls each
	    /// member's load instead of unpack. Before anything else it calls disableEndian on srcBuf.
	    /// </summary>
	    public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {
	        // Called before the version check, so even a call that then fails with
	        // TDR_ERR_ARG_VERSION_BELOW_MIN has already made this change on srcBuf.
	        srcBuf.disableEndian();
	        
	        // Clamping is identical to pack and unpack, so a cutVer of 0 or above CURRVERSION is
	        // treated as CURRVERSION.
	        if ( 0 == cutVer || CURRVERSION < cutVer )
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_ARG_VERSION_BELOW_MIN;
	        }
	
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	        if ( 1 <= selector && 14 >= selector )
	        {
	            if (null == stLandBlock)
	            {
	                this.stLandBlock = new CSLandBlock();
	            }	
	
	            // The member's own load continues from srcBuf's current position, and any error it
	            // returns stops the dispatch at once.
	            ret = this.stLandBlock.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 20 == selector )
	        {
	            if (null == stMovingData)
	            {
	                this.stMovingData = new CSLandMoveingData();
	            }	
	
	            ret = this.stMovingData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 21 == selector )
	        {
	            if (null == stNPCWorker)
	            {
	                this.stNPCWorker = new CSNPCWoker();
	            }	
	
	            ret = this.stNPCWorker.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 22 <= selector && 24 >= selector )
	        {
	            if (null == stABSkillData)
	            {
	                this.stABSkillData = new CSABSkillLearn();
	            }	
	
	            ret = this.stABSkillData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 25 <= selector && 28 >= selector )
	        {
	            if (null == stForgingData)
	            {
	                this.stForgingData = new CSForgingData();
	            }	
	
	            ret = this.stForgingData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 29 == selector )
	        {
	            if (null == stWishData)
	            {
	                this.stWishData = new CSTreviData();
	            }	
	
	            ret = this.stWishData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 30 == selector )
	        {
	            if (null == stMarketData)
	            {
	                this.stMarketData = new CSLogisticsTransData();
	            }	
	
	            ret = this.stMarketData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 31 == selector )
	        {
	            if (null == stMarketLandBlock)
	            {
	                this.stMarketLandBlock = new CSLandBlock();
	            }	
	
	            // Selector 31 loads into the second CSLandBlock slot, keeping the same
	            // selector-to-field mapping as unpack so both read paths agree.
	            ret = this.stMarketLandBlock.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 32 <= selector && 35 >= selector )
	        {
	            if (null == stCureData)
	            {
	                this.stCureData = new CSCureData();
	            }	
	
	            ret = this.stCureData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 36 <= selector && 38 >= selector )
	        {
	            if (null == stStudyMapData)
	            {
	                this.stStudyMapData = new CSStudyMap();
	            }	
	
	            ret = this.stStudyMapData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 39 == selector )
	        {
	            if (null == stOpenRegion)
	            {
	                this.stOpenRegion = new CSOpenRegion();
	            }	
	
	            ret = this.stOpenRegion.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 40 <= selector && 43 >= selector )
	        {
	            if (null == stRepairData)
	            {
	                this.stRepairData = new CSRepairData();
	            }	
	
	            ret = this.stRepairData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 44 == selector )
	        {
	            if (null == stMainCity)
	            {
	                this.stMainCity = new CSMainCity();
	            }	
	
	            ret = this.stMainCity.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 45 <= selector && 49 >= selector )
	        {
	            if (null == stCSCampsiteData)
	            {
	                this.stCSCampsiteData = new CSCampsiteData();
	            }	
	
	            ret = this.stCSCampsiteData.load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 254 == selector )
	        {
	            // The reserve byte is read with the same one-byte readUInt8 call used in unpack.
	            ret = srcBuf.readUInt8(ref bReserve);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        // As in unpack, a selector outside every range consumes nothing and reports
	        // TDR_NO_ERROR.
	        return ret;
	    }
	
	
	
	
	
	    /// <summary>
	    /// Private helper that renders the chosen member into a new TdrVisualBuf and hands back its
	    /// text. buffer is replaced even when rendering fails, so the caller then receives whatever
	    /// partial text was produced.
	    /// </summary>
	    private TdrError.ErrorType visualize(Int64 selector, ref string buffer, Int32 indent, Char separator)
	    {
	
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	
	        // Delegates to the public overload, so the indent and separator rules are identical
	        // for both entry points.
	        TdrError.ErrorType tdr_ret = visualize(selector, ref destBuf,  indent,separator);
	        buffer = destBuf.getVisualBuf();
	
	        return tdr_ret;
	
	    }
	
	    /// <summary>
	    /// Writes a label line naming the chosen field, then asks that member to write its own
	    /// fields beneath it. For selector 254 it writes the reserve byte in hex instead. Like
	    /// pack, it requires the member to exist and never creates one.
	    /// </summary>
	    public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	        if ( 1 <= selector && 14 >= selector )
	        {
	            // A missing member yields TDR_ERR_NULL_POINTER_OF_REFER_FIELD before any text is
	            // written for this selector.
	            if (null == stLandBlock)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            // The label is the field name in square brackets and is printed at the caller's
	            // indent, before the member's own output.
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            // A negative indent is passed through unchanged, while a non-negative one is
	            // deepened by one level for the nested output. Example: indent 2 prints the label
	            // at 2 and the member at 3, and indent -1 prints both at -1.
	            if (0 > indent)
	            {
	                ret = this.stLandBlock.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stLandBlock.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 20 == selector )
	        {
	            if (null == stMovingData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMovingData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stMovingData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stMovingData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 21 == selector )
	        {
	            if (null == stNPCWorker)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNPCWorker]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stNPCWorker.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stNPCWorker.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 22 <= selector && 24 >= selector )
	        {
	            if (null == stABSkillData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stABSkillData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stABSkillData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stABSkillData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 25 <= selector && 28 >= selector )
	        {
	            if (null == stForgingData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stForgingData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stForgingData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stForgingData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 29 == selector )
	        {
	            if (null == stWishData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWishData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stWishData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stWishData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 30 == selector )
	        {
	            if (null == stMarketData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarketData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stMarketData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stMarketData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 31 == selector )
	        {
	            if (null == stMarketLandBlock)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            // Selector 31 is labelled stMarketLandBlock, so the text output shows which of the
	            // two CSLandBlock slots was filled.
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarketLandBlock]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stMarketLandBlock.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stMarketLandBlock.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 32 <= selector && 35 >= selector )
	        {
	            if (null == stCureData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCureData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stCureData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stCureData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 36 <= selector && 38 >= selector )
	        {
	            if (null == stStudyMapData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStudyMapData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stStudyMapData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stStudyMapData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 39 == selector )
	        {
	            if (null == stOpenRegion)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpenRegion]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stOpenRegion.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stOpenRegion.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 40 <= selector && 43 >= selector )
	        {
	            if (null == stRepairData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRepairData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stRepairData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stRepairData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 44 == selector )
	        {
	            if (null == stMainCity)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMainCity]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            if (0 > indent)
	            {
	                ret = this.stMainCity.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stMainCity.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 45 <= selector && 49 >= selector )
	        {
	            if (null == stCSCampsiteData)
	            {
	                return TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_REFER_FIELD;
	            }
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCampsiteData]", true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            // Same indent rule as the other branches: the campsite member nests one level
	            // deeper unless the indent is negative.
	            if (0 > indent)
	            {
	                ret = this.stCSCampsiteData.visualize( ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.stCSCampsiteData.visualize( ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        else if ( 254 == selector )
	        {
	            // Formatted with the standard .NET hex specifier and a two-digit minimum width.
	            // Example: a bReserve of 7 appears as 0x07, and 200 appears as 0xc8.
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        // Selectors matching no branch produce no text and return TDR_NO_ERROR, just as pack
	        // returns success without writing bytes.
	        return ret;
	    }
		
		# endregion
    };
}
