// Stand-in for the game activity's deep-link, clipboard and IP methods, added to UnityPlayerActivity.
using System;
using System.Web;

namespace Android
{
    public partial class UnityPlayerActivity
    {
        /// <summary>
        /// The URI of the intent that opened the app, or null.
        /// </summary>
        public string uri;
        public string clipboard = string.Empty;
        public string localIpAddress = "127.0.0.1";

        public bool hasUri()
        {
            return uri != null;
        }

        public void clearUri()
        {
            uri = null;
        }

        /// <summary>
        /// As Android's Uri.getQueryParameter: the decoded value, or null.
        /// </summary>
        public string getQueryParameter(string key)
        {
            return uri == null ? null : HttpUtility.ParseQueryString(new Uri(uri).Query)[key];
        }

        public string getFullUri()
        {
            return uri;
        }

        public void copyTextToClipboard(string text)
        {
            clipboard = text;
        }

        public string getTextFromClipboard()
        {
            return clipboard;
        }

        public string getLocalIpAddress()
        {
            return localIpAddress;
        }
    }
}
