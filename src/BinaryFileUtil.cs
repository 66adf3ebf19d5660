/*
 * Saves and loads objects with .NET BinaryFormatter, each call opening and closing its own stream;
 * failures are logged as warnings instead of thrown, returning default(T) or false.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
public class BinaryFileUtil {
	
	public static T ReadFromFile<T>(string filePath) {

		if(!File.Exists(filePath)){
			MonoBehaviour.print("read--------" + filePath + "file is not exist");
			return default(T);
		}

		T resultObject;
		try {
			// The existence check above means OpenOrCreate normally opens the file rather than
			// creating an empty one.
			using (Stream openFileStream = File.Open(filePath, FileMode.OpenOrCreate)) {
				BinaryFormatter deserializer = new BinaryFormatter();
				resultObject = (T) deserializer.Deserialize(openFileStream);
			}
		} catch (Exception e) {
			Debug.LogWarning("ReadFromFile(): Failed to deserialize a file " + filePath + " (Reason: " + e.ToString() + ")");
			return default(T);
		}
		
		return resultObject;
	}
	public static bool WriteToFile<T> (string filePath, System.Object obj) {
		try {
			// FileMode.Create replaces the content of any existing file at this path.
			using (Stream writeFileStream = File.Open(filePath, FileMode.Create)) {
				BinaryFormatter serializer = new BinaryFormatter();
				serializer.Serialize(writeFileStream, obj);
			}
		} catch (Exception e) {
			Debug.LogWarning("WriteToFile(): Failed to serialize object to a file " + filePath + " (Reason: " + e.ToString() + ")");
			return false;
		}
		
		return true;
	}
}
