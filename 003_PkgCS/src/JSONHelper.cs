/*
 * Serializes objects to JSON text files with LitJson and reads them back; writing replaces any
 * existing file, and loading reads the whole file at once.
 */
using System.IO;
using Assets.Scripts.Common;
using LitJson;

public class JSONHelper : SingleObj<JSONHelper>
{
	public void WriteObjectToFile<T>(string path,T obj)
	{
		FileInfo fileInfo = new FileInfo(path);  
		using (StreamWriter sw = fileInfo.CreateText())  
		{  
			sw.Write(JsonMapper.ToJson(obj));  
			sw.Close(); 
		}  

	}
	public T LoadObjectInFile<T>(string path)
	{
		FileInfo fileInfo = new FileInfo(path);  
		T obj = default(T);
		// OpenText throws when the file is missing rather than returning default(T).
		using (StreamReader sr = fileInfo.OpenText())  
		{  
			string line = sr.ReadToEnd();  
			obj = JsonMapper.ToObject<T>(line);  
			sr.Close();  
		}  
		return obj;
	}
}
