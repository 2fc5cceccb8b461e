/*
 * Declares the iOS native Pay function, resolved inside the app binary through __Internal.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class IosPay : MonoBehaviour {

	[DllImport("__Internal")]
	public static extern void Pay(string gid,string url,string agentId,int marketPrice,string goodsUbId,int price, string name, string sn, int paytype);


}
