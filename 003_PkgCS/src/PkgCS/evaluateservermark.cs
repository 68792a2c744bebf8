/*
 * Serializes an evaluateservermark record, ullVersion followed by iReward, to and from a TDR byte
 * buffer. evaluatemark packs, unpacks, loads and prints it as its nested member, passing its own
 * already clamped cutVer. The byte-array overloads validate the array, wrap it and delegate to the
 * buffer overloads. The buffer overloads clamp the version and then handle ullVersion before
 * iReward, returning the first error.
 */
using System;
using tsf4g_tdr_csharp;



namespace PkgCS
{
	//构造函数
	public class evaluateservermark : tsf4g_csharp_interface
	{
	public UInt64 ullVersion;
	public Int32 iReward;

	/// <summary>
	/// This type has no nested members, so nothing is allocated here; both fields start at zero.
	/// </summary>
	public evaluateservermark()
	{
		}

	//construct函数
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		return ret;
	}
	//下面是pack的第一个外部接口
	public TdrError.ErrorType pack( ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size beyond its length, before creating the writer.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		// On failure, buffer and usedSize are left as the caller passed them.
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	//下面是pack的第二个外部接口
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		//设置我使用的数据版本号
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			// Reached only for cutVer 0 or above CURRVERSION. evaluatemark always passes 1, which
			// skips this, while a direct call with 3 becomes 1.
			cutVer = CURRVERSION;
		}
		// Cannot trigger while both version constants are 1, since clamping leaves cutVer at
		// exactly 1.
		if (BASEVERSION > cutVer)
		{
			//要求截取的版本号已经低于基础版本
			return TdrError.ErrorType.TDR_ERR_VERSION_NO_SUPPORT_ERROR;
		}

		//变量ullVersion的pack操作
		ret = destBuf.writeUInt64(ullVersion);
		// ullVersion is written before iReward, and unpack and load read them in this same order,
		// so the three sequences must change together.
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iReward的pack操作
		ret = destBuf.writeInt32(iReward);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//成功退出该函数
		return ret;
	}
	//下面是unpack的第一个外部接口
	public TdrError.ErrorType unpack( ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
	{
		if ( (null == buffer) ||(0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is reported even when unpack fails.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	//下面是unpack的第二个外部接口
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		//设置我使用的数据版本号
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			//要求截取的版本号已经低于基础版本
			return TdrError.ErrorType.TDR_ERR_VERSION_NO_SUPPORT_ERROR;
		}


		//变量ullVersion的unpack操作
		ret = srcBuf.readUInt64(ref ullVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iReward的unpack操作
		ret = srcBuf.readInt32(ref iReward);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//成功退出该函数
		return ret;
	}
	//下面是load的第一个外部接口
	public TdrError.ErrorType load( ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
	{
		if ( (null == buffer) ||(0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	//下面是load的第二个外部接口
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		//禁用字节序的转换
		srcBuf.disableEndian();

		// Other than the disableEndian call just before, this is identical to unpack. When reached
		// from evaluatemark.load, that call has already been made on the same buffer.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		//设置我使用的数据版本号
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			//要求截取的版本号已经低于基础版本
			return TdrError.ErrorType.TDR_ERR_VERSION_NO_SUPPORT_ERROR;
		}

		//变量ullVersion的load操作
		ret = srcBuf.readUInt64(ref ullVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iReward的load操作
		ret = srcBuf.readInt32(ref iReward);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//成功退出该函数
		return ret;
	}

	//下面是visualize的第一个外部接口
	public TdrError.ErrorType visualize(ref String buffer,int indent,Char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		// buffer receives the printed text even on failure.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	//下面是visualize的第二个外部接口
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Both fields use the same decimal format string, for the unsigned 64-bit and signed
		// 32-bit values alike.
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullVersion]", "{0:d}", ullVersion);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iReward]", "{0:d}", iReward);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		//成功退出该函数
		return ret;
	}


	//下面是getSizeInfo的第一个外部接口
	public TdrError.ErrorType getSizeInfo(Byte[] buffer,int size,ref UInt32 sizeInfo)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	//下面是getSizeInfo的第二个外部接口
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always fails with TDR_ERR_GETINFO_ON_SIZEINFO_ERROR and never assigns sizeInfo, so
		// callers must not read it afterwards.
		return TdrError.ErrorType.TDR_ERR_GETINFO_ON_SIZEINFO_ERROR;
	}

	//meta信息
	public static readonly UInt32 BASEVERSION = 1;
	/// <summary>
	/// With BASEVERSION above, the only version this record accepts after clamping is 1.
	/// </summary>
	public static readonly UInt32 CURRVERSION = 1;
		}
}
