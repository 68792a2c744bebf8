/*
 * Serializes an evaluatemark record to and from a TDR byte buffer: three scalar fields followed by
 * a nested evaluateservermark. Each byte-array overload validates its arguments, wraps the array
 * in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. The buffer overload clamps
 * the version, then handles iStatus, iGamecnt, ullOpertime and the nested record in that order,
 * returning at the first error. pack, unpack and load must keep this field order identical, or
 * every later field is misread. visualize prints the same fields as text, and getSizeInfo is
 * unavailable for this type.
 */
using System;
using tsf4g_tdr_csharp;



namespace PkgCS
{
	//构造函数
	public class evaluatemark : tsf4g_csharp_interface
	{
	public Int32 iStatus;
	public Int32 iGamecnt;
	public UInt64 ullOpertime;
	public evaluateservermark stEvaluateservermark;

	/// <summary>
	/// Allocating the nested record here lets pack, unpack, load and visualize call into
	/// stEvaluateservermark without a null check. unpack and load then fill this same instance in
	/// place.
	/// </summary>
	public evaluatemark()
	{
		stEvaluateservermark = new evaluateservermark();
		}

	//construct函数
	public TdrError.ErrorType construct()
	{
		// Performs no initialization and always returns TDR_NO_ERROR.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		return ret;
	}
	//下面是pack的第一个外部接口
	public TdrError.ErrorType pack( ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
	{
		// A null or empty array, or a size larger than the array, is rejected before any writer is
		// created.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		// buffer and usedSize are updated only on success, so after a failed pack the caller's
		// usedSize keeps its previous value.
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
			cutVer = CURRVERSION;
		}
		// With BASEVERSION and CURRVERSION both 1, every clamped cutVer is exactly 1, so this
		// branch is not taken unless the two constants are set apart.
		if (BASEVERSION > cutVer)
		{
			//要求截取的版本号已经低于基础版本
			return TdrError.ErrorType.TDR_ERR_VERSION_NO_SUPPORT_ERROR;
		}

		//变量iStatus的pack操作
		ret = destBuf.writeInt32(iStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iGamecnt的pack操作
		ret = destBuf.writeInt32(iGamecnt);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullOpertime的pack操作
		ret = destBuf.writeUInt64(ullOpertime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量stEvaluateservermark的pack操作
		ret = stEvaluateservermark.pack(ref destBuf, cutVer);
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

		// usedSize is assigned whether or not unpack succeeded, unlike the pack wrapper, which
		// leaves it alone on failure.
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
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


		//变量iStatus的unpack操作
		ret = srcBuf.readInt32(ref iStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iGamecnt的unpack操作
		ret = srcBuf.readInt32(ref iGamecnt);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullOpertime的unpack操作
		ret = srcBuf.readUInt64(ref ullOpertime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量stEvaluateservermark的unpack操作
		ret = stEvaluateservermark.unpack(ref srcBuf, cutVer);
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

		// Apart from the disableEndian call just above, this reads the same fields in the same
		// order as unpack; the nested load repeats that call on the same srcBuf.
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

		//变量iStatus的load操作
		ret = srcBuf.readInt32(ref iStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iGamecnt的load操作
		ret = srcBuf.readInt32(ref iGamecnt);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullOpertime的load操作
		ret = srcBuf.readUInt64(ref ullOpertime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量stEvaluateservermark的load操作
		ret = stEvaluateservermark.load(ref srcBuf, cutVer);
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
		// The text from destBuf is copied into buffer even when visualize fails, so the caller
		// gets whatever was printed before the error.
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	//下面是visualize的第二个外部接口
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStatus]", "{0:d}", iStatus);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iGamecnt]", "{0:d}", iGamecnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullOpertime]", "{0:d}", ullOpertime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEvaluateservermark]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// A negative indent is passed through unchanged, while a non-negative one is deepened by
		// one level for the nested fields; for example indent 2 gives the nested record indent 3,
		// and indent -1 stays -1.
		if(indent < 0)
		{
			ret = stEvaluateservermark.visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = stEvaluateservermark.visualize(ref destBuf, indent+1, separator);
		}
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
		// Always returns TDR_ERR_GETINFO_ON_SIZEINFO_ERROR without reading srcBuf or writing
		// sizeInfo.
		return TdrError.ErrorType.TDR_ERR_GETINFO_ON_SIZEINFO_ERROR;
	}

	//meta信息
	public static readonly UInt32 BASEVERSION = 1;
	/// <summary>
	/// Together with BASEVERSION above, this sets the range every cutVer is clamped into and
	/// checked against by pack, unpack and load.
	/// </summary>
	public static readonly UInt32 CURRVERSION = 1;
		}
}
