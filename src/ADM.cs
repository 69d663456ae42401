using UnityEngine;
using System;

/// <summary>
/// Static entry points; on non-Android platforms every call does nothing or returns null.
/// </summary>
public class ADM : MonoBehaviour
{

    private const string CLASS_NAME = "com.home.admplugin.ADMNotificationManager";

    private static GameObject _admReceiver = null;

    //Creates a GameObject named "ADMReceiver" and assigns the ADMReceiver script to it.
    public static void Initialize()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Keeps a single receiver; repeat calls reuse the one already created.
            if (_admReceiver == null)
            {
                // Events reach this object's private On* methods by name, so keep this name and
                // those method names as they are.
                _admReceiver = new GameObject("ADMReceiver");
                _admReceiver.AddComponent("ADMReceiver");
            }
        }
    }

    //Registers the app for receiving ADM messages.
    public static void RegisterADM()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass _admClass = new AndroidJavaClass(CLASS_NAME))
            {
                if(_admClass != null)
                    _admClass.CallStatic("register");
            }
        }
    }

    //Unregisters the app for receiving ADM messages.
    public static void UnregisterADM()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass _admClass = new AndroidJavaClass(CLASS_NAME))
            {
                if (_admClass != null)
                    _admClass.CallStatic("unregister");
            }
        }
    }

    //Gets the app's ADM registration ID.
    public static string GetRegistrationId()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass _admClass = new AndroidJavaClass(CLASS_NAME))
            {
                if (_admClass != null)
                    return _admClass.CallStatic<string>("getRegistrationId");
            }
        }

        // Also reached off Android, so callers must handle null.
        return null;
    }

    //Sets the method to be called when the OnError method is called.
    public static void SetErrorCallback(Action<string> onError)
    {
        // Works before Initialize; each setter holds one handler, replacing the last, and null
        // clears it.
        ADMReceiver._onError = onError;
    }

    //Sets the method to be called when the OnMessage method is called.
    public static void SetMessageCallback(Action<string> onMessage)
    {
        ADMReceiver._onMessage = onMessage;
    }

    //Sets the method to be called when the OnRegistered method is called.
    public static void SetRegisteredCallback(Action<string> onRegistered)
    {
        ADMReceiver._onRegistered = onRegistered;
    }

    //Sets the method to be called when the OnUnregistered method is called.
    public static void SetUnregisteredCallback(Action<string> onUnregistered)
    {
        ADMReceiver._onUnregistered = onUnregistered;
    }
}
