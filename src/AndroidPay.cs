/*
 * Forwards payment requests to Android Java code through Unity's AndroidJavaClass bridge. One
 * overload passes the current Unity activity and a token to one Java class; the other passes order
 * fields to another class's static pay method.
 */
using UnityEngine;

public class AndroidPay
{
    public static void Pay(string tokenId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaClass jc1 = new AndroidJavaClass("com.swiftpass1.wftpay.Pay");
        jc1.CallStatic("GamePay", jo, tokenId);


    }
    public static void Pay(string gid, string url, string agentId, int marketPrice, string goodsUbId, int price, string name, string sn, int paytype)
    {
        AndroidJavaClass jc1 = new AndroidJavaClass("com.tencent.tordanix.gw0001.az.UnityGWPay");
        // agentId is parsed to a long here, so a non-numeric string throws FormatException before
        // any Java call.
        jc1.CallStatic("pay", paytype, gid, url, long.Parse(agentId), marketPrice, goodsUbId, price, name, sn);
    }
}
