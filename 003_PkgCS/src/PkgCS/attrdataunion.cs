/*
 * Holds one payload of a tagged union and moves it between objects and TDR buffers; a numeric
 * selector picks which member is active. The selector is never stored in the object. Every call
 * takes it as an argument, so callers must keep it beside the data and pass the same value to
 * construct, pack, unpack, load and visualize. construct and the read paths (unpack, load) create
 * the chosen member when it is null, while pack and visualize require it to exist already. Each
 * byte-array overload checks the array, wraps it in a reader or writer and hands off to the stream
 * overload, which clamps the cut version and switches on the selector.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Only one member is used per call, but nothing here clears the others: a member created for
    /// one selector stays non-null when a later call on the same object uses a different selector.
    /// </summary>
    public class attrdataunion
    {
	/// <summary>
	/// These are the version bounds for cutVer. Every pack, unpack and load lowers cutVer to at
	/// most CURRVERSION and rejects it below BASEVERSION. Both are static readonly fields rather
	/// than constants, so their values are read at run time.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// There is one field per handled selector, and all start null. The case labels map selectors
	/// 0, 1, 2, 4, 11, 16, 17, 19, 20, 22, 24, 26 and 27 to these fields in declaration order.
	/// </summary>
	public heartdata stHeartdata;
	public moneydata stMoneydata;
	public leveldata stLeveldata;
	public CSDiamonddata stDiamonddata;
	public dailylogin stDailylogin;
	public pvpmoneydata stPvpmoneydata;
	public dotapvpmoneydata stDotapvpmoneydata;
	public ExpeditionData stExpeditionData;
	public WoodData stWoodData;
	public IronData stIronData;
	public CrystalData stCrystalData;
	public GrainData stGrainData;
	public VipAttrData stVipAttrData;
	
	/// <summary>
	/// Every member starts null, so pack or visualize on a new object returns
	/// TDR_ERR_NIL_POINTER_IN_WRITE until construct, unpack or load fills the selected member or
	/// the caller assigns it directly.
	/// </summary>
	public attrdataunion()
	{
		stHeartdata = null;
		stMoneydata = null;
		stLeveldata = null;
		stDiamonddata = null;
		stDailylogin = null;
		stPvpmoneydata = null;
		stDotapvpmoneydata = null;
		stExpeditionData = null;
		stWoodData = null;
		stIronData = null;
		stCrystalData = null;
		stGrainData = null;
		stVipAttrData = null;
	}
	
	/// <summary>
	/// Prepares the member for the given selector. It creates the member if it is null, runs that
	/// member's construct and returns its result. An existing member is kept and its construct runs
	/// on that same instance.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A selector with no case leaves the switch and returns TDR_NO_ERROR with nothing created,
		// so a wrong selector is not reported here. For example, selector 3 leaves every field as
		// it was.
		switch (selector)
		{
			case 0:
			{
				if (null == stHeartdata)
				{
					stHeartdata = new heartdata();
				}

				// The member's own error is passed straight back, and the new member stays
				// assigned even when its construct fails.
				ret = stHeartdata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 1:
			{
				if (null == stMoneydata)
				{
					stMoneydata = new moneydata();
				}

				ret = stMoneydata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 2:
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

				break;
			}
			// Selector 3 has no case. The other gaps (5 to 10, 12 to 15, 18, 21, 23 and 25) behave
			// the same way as unknown selectors in every method.
			case 4:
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

				break;
			}
			case 11:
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

				break;
			}
			case 16:
			{
				if (null == stPvpmoneydata)
				{
					stPvpmoneydata = new pvpmoneydata();
				}

				ret = stPvpmoneydata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 17:
			{
				if (null == stDotapvpmoneydata)
				{
					stDotapvpmoneydata = new dotapvpmoneydata();
				}

				ret = stDotapvpmoneydata.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 19:
			{
				if (null == stExpeditionData)
				{
					stExpeditionData = new ExpeditionData();
				}

				ret = stExpeditionData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 20:
			{
				if (null == stWoodData)
				{
					stWoodData = new WoodData();
				}

				ret = stWoodData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 22:
			{
				if (null == stIronData)
				{
					stIronData = new IronData();
				}

				ret = stIronData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 24:
			{
				if (null == stCrystalData)
				{
					stCrystalData = new CrystalData();
				}

				ret = stCrystalData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 26:
			{
				if (null == stGrainData)
				{
					stGrainData = new GrainData();
				}

				ret = stGrainData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			// 27 is the highest handled selector; any larger or negative value matches no case.
			case 27:
			{
				if (null == stVipAttrData)
				{
					stVipAttrData = new VipAttrData();
				}

				ret = stVipAttrData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
		}

		// ret still holds TDR_NO_ERROR at this point, because every failing case has already
		// returned.
		return ret;
	}
	
	/// <summary>
	/// Packs the selected member into a caller array, with size bounding the writer. On success the
	/// method reports through the two ref parameters.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size,
 ref int usedSize, uint cutVer)
	{
		// The array is rejected before any write if it has zero length or if size is larger than
		// its length; for example, size 64 with a 32-byte array fails here.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		// cutVer is passed on as given, and the stream overload clamps it.
		TdrError.ErrorType ret = this.pack((long)selector, ref destBuf, cutVer);
		// buffer and usedSize are written back only on success. After a failure both keep the
		// caller's values, so usedSize says nothing about partial output.
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer is reassigned from the writer's begin pointer, which is why the array is
			// passed by ref.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return ret;
	}

    	/// <summary>
    	/// Writes only the selected member's data to destBuf, not the selector. The reading side
    	/// must therefore get the selector some other way and call unpack with that same value.
    	/// </summary>
    	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered to
		// it. With CURRVERSION at 1, a cutVer of 0, 1 or 5 becomes 1 in every case.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// With both bounds at 1, the clamp leaves cutVer at 1 or more, so this test can fail only
		// after BASEVERSION is raised above 1 and a smaller nonzero cutVer is passed.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL_FOR_USING;
		}

        	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// An unknown selector writes nothing, leaves destBuf unchanged and returns TDR_NO_ERROR.
		switch (selector)
		{
			case 0:
			{
				// A null member is reported as an error instead of being created, so the caller
				// must fill the member before packing it.
				if (null == stHeartdata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				// The member's pack receives the clamped cutVer, not the caller's original
      				// value.
      				ret = stHeartdata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 1:
			{
				if (null == stMoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stMoneydata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 2:
			{
				if (null == stLeveldata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stLeveldata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 4:
			{
				if (null == stDiamonddata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stDiamonddata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 11:
			{
				if (null == stDailylogin)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stDailylogin.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 16:
			{
				if (null == stPvpmoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stPvpmoneydata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 17:
			{
				if (null == stDotapvpmoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stDotapvpmoneydata.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 19:
			{
				if (null == stExpeditionData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stExpeditionData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 20:
			{
				if (null == stWoodData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stWoodData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 22:
			{
				if (null == stIronData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stIronData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 24:
			{
				if (null == stCrystalData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stCrystalData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 26:
			{
				if (null == stGrainData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stGrainData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 27:
			{
				if (null == stVipAttrData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}

      				ret = stVipAttrData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
		}

		// The method reaches this point only after a successful member pack or an unknown
		// selector.
		return ret;
	}

	/// <summary>
	/// Reads the selected member from buffer, with size bounding the reader. Unlike pack, usedSize
	/// is set from the reader whatever the result.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size,
 ref int usedSize, uint cutVer)
	{
		// This applies the same array checks as pack: a zero-length array, or a size past its end,
		// fails before anything is read.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		// cutVer is passed on unclamped, and the stream overload applies the clamp.
		TdrError.ErrorType ret = this.unpack(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;

	}
	
	/// <summary>
	/// Fills the selected member from srcBuf, creating it first if it is null. Members for other
	/// selectors are not touched, so an object reused across reads can keep non-null members from
	/// earlier selectors.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This is the same clamp as pack, so a reader passing a cutVer of 0 reads at CURRVERSION.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL_FOR_USING;
		}
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// An unknown selector reads nothing from srcBuf and still returns TDR_NO_ERROR.
		switch (selector)
		{
			case 0:
			{
				// Creating the member on demand lets a fresh object be read into without calling
				// construct first.
				if (null == stHeartdata)
        		{
            		stHeartdata = new heartdata(); 
        		}

        		// If the member's unpack fails, the member stays assigned and its error is
        		// returned unchanged.
        		ret = stHeartdata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 1:
			{
				if (null == stMoneydata)
        		{
            		stMoneydata = new moneydata(); 
        		}

        		ret = stMoneydata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 2:
			{
				if (null == stLeveldata)
        		{
            		stLeveldata = new leveldata(); 
        		}

        		ret = stLeveldata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 4:
			{
				if (null == stDiamonddata)
        		{
            		stDiamonddata = new CSDiamonddata(); 
        		}

        		ret = stDiamonddata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 11:
			{
				if (null == stDailylogin)
        		{
            		stDailylogin = new dailylogin(); 
        		}

        		ret = stDailylogin.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 16:
			{
				if (null == stPvpmoneydata)
        		{
            		stPvpmoneydata = new pvpmoneydata(); 
        		}

        		ret = stPvpmoneydata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 17:
			{
				if (null == stDotapvpmoneydata)
        		{
            		stDotapvpmoneydata = new dotapvpmoneydata(); 
        		}

        		ret = stDotapvpmoneydata.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 19:
			{
				if (null == stExpeditionData)
        		{
            		stExpeditionData = new ExpeditionData(); 
        		}

        		ret = stExpeditionData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 20:
			{
				if (null == stWoodData)
        		{
            		stWoodData = new WoodData(); 
        		}

        		ret = stWoodData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 22:
			{
				if (null == stIronData)
        		{
            		stIronData = new IronData(); 
        		}

        		ret = stIronData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 24:
			{
				if (null == stCrystalData)
        		{
            		stCrystalData = new CrystalData(); 
        		}

        		ret = stCrystalData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 26:
			{
				if (null == stGrainData)
        		{
            		stGrainData = new GrainData(); 
        		}

        		ret = stGrainData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 27:
			{
				if (null == stVipAttrData)
        		{
            		stVipAttrData = new VipAttrData(); 
        		}

        		ret = stVipAttrData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
		}

		return ret;
	}
	
	/// <summary>
	/// This buffer wrapper matches the unpack wrapper, with the same checks and usedSize taken from
	/// the reader whatever the result. The only difference is that it calls the stream load
	/// overload.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = this.load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	
	/// <summary>
	/// Reads the selected member the same way unpack does, except that each member's load method is
	/// called instead of unpack.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling on srcBuf is switched off before anything else, even before a bad cutVer
		// is rejected. srcBuf is passed by ref, so the caller's reader keeps that setting after
		// return.
		srcBuf.disableEndian();
		
		// The clamp and lower-bound check here are the same as in pack and unpack.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL_FOR_USING;
		}
		
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// The selector-to-field mapping here is identical to construct, pack and unpack.
		switch (selector)
		{
			case 0:
			{
				// As in unpack, a null member is created first so that load can fill it.
				if (null == stHeartdata)
        		{
            		stHeartdata = new heartdata(); 
        		}

        		ret = stHeartdata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 1:
			{
				if (null == stMoneydata)
        		{
            		stMoneydata = new moneydata(); 
        		}

        		ret = stMoneydata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 2:
			{
				if (null == stLeveldata)
        		{
            		stLeveldata = new leveldata(); 
        		}

        		ret = stLeveldata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 4:
			{
				if (null == stDiamonddata)
        		{
            		stDiamonddata = new CSDiamonddata(); 
        		}

        		ret = stDiamonddata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 11:
			{
				if (null == stDailylogin)
        		{
            		stDailylogin = new dailylogin(); 
        		}

        		ret = stDailylogin.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 16:
			{
				if (null == stPvpmoneydata)
        		{
            		stPvpmoneydata = new pvpmoneydata(); 
        		}

        		ret = stPvpmoneydata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 17:
			{
				if (null == stDotapvpmoneydata)
        		{
            		stDotapvpmoneydata = new dotapvpmoneydata(); 
        		}

        		ret = stDotapvpmoneydata.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 19:
			{
				if (null == stExpeditionData)
        		{
            		stExpeditionData = new ExpeditionData(); 
        		}

        		ret = stExpeditionData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 20:
			{
				if (null == stWoodData)
        		{
            		stWoodData = new WoodData(); 
        		}

        		ret = stWoodData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 22:
			{
				if (null == stIronData)
        		{
            		stIronData = new IronData(); 
        		}

        		ret = stIronData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 24:
			{
				if (null == stCrystalData)
        		{
            		stCrystalData = new CrystalData(); 
        		}

        		ret = stCrystalData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 26:
			{
				if (null == stGrainData)
        		{
            		stGrainData = new GrainData(); 
        		}

        		ret = stGrainData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 27:
			{
				if (null == stVipAttrData)
        		{
            		stVipAttrData = new VipAttrData(); 
        		}

        		ret = stVipAttrData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
		}

		// ret is TDR_NO_ERROR here unless a case has already returned.
		return ret;
	}

	/// <summary>
	/// Renders into a new TdrVisualBuf and copies its text into buffer even when ret is an error.
	/// On failure, buffer therefore holds whatever was printed before the error.
	/// </summary>
	private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = this.visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return ret;
	}

	/// <summary>
	/// Appends a readable dump of the selected member: first a label naming the field in brackets,
	/// then the member's own fields. This method takes no cutVer and runs no version check.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// An unknown selector prints nothing and returns TDR_NO_ERROR.
		switch (selector)
		{
			case 0:
			{
				// A null member returns TDR_ERR_NIL_POINTER_IN_WRITE, the same code pack uses, and
				// the label is not printed.
				if (null == stHeartdata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				// The label is printed at the caller's indent, before the member is visited.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeartdata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				// A negative indent is passed down unchanged; otherwise the member's fields go one
				// level deeper. For example, indent 2 prints the label at 2 and the fields at 3,
				// while indent -1 keeps both at -1.
				if (0 > indent)
				{
					ret = this.stHeartdata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stHeartdata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 1:
			{
				if (null == stMoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMoneydata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stMoneydata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stMoneydata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 2:
			{
				if (null == stLeveldata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLeveldata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stLeveldata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stLeveldata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 4:
			{
				if (null == stDiamonddata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDiamonddata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stDiamonddata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stDiamonddata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 11:
			{
				if (null == stDailylogin)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailylogin]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stDailylogin.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stDailylogin.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 16:
			{
				if (null == stPvpmoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpmoneydata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stPvpmoneydata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stPvpmoneydata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 17:
			{
				if (null == stDotapvpmoneydata)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDotapvpmoneydata]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stDotapvpmoneydata.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stDotapvpmoneydata.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 19:
			{
				if (null == stExpeditionData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExpeditionData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stExpeditionData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stExpeditionData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 20:
			{
				if (null == stWoodData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWoodData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stWoodData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stWoodData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 22:
			{
				if (null == stIronData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stIronData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stIronData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stIronData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 24:
			{
				if (null == stCrystalData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCrystalData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stCrystalData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stCrystalData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			case 26:
			{
				if (null == stGrainData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGrainData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stGrainData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stGrainData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
			// This is the last handled selector; labels and indentation work as in every case
			// above.
			case 27:
			{
				if (null == stVipAttrData)
				{
					return TdrError.ErrorType.TDR_ERR_NIL_POINTER_IN_WRITE;
				}
				
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVipAttrData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				if (0 > indent)
				{
					ret = this.stVipAttrData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.stVipAttrData.visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				break;
			}
		}

		// Reached only when the selected member printed without error, or when the selector
		// matched no case.
		return ret;
	}
    }
}
