// Stand-in for the game activity's WeChat and device-info methods (the WeChat SDK behind them), added to UnityPlayerActivity.
using UnityEngine;

namespace Android
{
    public partial class UnityPlayerActivity
    {
        public string wxAppId;

        /// <summary>
        /// The code the WeChat app hands back when the user signs in; null: the user cancels.
        /// </summary>
        public string wxLoginCode;

        public void initWx(string appid, string appsecret)
        {
            wxAppId = appid;
        }

        /// <summary>
        /// Prints the toast's text, which is what the user sees.
        /// </summary>
        public void showToast(string message)
        {
            Debug.Log("toast: " + message);
        }

        /// <summary>
        /// Once registered with initWx, sends the sign-in code to WXController as the WeChat entry activity does.
        /// </summary>
        public void wxLogin()
        {
            if (wxAppId != null && wxLoginCode != null)
            {
                UnityPlayer.UnitySendMessage("WXController", "onGetAccessCode", wxLoginCode);
            }
        }

        public string ObtainWifiInfo()
        {
            return wifiStrength.ToString();
        }

        public string MonitorBatteryState()
        {
            return ((int)(batteryPower * 100)).ToString();
        }

        public void Shake(long timemis)
        {
        }

        public void shareText(string text, bool isFriendsShare)
        {
        }

        public void shareTexture(byte[] bitmapBytes, int width, int height, bool isFriendsShare)
        {
        }

        public void shareUrl(string url, string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
        {
        }

        public void shareApplication(string url, string userName, string path, string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
        {
        }
    }
}
