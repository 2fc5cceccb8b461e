/*
 * Lazily builds a GameObject named PayManager that carries a PayEvent, and routes Pay requests to
 * it.
 */
using UnityEngine;

public class PayManager {
    private static PayManager m_instance;
    public GameObject m_objPay;
    public PayEvent m_cPayEvent;

    public static string ServerIP = "http://api.game-server.example:8015";

    public static PayManager Instance
    {
        get
        {
            // The instance is replaced while m_cPayEvent is null, which includes after the
            // PayEvent is destroyed, since Unity's == treats destroyed objects as null. A fresh
            // manager rebuilds the GameObject on its first payEvent use.
            if (m_instance == null || m_instance.m_cPayEvent == null)
            {
                m_instance = new PayManager();
            }
            return m_instance;
        }
    }

    public PayEvent payEvent
    {
        get
        {
            if (m_objPay == null)
            {
                m_objPay = new GameObject("PayManager");
                m_cPayEvent = m_objPay.AddComponent<PayEvent>();
            }
            return m_cPayEvent;
        }
    }

    public void Pay(string gid, string pid)
    {
        payEvent.OnPay(gid, pid);
    }

    public void onPay(string gid, string url)
    {
    }
}
