using System;
using System.Collections.Generic;
using System.Security.Cryptography;


using UnityEngine;

/// <summary>
/// Static helpers that build one string and write it with Debug.Log.
/// </summary>
public class CStringUtil : MonoBehaviour {
    
    /// <summary>
    /// connect strings with space separation
    /// </summary>
    public static void DebugLog(params string[] stringList){

        if (stringList.Length == 0) return;

        string tmp = stringList[0];
        
        for (int i = 1; i < stringList.Length; ++i)
            tmp += " " + stringList[i];
        
        Debug.Log (tmp);
    }
    
    /// <summary>
    /// connect objects in list to a string with space separation
    /// </summary>
    public static void DebugLog(params object[] objectList){
        // The empty title is still followed by the separator, so (1, 2) logs " 1 2".
        DebugLog (string.Empty, " ", objectList);
    }

    /// <summary>
    /// connect objects in list to a string
    /// </summary>
    public static void DebugLog(string separ,params object[] objectList){
        DebugLog (string.Empty, separ, objectList);
    }

    /// <summary>
    /// connect objects in the list to a string and add a prefix title
    /// </summary>
    public static void DebugLog(string title, string separ, params object[] objectList){

        // An empty list logs nothing. A null element throws on ToString.
        if (objectList.Length == 0) return;
        
        var tmp = title + separ + objectList[0].ToString();
        
        for (int i = 1; i < objectList.Length; ++i)
            tmp +=  separ + objectList[i].ToString();
        
        Debug.Log (tmp);
    }

    /// <summary>
    /// Debug list of the list. Each list will print in one line.
    /// </summary>
    public static void DebugLog<T>(List<List<T>> objectList){

        // Binds to the titled List<List<T>> overload, because an identity conversion beats the
        // conversion to object.
        DebugLog (string.Empty, objectList);
    }

    /// <summary>
    /// Debug the Object list . Each item will print in one line.
    /// </summary>
    public static void DebugLog<T>(List<T> objectList){

        DebugLog (string.Empty, objectList);
    }

    /// <summary>
    /// Debug the Dictionary with key and value
    /// </summary>
    public static void DebugLog<T1,T2>(Dictionary<T1,T2> dic){
        
        DebugLog (string.Empty, dic);
    }

    /// <summary>
    /// Debug list of the list. Each list will print in one line.
    /// </summary>
    public static void DebugLog<T>(string title, List<List<T>> objectList){
        
        Debug.Log ("Begin " + title + " *********************************");

        for (int i = 0; i < objectList.Count; ++i) {

            // The row index is glued to the text, e.g. "0Line begin...".
            Debug.Log(i + "Line begin*******************************");
            
            for (int j = 0; j < objectList[i].Count; ++j) {

                Debug.Log(objectList[i][j].ToString());
            }

            Debug.Log ("Line End *******************************");
        }

        Debug.Log ("End ***********************************");
    }

    /// <summary>
    /// Debug the Object list . Each item will print in one line.
    /// </summary>
    public static void DebugLog<T>(string title, List<T> objectList){

        Debug.Log ("Begin " + title + " *********************************");
        
        for (int i = 0; i < objectList.Count; ++i) {
            
            Debug.Log(objectList[i].ToString());
        }
        
        Debug.Log ("End ***********************************");
    }

    /// <summary>
    /// Debug the Dictionary with key and value
    /// </summary>
    public static void DebugLog<T1,T2>(string title, Dictionary<T1,T2> dic){
        
        Debug.Log ("Begin " + title + " *********************************");

        // Entries are logged in the dictionary's enumeration order.
        foreach (KeyValuePair<T1, T2> t in dic) {

            Debug.Log("Key: " + t.Key + " Value : " + t.Value);
        }

        Debug.Log ("End ***********************************");

    }

    /// <summary>
    /// Prints the string of "*", 40 times.
    /// </summary>
    public static void DebugLogSpiteLine(){
        // Defaults to 40 asterisks.
        DebugLogSpiteLine ("*", 40);
    }
    /// <summary>
    /// Prints the separ variable, 40 times.
    /// </summary>
    public static void DebugLogSpiteLine(string separ){
        DebugLogSpiteLine (separ, 40);
    }

    /// <summary>
    /// Prints the separ variable, length times.
    /// </summary>
    public static void DebugLogSpiteLine(string separ, int length){
            
        // Zero or negative length logs an empty line.
        string  str = string.Empty;

        for (int i =0; i < length; ++i)
            str += separ;

        Debug.Log (str);
    }

    /// <summary>
    /// Gets the string line to print
    /// </summary>
    public static string GetSpiteLine(string separ, int length){
        
        // Zero or negative length returns an empty string. For example ("-", 3) gives "---".
        string  str = string.Empty;
        
        for (int i =0; i < length; ++i)
            str += separ;
        
        return str;
    }

    /// <summary>
    /// Gets the string line to print
    /// </summary>
    public static string GetSpiteLine(){
        return GetSpiteLine ("*", 40);
    }
}
