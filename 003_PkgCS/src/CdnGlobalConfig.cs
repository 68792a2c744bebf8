/*
 * Holds remotely delivered client settings as public fields, each tagged with a DisplayInfo label
 * and, for the time fields, a pattern of comma-separated numbers. Reload and the
 * Get/SetMemberValue helpers find fields by name through reflection and convert text with
 * Convert.ChangeType. As a result, a field's name is its key and its type decides how a value is
 * parsed. Save writes the current values out as "Name = value" text lines.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using UnityEngine;
using Assets.Scripts.Common;

public class CdnGlobalConfig
{
    [DisplayInfo("访客模式是否打开", null)]
    public int GuestModeShowEntry = 1;
    [DisplayInfo("苹果审核版本号", null)]
    public int AppCheckVersionCode = 0;
    [DisplayInfo("Ios是否显示月卡", null)]
    public int IOSShowSubscribeTask = 0;
    [DisplayInfo("QQ服务器URL", null)]
    public string QQSvrUrl = null;
    [DisplayInfo("Wx服务器URL", null)]
    public string WxSvrUrl = null;
    [DisplayInfo("QQ审核服", null)]
    public string AppCheckQQSvrUrl = null;
    [DisplayInfo("Wx审核服", null)]
    public string AppCheckWxSvrUrl = null;
    [DisplayInfo("异常是否Crash", null)]
    public int CrashOnException = 0;
    [DisplayInfo("Web入口:Url_QQ", null)]
    public string WebUrl_QQ = null;
    [DisplayInfo("Web入口:Url_Wx", null)]
    public string WebUrl_Wx = null;
    [DisplayInfo("Web入口:图标", null)]
    public string ActvitityEntrence_Icon = null;
    /// <summary>
    /// The pattern accepts an empty value or six comma-separated numbers; the daily show-time
    /// fields below accept an empty value or three.
    /// </summary>
    [DisplayInfo("Web入口:开始时间", null, @"^(\d+,\d+,\d+,\d+,\d+,\d+)?$")]
    public string ActvitityEntrence_StartTime = null;
    [DisplayInfo("Web入口:结束时间", null, @"^(\d+,\d+,\d+,\d+,\d+,\d+)?$")]
    public string ActvitityEntrence_FinishTime = null;
    [DisplayInfo("Web入口:每日显示开始时间", null, @"^(\d+,\d+,\d+)?$")]
    public string ActvitityEntrence_StartShowTime = null;
    [DisplayInfo("Web入口:每日显示结束时间", null, @"^(\d+,\d+,\d+)?$")]
    public string ActvitityEntrence_FinishShowTime = null;
    [DisplayInfo("Loading图:版本号", null)]
    public int LoadingPicVersion = 0;
    [DisplayInfo("Loading图:图片数量", null)]
    public int LoadingPicCount = 0;
    [DisplayInfo("Loading图:图片名前缀", null)]
    public string LoadingPicPrefix = null;
    [DisplayInfo("连接限制", null)]
    public string ConnectionLimit = null;
    [DisplayInfo("选择访客模式是否弹窗提示", null)]
    public int GuestModeOpenPopup;
    [DisplayInfo("低端机支持分享最小内存", null)]
    public int ShareThresholdMem = 20;
    [DisplayInfo("功能按钮1：图标", null)]
	public string CustomBtn_1_Icon = null;
    [DisplayInfo("功能按钮1：内容", null)]
	public string CustomBtn_1_Content = null;
    [DisplayInfo("功能按钮1：开始时间", "时间", @"^(\d+,\d+,\d+,\d+,\d+,\d+)?$")]
	public string CustomBtn_1_StartTime = null;
    [DisplayInfo("功能按钮1：结束时间", "时间", @"^(\d+,\d+,\d+,\d+,\d+,\d+)?$")]
	public string CustomBtn_1_FinishTime = null;
    [DisplayInfo("功能按钮1：最低支持版本", null)]
    public int CustomBtn_1_MinVer = 0;
    [DisplayInfo("功能按钮1：低版本内容", null)]
    public string CustomBtn_1_LowVerContent = null;

    /// <summary>
    /// Reads a name-to-string dictionary from the bytes and sets each public field whose name
    /// appears in it. Keys with no matching field are ignored, and fields with no key keep their
    /// current values.
    /// </summary>
    public bool Reload(byte[] datas)
    {
        try
        {
            var reader = new ByteReader(datas);
            var values = reader.ReadDictionary();
            var type = GetType();
            var fs = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < fs.Length; i++)
            {
                var f = fs[i];
                string fVal;
                if (values.TryGetValue(f.Name, out fVal))
                {
                    // A value that fails to convert, such as "abc" for an int field, is logged and
                    // skipped, so one bad entry does not stop the rest. A failure reading the
                    // dictionary itself returns false.
                    try
                    {
                        // Example: the text "32" for ShareThresholdMem becomes the int 32, while
                        // string fields receive the text unchanged.
                        var parsedVal = Convert.ChangeType(fVal, f.FieldType);
                        f.SetValue(this, parsedVal);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(ex);
                    }
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex);
            return false;
        }
    }

    public void Save(string filePath)
    {
        try
        {
            StringBuilder sb = new StringBuilder();
            var type = GetType();
            var fs = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < fs.Length; i++)
            {

                var f = fs[i];
                object val = f.GetValue(this);
                // Null fields, which includes unset string fields, are left out of the output.
                if (val != null)
                {
                    var strVal = val.ToString();
                    // Newlines are written as the two characters "\n" so each field stays on one
                    // line.
                    strVal = strVal.Replace("\n", "\\n");
                    sb.AppendLine(f.Name + " = " + strVal);
                }

            }
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns an empty string both when the field does not exist and when its value is null.
    /// </summary>
    public string GetMemberValue(string memName)
    {
        Type type = GetType();
        FieldInfo fieldInfo = type.GetField(memName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
        if (fieldInfo == null)
        {
            return string.Empty;
        }

        object val = fieldInfo.GetValue(this);
        if (val == null)
        {
            return string.Empty;
        }
        return val.ToString();
    }

    public T GetMemberValue<T>(string memName)
    {
        Type type = GetType();
        FieldInfo fieldInfo = type.GetField(memName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
        if (fieldInfo == null)
        {
            return default(T);
        }

        try
        {
            // ChangeType to the field's own type leaves the boxed value as it is, so the cast
            // succeeds only when T is exactly the field's type.
            // GetMemberValue<int>("LoadingPicCount") returns the value, while GetMemberValue<long>
            // fails the unboxing cast and returns 0.
            return (T)Convert.ChangeType(fieldInfo.GetValue(this), fieldInfo.FieldType);
        }
        catch(Exception)
        {
            return default(T);
        }

        
    }

    /// <summary>
    /// Parses the text into the field's type. An unknown name or unparseable text returns false and
    /// leaves the field unchanged.
    /// </summary>
    public bool SetMemberValue(string memName, string strVal)
    {
        Type type = GetType();
        FieldInfo fieldInfo = type.GetField(memName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
        if (fieldInfo == null)
        {
            return false;
        }
        try
        {
            object parsedVal = Convert.ChangeType(strVal, fieldInfo.FieldType);
            fieldInfo.SetValue(this, parsedVal);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Assigns the value without conversion. A value of the wrong type makes SetValue throw, and
    /// that is reported as false.
    /// </summary>
    public bool SetMemberValue(string memName, object val)
    {
        Type type = GetType();
        FieldInfo fieldInfo = type.GetField(memName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
        if (fieldInfo == null)
        {
            return false;
        }
        try
        {
            fieldInfo.SetValue(this, val);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

}
