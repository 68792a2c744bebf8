/*
 * Holds one building record chosen by a numeric selector and moves it to and from TDR binary
 * buffers and a text dump. The selector values are 1, 2, 5, 6, 7, 10, 11, 14 and 101–105, and the
 * last five all map to stMineral. Any other selector falls back to the single byte bReserve.
 * construct, pack, unpack, load and visualize all branch on this same table, but the object never
 * stores the selector, so the caller must keep it and pass the same value to every call. The
 * byte-array overloads wrap the array in a TDR read or write buffer and delegate to the
 * buffer-based overloads, which also settle the version before any field is touched.
 */
namespace PkgCS
{
	/// <summary>
	/// Union-style container: for a given selector only the matching member is read, written or
	/// printed. The other members keep whatever they already held.
	/// </summary>
	public class ComDtBuildingData
	{
	  /// <summary>
	  /// Starts with every member null. construct, unpack and load allocate the member they need on
	  /// demand. pack and visualize return TDR_ERR_DIFFERENT_WITH_SELECTOR if the member for their
	  /// selector is still null.
	  /// </summary>
	  public ComDtBuildingData()
	    {
			stCastle = null; 
			stABStudy = null; 
			stFurnace = null; 
			stStudyMap = null; 
			stTrevi = null; 
			stLogistics = null; 
			stHospital = null; 
			stPlayGround = null; 
			stMineral = null; 
	    }
	  	/// <summary>
	  	/// Used only for selectors outside the table, for example 0, 3 or 200. It is written, read
	  	/// and printed as one unsigned byte.
	  	/// </summary>
	  	public byte bReserve;                                                                
	    public ComDtCastleData stCastle;                                                                           
	    public ComDtABSkill stABStudy;                                                                           
	    public ComDtFurnaceData stFurnace;                                                                           
	    public ComDtStudyMap stStudyMap;                                                                           
	    public ComDtTreviData stTrevi;                                                                           
	    public ComDtLogistics stLogistics;                                                                           
	    public ComDtHospital stHospital;                                                                           
	    public ComDtPlayGround stPlayGround;                                                                           
	    /// <summary>
	    /// Shared by selectors 101 through 105. The data itself does not record which of the five
	    /// was used, so the selector must travel separately.
	    /// </summary>
	    public ComDtMineralData stMineral;                                                                           

	/// <summary>
	/// Prepares the member for the selector by allocating it if it is null and then calling its own
	/// construct. The first error from that call is returned. Members belonging to other selectors
	/// are left untouched. For example, selector 103 builds stMineral, while selector 3 only sets
	/// bReserve to 0 and returns TDR_NO_ERROR.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector)
			{
				// An existing instance is reused, not replaced, so construct runs on the object
				// the caller may already hold a reference to.
				if (null == stCastle)
				{
					stCastle = new ComDtCastleData();
				}
				ret = stCastle.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (2 == selector)
			{
				if (null == stABStudy)
				{
					stABStudy = new ComDtABSkill();
				}
				ret = stABStudy.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (5 == selector)
			{
				if (null == stFurnace)
				{
					stFurnace = new ComDtFurnaceData();
				}
				ret = stFurnace.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (6 == selector)
			{
				if (null == stStudyMap)
				{
					stStudyMap = new ComDtStudyMap();
				}
				ret = stStudyMap.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (7 == selector)
			{
				if (null == stTrevi)
				{
					stTrevi = new ComDtTreviData();
				}
				ret = stTrevi.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (10 == selector)
			{
				if (null == stLogistics)
				{
					stLogistics = new ComDtLogistics();
				}
				ret = stLogistics.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (11 == selector)
			{
				if (null == stHospital)
				{
					stHospital = new ComDtHospital();
				}
				ret = stHospital.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if (14 == selector)
			{
				if (null == stPlayGround)
				{
					stPlayGround = new ComDtPlayGround();
				}
				ret = stPlayGround.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else if ((101 <= selector) && (105 >= selector))
			{
				if (null == stMineral)
				{
					stMineral = new ComDtMineralData();
				}
				ret = stMineral.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}                 
			}
			else
			{
				// Fallback for any selector not listed above. No member is created, and the method
				// reports success.
				bReserve = 0;
			}
		return ret;
	}

	/// <summary>
	/// BASEVERSION is the lowest wire version accepted and CURRVERSION the highest.
	/// VERSION_stPlayGround means the selector 14 payload exists on the wire only when the
	/// effective version is 3 or more.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 3; 
	public static readonly uint VERSION_stPlayGround = 3; 

	/// <summary>
	/// Array entry point for packing. It rejects an empty array, or a size larger than the array,
	/// with TDR_ERR_INVALID_PARAM. Otherwise it writes through a TdrWriteBuf limited to size bytes.
	/// buffer and usedSize are updated only when packing succeeds; on error usedSize keeps its
	/// previous value.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}

	    tsf4g_tdr_csharp.TdrWriteBuf tdr_writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
	    
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(selector, ref tdr_writeBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
		  // buffer is reassigned from the write buffer's start pointer, so the caller's array
		  // reference is replaced by whatever the write buffer holds.
		  buffer = tdr_writeBuf.getBeginPtr();
		  usedSize = tdr_writeBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// Writes only the member selected by selector into destBuf, using the version cutVer. It adds
	/// no tag or length of its own, so the reader must already know the selector.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		// A cutVer of 0 or above CURRVERSION means "current". For example, 0 becomes 3 and 7
		// becomes 3, while 2 stays 2.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		// Anything still below BASEVERSION after the mapping above is refused with
		// TDR_ERR_WRONG_VERSION before any byte is written.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector)
			{
				// Packing needs the member to exist. Calling construct, unpack or load with the
				// same selector first avoids TDR_ERR_DIFFERENT_WITH_SELECTOR.
				if (null == stCastle)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stCastle.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (2 == selector)
			{
				if (null == stABStudy)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stABStudy.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (5 == selector)
			{
				if (null == stFurnace)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stFurnace.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (6 == selector)
			{
				if (null == stStudyMap)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stStudyMap.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (7 == selector)
			{
				if (null == stTrevi)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stTrevi.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (10 == selector)
			{
				if (null == stLogistics)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stLogistics.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (11 == selector)
			{
				if (null == stHospital)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stHospital.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else if (14 == selector)
			{
				// For cutVer 1 or 2, selector 14 writes nothing and returns TDR_NO_ERROR, even
				// when stPlayGround is null. For cutVer 3, the null check and the pack both apply.
				if (VERSION_stPlayGround <= cutVer)
				{
				if (null == stPlayGround)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stPlayGround.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				}
			}
			else if ((101 <= selector) && (105 >= selector))
			{
				if (null == stMineral)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				iRet = stMineral.pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else
			{
			// The fallback writes exactly one byte, so the reader must use a selector that also
			// falls into the fallback branch to stay aligned.
			iRet = destBuf.writeUInt8(bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
		return iRet;
	}

    /// <summary>
    /// Array entry point for unpacking, with the same checks on buffer and size as pack. usedSize
    /// is set from the read buffer whether or not unpacking succeeded.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}

	    tsf4g_tdr_csharp.TdrReadBuf tdr_readBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	    

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(selector, ref tdr_readBuf, cutVer);
		usedSize = tdr_readBuf.getUsedSize();

		return iRet;
	}

	
	/// <summary>
	/// Reads the member chosen by selector from srcBuf. A missing member is allocated first, and an
	/// existing one is filled in place. cutVer is normalized exactly as in pack, so both sides
	/// agree on which fields are present.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}

			if (1 == selector)
			{
				if (null == stCastle)
				{
					stCastle = new ComDtCastleData();
				}
				iRet = stCastle.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (2 == selector)
			{
				if (null == stABStudy)
				{
					stABStudy = new ComDtABSkill();
				}
				iRet = stABStudy.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (5 == selector)
			{
				if (null == stFurnace)
				{
					stFurnace = new ComDtFurnaceData();
				}
				iRet = stFurnace.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (6 == selector)
			{
				if (null == stStudyMap)
				{
					stStudyMap = new ComDtStudyMap();
				}
				iRet = stStudyMap.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (7 == selector)
			{
				if (null == stTrevi)
				{
					stTrevi = new ComDtTreviData();
				}
				iRet = stTrevi.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (10 == selector)
			{
				if (null == stLogistics)
				{
					stLogistics = new ComDtLogistics();
				}
				iRet = stLogistics.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (11 == selector)
			{
				if (null == stHospital)
				{
					stHospital = new ComDtHospital();
				}
				iRet = stHospital.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (14 == selector)
			{
				// Allocated before the version test, so after any successful call with selector
				// 14, stPlayGround is non-null, even for old data.
				if (null == stPlayGround)
				{
					stPlayGround = new ComDtPlayGround();
				}
				// This mirrors pack: at cutVer 1 or 2, pack wrote nothing for selector 14, so
				// nothing is read here either.
				if (VERSION_stPlayGround <= cutVer)
				{
				iRet = stPlayGround.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				}
				else
				{
					// With no bytes to read for an older version, the member is set to its
					// construct defaults instead of keeping stale contents.
					iRet = stPlayGround.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
			else if ((101 <= selector) && (105 >= selector))
			{
				if (null == stMineral)
				{
					stMineral = new ComDtMineralData();
				}
				iRet = stMineral.unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else
			{
			// Reads the single fallback byte into bReserve, matching the one byte pack writes for
			// an unknown selector.
			iRet = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}

		return iRet;
	}

	/// <summary>
	/// Array entry point for load. It performs the same parameter checks as unpack and also sets
	/// usedSize whatever the result.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}

	    tsf4g_tdr_csharp.TdrReadBuf tdr_readBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	    

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(selector, ref tdr_readBuf, cutVer);
		usedSize = tdr_readBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Follows the same selector, allocation and version rules as unpack, but calls each member's
	/// load instead of unpack. It also switches off the read buffer's endian handling first.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// disableEndian is called on the caller's buffer, which is passed by ref. Nothing here
		// turns it back on, so later reads from the same srcBuf are affected too.
		srcBuf.disableEndian();
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}

			if (1 == selector)
			{
				if (null == stCastle)
				{
					stCastle = new ComDtCastleData();
				}
				iRet = stCastle.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (2 == selector)
			{
				if (null == stABStudy)
				{
					stABStudy = new ComDtABSkill();
				}
				iRet = stABStudy.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (5 == selector)
			{
				if (null == stFurnace)
				{
					stFurnace = new ComDtFurnaceData();
				}
				iRet = stFurnace.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (6 == selector)
			{
				if (null == stStudyMap)
				{
					stStudyMap = new ComDtStudyMap();
				}
				iRet = stStudyMap.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (7 == selector)
			{
				if (null == stTrevi)
				{
					stTrevi = new ComDtTreviData();
				}
				iRet = stTrevi.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (10 == selector)
			{
				if (null == stLogistics)
				{
					stLogistics = new ComDtLogistics();
				}
				iRet = stLogistics.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (11 == selector)
			{
				if (null == stHospital)
				{
					stHospital = new ComDtHospital();
				}
				iRet = stHospital.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else if (14 == selector)
			{
				if (null == stPlayGround)
				{
					stPlayGround = new ComDtPlayGround();
				}
				// As in unpack, selector 14 data is read only at version 3 or more. Below that,
				// the member is reset through construct.
				if (VERSION_stPlayGround <= cutVer)
				{
				iRet = stPlayGround.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				}
				else
				{
					iRet = stPlayGround.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
			else if ((101 <= selector) && (105 >= selector))
			{
				if (null == stMineral)
				{
					stMineral = new ComDtMineralData();
				}
				iRet = stMineral.load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			else
			{
			iRet = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
		return iRet;
	}


	/// <summary>
	/// Convenience form that renders into a fresh TdrVisualBuf and returns its text through buffer.
	/// buffer is assigned even when an error code is returned, so it may hold partial output.
	/// </summary>
	private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf tdr_visualbuf = new tsf4g_tdr_csharp.TdrVisualBuf();


		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref tdr_visualbuf, indent, separator);
		buffer = tdr_visualbuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints a "[name]" header line for the selected member and then lets the member print its own
	/// fields one level deeper. A null member yields TDR_ERR_DIFFERENT_WITH_SELECTOR. Unlike pack,
	/// selector 14 is printed regardless of any version.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector)
			{
				if (null == stCastle)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCastle]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed down unchanged, while a non-negative one grows by
				// one per level. For example, indent 2 prints the header at 2 and the fields at 3,
				// but indent -1 stays -1 for both.
				if (0 > indent )
					ret = stCastle.visualize( ref destBuf, indent, separator);
				else
					ret = stCastle.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (2 == selector)
			{
				if (null == stABStudy)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stABStudy]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stABStudy.visualize( ref destBuf, indent, separator);
				else
					ret = stABStudy.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (5 == selector)
			{
				if (null == stFurnace)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFurnace]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stFurnace.visualize( ref destBuf, indent, separator);
				else
					ret = stFurnace.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (6 == selector)
			{
				if (null == stStudyMap)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStudyMap]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stStudyMap.visualize( ref destBuf, indent, separator);
				else
					ret = stStudyMap.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (7 == selector)
			{
				if (null == stTrevi)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTrevi]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stTrevi.visualize( ref destBuf, indent, separator);
				else
					ret = stTrevi.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (10 == selector)
			{
				if (null == stLogistics)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLogistics]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stLogistics.visualize( ref destBuf, indent, separator);
				else
					ret = stLogistics.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (11 == selector)
			{
				if (null == stHospital)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHospital]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stHospital.visualize( ref destBuf, indent, separator);
				else
					ret = stHospital.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if (14 == selector)
			{
				if (null == stPlayGround)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayGround]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stPlayGround.visualize( ref destBuf, indent, separator);
				else
					ret = stPlayGround.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else if ((101 <= selector) && (105 >= selector))
			{
				if (null == stMineral)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFERENT_WITH_SELECTOR;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMineral]", true);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent )
					ret = stMineral.visualize( ref destBuf, indent, separator);
				else
					ret = stMineral.visualize( ref destBuf, indent+1, separator);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
			// The fallback byte is shown as two lowercase hex digits; for example, a bReserve of
			// 10 prints as 0x0a.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                  "[bReserve]", "0x{0:x2}", bReserve);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			}
		return ret;
	}


	}
}
