using UnityEngine;
using System;

public class ADMReceiver : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; one handler per event, set through ADM. With none set, events are
    /// only logged.
    /// </summary>
    public static Action<string> _onMessage;
    public static Action<string> _onRegistered;
    public static Action<string> _onUnregistered;
    public static Action<string> _onError = null;

    void Awake()
    {
        // Keeps the receiver alive across scene loads so later events still arrive.
        DontDestroyOnLoad (transform.gameObject);
    }

	//This method is called when the ADM registration returns an error.
	void OnError(string errorId)
	{
		Debug.Log("Error: " + errorId);
		if (_onError != null)
			_onError(errorId);
	}

	//This method is called when a new message was received.
	void OnMessage(string message)
	{
		Debug.Log("Message: " + message);
		if (_onMessage != null)
			_onMessage(message);
	}

	//This method is called when the ADM registration succeeds.
	void OnRegistered(string registrationId)
	{
		Debug.Log("Registered: " + registrationId);
		if (_onRegistered != null)
			_onRegistered(registrationId);
	}

	//This method is called when the ADM registration is cancelled.
	void OnUnregistered(string registrationId)
	{
		Debug.Log("Unregistered: " + registrationId);
		if (_onUnregistered != null)
			_onUnregistered(registrationId);
	}
}
