/*
 * Tests the ADM plug-in against the stubs. Each test's constructor switches to Android,
 * initializes the plug-in and points its four callbacks at a new list. Each test then compares
 * that list with the events the receiver should forward. Those events arrive either straight
 * through the receiver's SendMessage or from the stub service's reports on register and
 * unregister.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The plug-in's state is static, so its tests stay in this one class and run one at a time.
public class ADMTests
{
    private readonly List<string> _got = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for each test, so resetting all four callbacks here replaces
    /// handlers left over from an earlier test's list.
    /// </summary>
    public ADMTests()
    {
        Application.platform = RuntimePlatform.Android;
        ADM.Initialize();
        ADM.SetRegisteredCallback(id => _got.Add("registered " + id));
        ADM.SetUnregisteredCallback(id => _got.Add("unregistered " + id));
        ADM.SetMessageCallback(message => _got.Add("message " + message));
        ADM.SetErrorCallback(error => _got.Add("error " + error));
    }

    private static void SendAllFour()
    {
        var receiver = GameObject.Find("ADMReceiver");
        receiver.SendMessage("OnRegistered", "r");
        receiver.SendMessage("OnUnregistered", "u");
        receiver.SendMessage("OnMessage", "m");
        receiver.SendMessage("OnError", "e");
    }

    [Fact]
    public void InitializeKeepsOneReceiver()
    {
        // Find returns the newest object of that name, so a second receiver made by Initialize
        // would fail the assertion.
        var receiver = GameObject.Find("ADMReceiver");
        ADM.Initialize();
        Assert.Same(receiver, GameObject.Find("ADMReceiver"));
    }

    [Fact]
    public void EachEventReachesItsHandler()
    {
        SendAllFour();
        Assert.Equal(new[] { "registered r", "unregistered u", "message m", "error e" }, _got);
    }

    [Fact]
    public void ClearedHandlersLeaveEventsOnlyLogged()
    {
        ADM.SetRegisteredCallback(null);
        ADM.SetUnregisteredCallback(null);
        ADM.SetMessageCallback(null);
        ADM.SetErrorCallback(null);
        SendAllFour();
        Assert.Empty(_got);
    }

    [Fact]
    public void RegisterAndUnregisterReportTheId()
    {
        ADM.RegisterADM();
        var id = ADM.GetRegistrationId();
        Assert.NotNull(id);
        ADM.UnregisterADM();
        Assert.Equal(new[] { "registered " + id, "unregistered " + id }, _got);
        Assert.Null(ADM.GetRegistrationId());
    }

    [Fact]
    public void OffAndroidNothingReachesTheDevice()
    {
        // This call leaves the stub holding an id, so the final null shows that GetRegistrationId
        // does not reach the device either.
        ADM.RegisterADM();
        _got.Clear();
        Application.platform = RuntimePlatform.LinuxPlayer;
        ADM.RegisterADM();
        Assert.Empty(_got);
        Assert.Null(ADM.GetRegistrationId());
    }
}
