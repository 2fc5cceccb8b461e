/*
 * Polls the device through MobileToolsController's handler to refresh a clock label, a
 * network-strength sprite and a battery fill. Each display has its own interval, measured in real
 * time, so time scale does not affect it. A test mode writes the raw readings to testLabel on the
 * clock's interval.
 */
using UnityEngine;

public class SystemInfoViewController : MonoBehaviour 
{
	public UILabel timeLabel;					 // 时间显示
	public string timeFormat;					// 时间格式
	public UISprite networkStateSprite;			// 信号显示
	public bool isMakePixelPerfect;		// 是否设置像素完美显示
	public string[] wifiPowerSpriteName;		// WIFI 信号强度名字
	public string[] signalLevelSpriteName;		// 通讯信号强度名字
	public UISprite batteryPowerSprite;			// 电力显示
	public float timeUpdateInterval;		// 时间更新频率
	public float lastTimeUpdate = 0.0f;			// 上次更新实际
	public float networkUpdateInterval;	// 网络更新频率
	public float lastNetworkUpdate = 0.0f;		// 上次网络更新时间
	public float batteryPowerUpdateInterval;	// 电力更新频率
	public float lastBatteryPowerUpdate = 0.0f;	// 上次电力更新时间
	public bool isTestMode = false;				// 测试模式
	public UILabel testLabel;					// 测试信息显示

	void Update()
	{
		float currentTime = Time.realtimeSinceStartup;
		bool timeDue = currentTime - lastTimeUpdate >= timeUpdateInterval;

		// 更新时间显示
		if(timeLabel != null && timeDue)
		{
			lastTimeUpdate = currentTime; 
			timeLabel.text = MobileToolsController.Instance.handler.getCurrentTime(timeFormat);
		}

		// 更新信号显示
		if(networkStateSprite != null && currentTime - lastNetworkUpdate >= networkUpdateInterval)
		{
			lastNetworkUpdate = currentTime;
			string[] levelSpriteName = wifiPowerSpriteName;
			int level = MobileToolsController.Instance.handler.getWifiStrength();
			// 获取不到WIFI信号强度时，则尝试获取手机通讯信号强度
			if(level == -1)
			{
				level = MobileToolsController.Instance.handler.getSignalLevel();
				levelSpriteName = signalLevelSpriteName;
			}
			// Keeps the level a valid sprite index: with three names, 5 becomes 2 and negatives
			// become 0.
			level = Mathf.Clamp(level,0,levelSpriteName.Length - 1);
			// Assigning only on change avoids a redundant MakePixelPerfect on every interval.
			if(networkStateSprite.spriteName != levelSpriteName[level])
			{
				networkStateSprite.spriteName = levelSpriteName[level];
				if(isMakePixelPerfect)
				{
					networkStateSprite.MakePixelPerfect();
				}
			}
		}

		// 更新电力显示
		if(batteryPowerSprite != null && currentTime - lastBatteryPowerUpdate >= batteryPowerUpdateInterval)
		{
			lastBatteryPowerUpdate = currentTime;
			batteryPowerSprite.fillAmount = MobileToolsController.Instance.handler.getBatteryPower();
		}

		// timeDue is read before the clock resets lastTimeUpdate, so when both run they update in
		// the same frame.
		if(isTestMode && timeDue)
		{
			lastTimeUpdate = currentTime;
			string testInfo = MobileToolsController.Instance.handler.getCurrentTime(timeFormat) + "\n";
			testInfo += "WIFI Level : " + MobileToolsController.Instance.handler.getWifiStrength() + "\n";
			testInfo += "Signal Level : " + MobileToolsController.Instance.handler.getSignalLevel() + "\n";
			testInfo += "BatteryPower : " + MobileToolsController.Instance.handler.getBatteryPower();
			testLabel.text =testInfo ;

		}
	}


	/// <summary>
	/// Zeroing the timestamps makes each display due again on the next Update, so readings refresh
	/// right after the app resumes.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		lastTimeUpdate = 0.0f;
		lastNetworkUpdate = 0.0f;
		lastBatteryPowerUpdate = 0.0f;
	}
}
