/*
 * Static wrappers converting between Unity layer names and layer indices.
 */
using UnityEngine;

public class LayerHelper  {

	
	public static int layer(string layerName){
		return LayerMask.NameToLayer (layerName);
	}
	public static string layerName(int layer){
		return LayerMask.LayerToName (layer);
	}
}
