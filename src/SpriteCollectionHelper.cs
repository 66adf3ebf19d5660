using UnityEngine;

public class SpriteCollectionHelper : MonoBehaviour
{
	private static SpriteCollectionHelper _instance;
	public static SpriteCollectionHelper Instance
	{
		get{return _instance;}
	}
	void Awake()
	{
		_instance = this;
	}

	public tk2dSpriteCollectionData puddingSpCollection;
	public tk2dSpriteCollectionData uiAndBackgroundSpCollection;
}
