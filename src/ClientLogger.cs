/*
 * Passes messages to the Unity console, errors through the error log.
 */
using UnityEngine;

public class ClientLogger
{
    public static void Info(string message)
    {
        Debug.Log(message);
    }

    public static void Error(string message)
    {
        Debug.LogError(message);
    }
}
