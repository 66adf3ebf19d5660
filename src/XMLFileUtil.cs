/*
 * Writes and reads objects as XML text through SerializeUtil, and reads or deletes plain files;
 * the reader, writer and FileInfo are static fields reused by each call.
 */
using System;
using System.IO;

using UnityEngine;

public class XMLFileUtil {

	static StreamWriter _writer;
	static StreamReader _reader;
	static FileInfo _fileInfo;
	
	public static bool WriteToFile<T> (string filePath, System.Object obj) {
		string buff = SerializeUtil.XMLSerialize<T>(obj);
		_fileInfo = new FileInfo (filePath);
		// Deleting first means a null serialization result still leaves an empty file behind.
		_fileInfo.Delete ();
		
		_writer = _fileInfo.CreateText ();
		
		if (buff == null) {
			_writer.Close ();
			MonoBehaviour.print("data is null!");
			return false;
		}else{
			_writer.WriteLine(buff);
			_writer.Close ();
			return true;
		}
	}
	
	public static T ReadFromFile<T> (string filePath) {
		if(!File.Exists(filePath)){
			MonoBehaviour.print("read--------" + filePath + "file is not exist");
			return default(T);
		}
		_reader = File.OpenText (filePath);
		// Only the first line is read back, pairing with the single WriteLine in WriteToFile.
		String buff = _reader.ReadLine ();
		_reader.Close ();
		T result = SerializeUtil.XMLDesialize<T> (buff);
		return result;
	}
	/// <summary>
	/// Returns null when the file is missing, otherwise its full text.
	/// </summary>
	public static string ReadWholeStringFromFile (string filePath) {
		if(!File.Exists(filePath)){
			Debug.Log("file is not exist");	
			return null;	
		}
		_reader = File.OpenText (filePath);
		string result = _reader.ReadToEnd();
		_reader.Close ();
		return result;
	}

	public static void DeleteFile(string fileName)
	{
		if(File.Exists(fileName))
		{
		File.Delete(fileName);
		}
	}
}
