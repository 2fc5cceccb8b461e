// Stand-in for Unity's Android player classes: com.unity3d.player.UnityPlayer (currentActivity, UnitySendMessage) and the game's activity.
using UnityEngine;

namespace Android
{
    [JavaClass("com.unity3d.player.UnityPlayer")]
    public class UnityPlayer : JavaObject
    {
        public static readonly UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        /// <summary>
        /// How the Java side answers: a message with one string to a method of the object of that name.
        /// </summary>
        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            GameObject go = GameObject.Find(gameObjectName);
            if (go == null)
            {
                Debug.Log("UnitySendMessage: object " + gameObjectName + " not found");
                return;
            }
            go.SendMessage(methodName, message, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// The game's activity. Other parts of the device add their methods to it in their own files (partial class).
    /// Device readings are the host's or a test's to set.
    /// </summary>
    public partial class UnityPlayerActivity : JavaObject
    {
        public override string className
        {
            get { return "com.unity3d.player.UnityPlayerActivity"; }
        }

        /// <summary>
        /// -1 when not on wifi.
        /// </summary>
        public int wifiStrength = -1;
        public int signalLevel = 4;
        public float batteryPower = 1f;

        public int getWifiStrength()
        {
            return wifiStrength;
        }

        public int getSignalLevel()
        {
            return signalLevel;
        }

        public float getBatteryPower()
        {
            return batteryPower;
        }
    }
}
