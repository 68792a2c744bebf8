/*
 * Serializes a record of two signed 32-bit integers and one unsigned 64-bit value with the TDR
 * buffer library, reads it back, and renders it as text. The byte[] overloads validate the array,
 * wrap it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegate to the overload that takes a
 * buffer. Fields go out and come back in the fixed order iSharetype, ullLastsharetime,
 * iTodaycount, which is 4 + 8 + 4 = 16 bytes. Each step stops at the first failing read or write.
 * load repeats unpack after calling disableEndian on the buffer.
 */
using System;
using tsf4g_tdr_csharp;



namespace PkgCS
{
	//构造函数
	public class sharerecord : tsf4g_csharp_interface
	{
	/// <summary>
	/// pack, unpack, load and visualize all handle these three fields in this declaration order;
	/// changing the order in one method without the others breaks round trips.
	/// </summary>
	public Int32 iSharetype;
	public UInt64 ullLastsharetime;
	public Int32 iTodaycount;

	/// <summary>
	/// Fields keep their default of zero here, and construct does not change them either.
	/// </summary>
	public sharerecord()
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
		// A size of 0 with a non-empty array passes this check, which leaves the outcome to the
		// inner pack.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		// The caller's buffer and usedSize change only when pack succeeds.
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
		// With CURRVERSION at 1, a cutVer of 0 or 3 becomes 1 below, and 1 stays 1.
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

		//变量iSharetype的pack操作
		ret = destBuf.writeInt32(iSharetype);
		// A failure here stops before ullLastsharetime or iTodaycount is written.
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullLastsharetime的pack操作
		ret = destBuf.writeUInt64(ullLastsharetime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iTodaycount的pack操作
		ret = destBuf.writeInt32(iTodaycount);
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
		// usedSize is set even after a failed unpack.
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


		//变量iSharetype的unpack操作
		ret = srcBuf.readInt32(ref iSharetype);
		// If a later read fails, iSharetype already holds its new value, so a failed unpack can
		// leave the object partly updated.
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullLastsharetime的unpack操作
		ret = srcBuf.readUInt64(ref ullLastsharetime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iTodaycount的unpack操作
		ret = srcBuf.readInt32(ref iTodaycount);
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

		// Apart from the disableEndian call above, the steps below match unpack exactly.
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

		//变量iSharetype的load操作
		ret = srcBuf.readInt32(ref iSharetype);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量ullLastsharetime的load操作
		ret = srcBuf.readUInt64(ref ullLastsharetime);
		if (TdrError.ErrorType.TDR_NO_ERROR  != ret)
		{
			return ret;
		}

		//变量iTodaycount的load操作
		ret = srcBuf.readInt32(ref iTodaycount);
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
		// buffer gets the text built so far, whether or not visualize succeeded.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	//下面是visualize的第二个外部接口
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed under its bracketed name in the {0:d} decimal format, in
		// declaration order; the first failing print stops the rest.
		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSharetype]", "{0:d}", iSharetype);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullLastsharetime]", "{0:d}", ullLastsharetime);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTodaycount]", "{0:d}", iTodaycount);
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
		// Returns a fixed error code without reading srcBuf; the byte[] overload above only adds
		// argument checks around it.
		return TdrError.ErrorType.TDR_ERR_GETINFO_ON_SIZEINFO_ERROR;
	}

	//meta信息
	public static readonly UInt32 BASEVERSION = 1;
	/// <summary>
	/// Because BASEVERSION equals CURRVERSION, version 1 is the one layout that pack, unpack and
	/// load work with.
	/// </summary>
	public static readonly UInt32 CURRVERSION = 1;
		}
}
