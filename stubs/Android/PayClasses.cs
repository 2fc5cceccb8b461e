// Stand-in for the two pay SDKs' Java classes (com.swiftpass1.wftpay.Pay, com.tencent.tordanix.gw0001.az.UnityGWPay): the user never pays.
namespace Android
{
    [JavaClass("com.swiftpass1.wftpay.Pay")]
    public class SwiftPassPay : JavaObject
    {
        /// <summary>
        /// Shows the pay screen for the order's token, then sends the result to PayManager's PayEvent:
        /// "0", not paid ("1" would be paid).
        /// </summary>
        public void GamePay(JavaObject activity, string tokenId)
        {
            UnityPlayer.UnitySendMessage("PayManager", "CheckPay", "0");
        }
    }

    [JavaClass("com.tencent.tordanix.gw0001.az.UnityGWPay")]
    public class UnityGWPay : JavaObject
    {
        /// <summary>
        /// Shows the pay screen, then sends a JSON result to GWPayManager; the stand-in's user cancels.
        /// </summary>
        public void pay(int paytype, string gid, string url, long agentId, int marketPrice, string goodsUbId, int price, string name, string sn)
        {
            string json = "{\"code\":-1,\"msg\":\"cancel\",\"sn\":" + System.Text.Json.JsonSerializer.Serialize(sn)
                + ",\"gid\":" + System.Text.Json.JsonSerializer.Serialize(gid) + ",\"price\":" + price + ",\"paytype\":" + paytype + "}";
            UnityPlayer.UnitySendMessage("GWPayManager", "onPayResult", json);
        }
    }
}
