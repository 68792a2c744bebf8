using Assets.Scripts.Common;
using System;

public class FileHelper : SingleObj<FileHelper> {

	public string GetCatchPath()
	{
		return UnityEngine.Application.temporaryCachePath;
	}
	
	public string GetPersistentDataPath()
	{
		return UnityEngine.Application.persistentDataPath;
	}
	
	/// <summary>
	/// 将MP3转成二进制
	/// </summary>
	/// <returns>The file binary string.</returns>
	/// <param name="FilePath">File path.</param>
	public string FileToBinary(string FilePath)
	{
		System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
		int length = Convert.ToInt32(fs.Length);
		byte[] bytes = new byte[length];
		System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
		int offset = 0;
		while (offset < length)
		{
			int read = br.Read(bytes, offset, length - offset);
			// The loop stops at end of stream, so a file that shrinks while being read leaves the
			// tail zero-filled.
			if (read <= 0)
				break;
			offset += read;
		}
		br.Close();
		return Convert.ToBase64String(bytes);
	}
	
	/// <summary>
	/// Binaries to file.
	/// </summary>
	/// <param name="path">Path.</param>
	/// <param name="binary">Binary.</param>
	public void BinaryToFile(string path,string binary)
	{
		// FileMode.Create overwrites any existing file. Invalid Base64 throws before anything is
		// written, but only after the file is already truncated.
		System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
		System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
		byte[] bytes = Convert.FromBase64String(binary);
		writer.Write(bytes);
		writer.Close();
		stream.Close();
	}

	/// <summary>
	/// 删除指定文件
	/// </summary>
	/// <param name="path">Path.</param>
	public void DeleteFile(string path)
	{
		if (System.IO.File.Exists(path))
			System.IO.File.Delete(path);
	}
	/// <summary>
	/// 判断文件是否存在
	/// </summary>
	/// <returns><c>true</c> if this instance is file exists the specified path; otherwise, <c>false</c>.</returns>
	/// <param name="path">Path.</param>
	public bool isFileExists(string path)
	{
		return System.IO.File.Exists(path);
	}

	/// <summary>
	/// 聊天信息Json路径
	/// </summary>
	/// <returns>The chat file path.</returns>
	public string GetChatFilePath()
	{
		// The file name joins the login id and area id directly, so each account on each server
		// area keeps its own file.
		return GetPersistentDataPath() + "/" + MonoSingleton<SSNetwork>.Instance().LoginOpenID 
			+ MonoSingleton<SSNetwork>.Instance().SvrAreaId + Const.ChatFileName;
	}
	/// <summary>
	/// 城镇最后选择的副本Json路径
	/// </summary>
	/// <returns></returns>
	public string GetTowerSelectFilePath()
	{
		return GetPersistentDataPath() + "/" + MonoSingleton<SSNetwork>.Instance().LoginOpenID 
			+ MonoSingleton<SSNetwork>.Instance().SvrAreaId + Const.TowerSelectFileName;
	}
}
