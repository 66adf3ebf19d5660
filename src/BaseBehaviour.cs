/*
 * Wraps Unity's name-based Invoke scheduling so a caller can refuse a second pending call, replace
 * it (cover) or stack another timer beside it (together).
 */
using UnityEngine;

public class BaseBehaviour : MonoBehaviour {


	public bool CallLater(string funcName ,float laterTime,bool cover = false,bool together = false)
	{
		if(!cover && !together)
		if(IsInvoking(funcName))
		{
			print("already isInvoking " +funcName +"!!");
			return false;
		}
		if(cover)
		{
			CancelInvoke(funcName);
		}
		Invoke(funcName,laterTime);
		return true;
	}
	
	
	public bool CallLaterRepeat(string funcName ,float laterTime,float repeatRate = 0,bool cover = false,bool together = false)
	{
		if(!cover && !together)
		if(IsInvoking(funcName))
		{
			return false;
		}
		if(cover)
		{
			CancelInvoke(funcName);
		}
		// A repeatRate of zero or less reuses laterTime, so a delay of 2 fires at 2, 4, 6 seconds.
		InvokeRepeating(funcName,laterTime,repeatRate > 0 ? repeatRate : laterTime);
		return true;
	}
}
