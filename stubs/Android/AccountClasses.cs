// Stand-in for the app's picture picker (com.freehead.Mahjong.UnityGWFreeHead) and account tools (UnityGWTools) Java classes.
using System.Collections.Generic;

namespace Android
{
    [JavaClass("com.freehead.Mahjong.UnityGWFreeHead")]
    public class UnityGWFreeHead : JavaObject
    {
        /// <summary>
        /// The picture the user picks, as base64; null: the user backs out.
        /// </summary>
        public string picture;

        /// <summary>
        /// Opens the camera/album screen, then sends the picked picture to CustomizeIcon.
        /// </summary>
        public void StartFreeHeadActivity()
        {
            if (picture != null)
            {
                UnityPlayer.UnitySendMessage("CustomizeIcon", "PickImageCallBack_Base64", picture);
            }
        }
    }

    /// <summary>
    /// The stand-in's user closes every register or login view: the answer is "cancel".
    /// </summary>
    [JavaClass("com.tencent.tordanix.gw0001.az.UnityGWTools")]
    public class UnityGWTools : JavaObject
    {
        /// <summary>
        /// Package names of the apps on the device.
        /// </summary>
        public readonly List<string> installed = new List<string>();

        public void showRegisterView(string gameObjectName, int gameId, string callbackName)
        {
            UnityPlayer.UnitySendMessage(gameObjectName, callbackName, "cancel");
        }

        public void showLoginView(string gameObjectName, int gameId, string callbackName)
        {
            UnityPlayer.UnitySendMessage(gameObjectName, callbackName, "cancel");
        }

        public void wxLogin(string gameObjectName, int gameId, string callbackName)
        {
            UnityPlayer.UnitySendMessage(gameObjectName, callbackName, "cancel");
        }

        public void qqLogin(string gameObjectName, int gameId, string callbackName)
        {
            UnityPlayer.UnitySendMessage(gameObjectName, callbackName, "cancel");
        }

        public bool isApplicationAvilible(string packageName)
        {
            return installed.Contains(packageName);
        }

        /// <summary>
        /// Starts the app when it is installed.
        /// </summary>
        public void Open_App(string packageName)
        {
        }
    }
}
