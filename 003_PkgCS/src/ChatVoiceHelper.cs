/*
 * Bridges chat voice and clipboard features to the Android activity reached through
 * UnityPlayer.currentActivity, and moves voice clips between the device cache and HttpManager.
 * Recording uses fixed file names in the temporary cache folder. StartRecord writes PCM to
 * file.pcm, ChangePcmToMp3 encodes it to file.mp3, UpLoadMp3ToHttp sends that file Base64-encoded,
 * and DeleteRecordFile removes both, so only one recording can be in progress at a time. Received
 * clips are stored as <id>.mp3 in the same folder. The public On* methods take string results and
 * pass them to the log, the StartRecord callback or a popup.
 */
using UnityEngine;
using Assets.Scripts.Common;
using System;
using System.IO;
using Http;

/// <summary>
/// 语音辅助类
/// 语音录制功能
/// </summary>
public class ChatVoiceHelper : MonoSingleton<ChatVoiceHelper> {

	/// <summary>
	/// 结果回调
	/// </summary>
	private Action<string> OnReceiveRlt = null;

	/// <summary>
	/// 8000 is passed to the native recorder, and the MP3 encoder receives half of it, 4000.
	/// </summary>
	public readonly int samplerate = 8000;

	protected override void Awake(){
		// Keeps this helper object across scene loads, together with its stored callback.
		DontDestroyOnLoad(this.gameObject);
	}

	/// <summary>
	/// 开始录音
	/// </summary>调用StopRecord()停止录音
	public void StartRecord(Action<string> callback)
	{
		// Stays set until the next StartRecord replaces it; OnVoiceResult invokes it for each text
		// result.
		OnReceiveRlt = callback;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		ssLogger.Log("logaa");

		// The activity method name and argument order must match the Java side exactly.
		jo.Call("StartRecord",GetPcmPath(),samplerate);

		ssLogger.Log("logbb");
	}

	/// <summary>
	/// 停止录音
	/// </summary>
	public void StopRecord()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		jo.Call("StopRecord");
	}

	/// <summary>
	/// 转换PCM到MP3文件
	/// </summary>
	public void ChangePcmToMp3()
	{
		// Returns silently when no PCM file exists, so no MP3 is produced.
		if(!FileHelper.Inst.isFileExists(GetPcmPath()))	return;

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		jo.Call("ChangePcmToMp3",GetPcmPath(),GetMp3Path(),samplerate/2);
	}

	/// <summary>
	/// 上传录音到后台接,并发送到服务器
	/// 以下载地址回应服务器
	/// </summary>
	public void UpLoadMp3ToHttp(Action<string> Response)
	{
		// Without file.mp3 nothing is sent and Response never runs.
		if(FileHelper.Inst.isFileExists(GetMp3Path()))
		{
			HttpChatContext httpContext = new HttpChatContext();
			httpContext.Response = Response;
			MonoSingleton<HttpManager>.Instance().Upload(FileHelper.Inst.FileToBinary(GetMp3Path()),httpContext);
		}
	}

	/// <summary>
	/// 判断是否有存在本地
	/// </summary>
	/// <returns><c>true</c>, if chat audio exist was ised, <c>false</c> otherwise.</returns>
	/// <param name="fileName">File name.</param>
	public bool isChatAudioExist(string fileName)
	{
		return FileHelper.Inst.isFileExists(GetPathByAudioName(fileName));
	}
	
	public string GetPathByAudioName(string fileName)
	{
		return FileHelper.Inst.GetCatchPath() + "/" + fileName + ".mp3";
	}

	/// <summary>
	/// 向服务器下载录音 下载完成后存本地
	/// 最后执行回调
	/// </summary>
	/// <param name="fileName">File name.</param>
	/// <param name="callback">Callback.</param>
	public void DownLoadMp3ToLocal(string fileName,Action callback)
	{
		string localPath = GetPathByAudioName(fileName);
		// The resolved path must lie inside the cache folder; otherwise the download is skipped
		// and callback never runs.
		if(!IsInCacheFolder(localPath))
			return;
		HttpChatContext httpContext = new HttpChatContext();
		httpContext.Response = (data)=>
		{
			// The response is Base64 text; BinaryToFile decodes it and overwrites the local clip
			// before callback runs.
			FileHelper.Inst.BinaryToFile(localPath,data);
			callback();
		};
		MonoSingleton<HttpManager>.Instance().Download(fileName,httpContext);		
	}

	private bool IsInCacheFolder(string path)
	{
		// Normalizing the base folder to end in exactly one separator means a sibling folder whose
		// name merely starts with the cache folder's name is not accepted. GetFullPath also
		// resolves any '..' segments before the comparison.
		string baseDir = Path.GetFullPath(FileHelper.Inst.GetCatchPath())
			.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string fullPath = Path.GetFullPath(path);
		return fullPath.StartsWith(baseDir, StringComparison.Ordinal);
	}

	/// <summary>
	/// 清除录音相关文件
	/// </summary>
	public void DeleteRecordFile()
	{
		FileHelper.Inst.DeleteFile(GetMp3Path());
		FileHelper.Inst.DeleteFile(GetPcmPath());
	}
	
	/// <summary>
	/// 获取录音MP3文件的路径 
	/// </summary>
	/// <returns>The mP3 path.</returns>
	private string GetMp3Path()
	{
		return FileHelper.Inst.GetCatchPath() + "/file.mp3";
	}

	/// <summary>
	/// 获取录音PCM文件的路径
	/// </summary>
	/// <returns>The pcm path.</returns>
	private string GetPcmPath()
	{
		return FileHelper.Inst.GetCatchPath() + "/file.pcm";
	}

	/// <summary>
	/// 接受录音语音转文字回调
	/// </summary>
	/// <param name="text">Text.</param>
	public void OnVoiceResult(string text)
	{
		ssLogger.Log("监听到:" + text);
		// Results that arrive with no callback set are only logged.
		if(OnReceiveRlt != null) OnReceiveRlt(text);
	}

	/// <summary>
	/// 接受录音声音大小回调
	/// </summary>
	/// <param name="volume">Volume.</param>
	public void OnVolumeChange(string volume)
	{
		ssLogger.Log("当前声音:" + volume);
	}

	/// <summary>
	/// 接受录音错误回调
	/// </summary>
	/// <param name="errorMsg">Error message.</param>
	public void OnVoiceError(string  errorMsg)
	{
		// Native error text is shown unchanged in a popup.
		FloatingTipManager.Instance.PopMsgBox(errorMsg, null);
	}

	/// <summary>
	/// 复制文本
	/// </summary>
	/// <param name="text">Text.</param>
	public void CopyText(string text)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("copyTextToClipboard",text);
	}

	/// <summary>
	/// 获复制的文本
	/// </summary>
	public string GetPasteText()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		// Returns whatever string the activity's GetClipboardText method gives back.
		string pasteText = jo.Call<string>("GetClipboardText");
		return pasteText;
	}
}
