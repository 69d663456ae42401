// Plays the game's part, and the device's delivery of each argument as a pushed message.
using System;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
ADM.SetRegisteredCallback(id => Console.WriteLine("got registered: " + id));
ADM.SetUnregisteredCallback(id => Console.WriteLine("got unregistered: " + id));
ADM.SetMessageCallback(message => Console.WriteLine("got message: " + message));
ADM.SetErrorCallback(error => Console.WriteLine("got error: " + error));
ADM.Initialize();
ADM.RegisterADM();
Console.WriteLine("id: " + ADM.GetRegistrationId());
foreach (var message in args)
    GameObject.Find("ADMReceiver").SendMessage("OnMessage", message);
ADM.UnregisterADM();
Console.WriteLine("id: " + ADM.GetRegistrationId());
