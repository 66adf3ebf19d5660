using UnityEngine;
using System.Collections.Generic;

public class StringHelper  {

	public static List<string> gameStrings;

}
