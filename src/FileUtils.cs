using UnityEngine;
using System.IO;

/// <summary>
/// 读取数据目录里的文件
/// </summary>
public class FileUtils
{
	/// <summary>
	/// 读取 Application.persistentDataPath 里名为 name 的文件，没有这个文件时返回 null
	/// </summary>
	public string ReadFile (string name)
	{
		string path = Path.Combine (Application.persistentDataPath, name);
		if (!File.Exists (path))
			return null;
		return File.ReadAllText (path);
	}
}
