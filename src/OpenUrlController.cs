/*
 * Scene singleton that exposes the OpenUrlHandler calls to the rest of the game by delegating each
 * one to an AndroidOpenUrlHandler it creates in Start.
 */
using UnityEngine;

public class OpenUrlController : MonoBehaviour,OpenUrlHandler
{
	public static OpenUrlController Instance;
	public OpenUrlHandler handler;

	void Start()
	{
		// The first controller to start becomes Instance and owns the handler, and any later copy
		// destroys its whole GameObject. Before Start runs, handler is null and every delegated
		// call throws NullReferenceException.
		if(Instance == null)
		{
			Instance = this;
			handler = new AndroidOpenUrlHandler();
		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	public string getWifiInfo()
	{
		return handler.getWifiInfo();
	}

    public string getBatteryState()
    {
        return handler.getBatteryState();
    }

    public string getIp()
    {
        return handler.getIp();
    }

    public bool hasUri()
    {
        return handler.hasUri();
    }

    public void clearUri()
    {
        handler.clearUri();
    }

    public string getQueryParameter(string key)
    {
        return handler.getQueryParameter(key);
    }

	public string getFullUri()
	{
		return handler.getFullUri();
	}

    public void setUri(string url) 
    {
        handler.setUri(url);
    }

	public void copyTextToClipboard(string text)
	{
		handler.copyTextToClipboard(text);
	}

	public string getTextFromClipboard()
	{
		return handler.getTextFromClipboard();
	}

    public void SetUrlInfo(string url)
    {
    }
}
