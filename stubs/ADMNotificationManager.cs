// Stand-in for the plug-in's Java side on the device and the ADM service behind it.
using System;
using UnityEngine;

namespace com.home.admplugin
{
    public static class ADMNotificationManager
    {
        private static string _registrationId;

        public static void register()
        {
            _registrationId = Guid.NewGuid().ToString("N");
            Report("OnRegistered");
        }

        public static void unregister()
        {
            Report("OnUnregistered");
            _registrationId = null;
        }

        public static string getRegistrationId() => _registrationId;

        // Dropped while no receiver exists.
        private static void Report(string methodName) =>
            GameObject.Find("ADMReceiver")?.SendMessage(methodName, _registrationId);
    }
}
