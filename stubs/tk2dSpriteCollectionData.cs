// Stand-in for 2D Toolkit's sprite collection: only the type.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour {
}
