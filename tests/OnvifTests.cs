/*
 * Starts the OnvifCamera program as its own process on a free loopback port for each test and
 * checks OnvifClient against it: connecting without and with a login, following the camera clock
 * for the digest token, reading profiles and stream addresses, the recording, replay and analytics
 * services, and the URL helpers. StandInCamera owns the process and kills it on dispose, so every
 * test wraps it in using.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using OnvifNET;
using OnvifNET.Internals;
using OnvifNET.Onvif.Analytics;
using Xunit;

/// <summary>Runs stubs/OnvifCamera (copied next to the tests) on a free loopback port.</summary>
sealed class StandInCamera : IDisposable
{
    readonly Process mProcess;
    public readonly int Port;
    public string DeviceUrl => "http://127.0.0.1:" + Port + "/onvif/device_service";

    public StandInCamera(string args = "")
    {
        // Binding to port 0 lets the system pick a free port; the listener is stopped at once so
        // the camera process can bind that port.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        Port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnvifCamera.exe");
        // Under Mono the program is run through the mono command with its quoted path first,
        // otherwise started directly; the port always comes first, then the extra arguments.
        bool mono = Type.GetType("Mono.Runtime") != null;
        mProcess = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Port + " " + args)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        // The camera prints its first line once it listens.
        var listening = new ManualResetEventSlim();
        // Any output line sets the event; Wait gives up after 10 seconds, and the constructor
        // returns either way.
        mProcess.OutputDataReceived += (s, e) => listening.Set();
        mProcess.BeginOutputReadLine();
        listening.Wait(10000);
    }

    public void Dispose()
    {
        // Kills the process only if it is still running, then releases the handle.
        if (!mProcess.HasExited) mProcess.Kill();
        mProcess.Dispose();
    }
}

public class OnvifTests
{
    [Fact]
    public async Task ConnectWithoutLoginReadsDeviceProfilesAndStreamUri()
    {
        using (var cam = new StandInCamera())
        {
            var cli = new OnvifClient(cam.DeviceUrl);
            Assert.True(await cli.ConnectAsync());
            Assert.NotNull(cli.LastReadUTCCameraTime);
            // With no clock offset the camera's time and this machine's stay within 5 seconds of
            // each other.
            Assert.InRange(Math.Abs(cli.CameraPcTimeDelta.TotalSeconds), 0, 5);

            var info = await cli.GetDeviceInformationsAsync();
            Assert.Equal("Stand-in", info.Manufacturer);
            // The serial number carries the port, so it shows the answer came from this test's
            // camera.
            Assert.Equal("SC" + cam.Port, info.SerialNumber);

            var profiles = await cli.GetProfilesAsync();
            // GetProfilesAsync returns the same array it keeps in CameraProfiles.
            Assert.Same(profiles, cli.CameraProfiles);
            Assert.Equal(new[] { "Profile_1", "Profile_2" }, profiles.Select(p => p.token));
            Assert.True(profiles[0].fixedSpecified && profiles[0].@fixed);
            Assert.Equal(640, profiles[0].VideoEncoderConfiguration.Resolution.Width);
            Assert.Equal(OnvifNET.Onvif.Media.VideoEncoding.JPEG, profiles[1].VideoEncoderConfiguration.Encoding);
            Assert.Equal("PTZN_1", profiles[0].PTZConfiguration.NodeToken);

            Assert.Equal("http://127.0.0.1:" + cam.Port + "/stream/Profile_2", await cli.GetMediaUriAsync("Profile_2"));
            // An unknown profile comes back as a SOAP fault, which surfaces as an exception.
            await Assert.ThrowsAnyAsync<Exception>(() => cli.GetMediaUriAsync("nope"));
        }
    }

    [Fact]
    public async Task LoginSendsDigestOnTheCameraClock()
    {
        // The camera's clock runs an hour ahead: the token's Created must follow it.
        using (var cam = new StandInCamera("admin s3cret --clock-offset 3600"))
        {
            var cli = new OnvifClient(cam.DeviceUrl, "admin", "s3cret");
            Assert.True(await cli.ConnectAsync());
            // The camera clock runs 3600 seconds ahead, so the measured difference must lie within
            // 5 seconds of that.
            Assert.InRange(cli.CameraPcTimeDelta.TotalSeconds, 3595, 3605);
            Assert.Equal(2, (await cli.GetProfilesAsync()).Length);

            // A wrong password and a missing login both make ConnectAsync return false instead of
            // throwing.
            Assert.False(await new OnvifClient(cam.DeviceUrl, "admin", "wrong").ConnectAsync());
            Assert.False(await new OnvifClient(cam.DeviceUrl).ConnectAsync());
            // Without the clock offset the token's Created is an hour off and is refused.
            var noDelta = OnvifFactory.CreateDeviceMgmt(cam.DeviceUrl, "admin", "s3cret");
            await Assert.ThrowsAnyAsync<Exception>(() => noDelta.GetDeviceInformationAsync(new OnvifNET.Onvif.DeviceMgmt.GetDeviceInformationRequest()));
        }
    }

    [Fact]
    public async Task CapabilitiesGiveRecordingReplayAndAnalyticsServices()
    {
        using (var cam = new StandInCamera())
        {
            var cli = new OnvifClient(cam.DeviceUrl);
            Assert.True(await cli.ConnectAsync());
            Assert.True(cli.SupportsAnalytics);
            // These service addresses come from the capabilities read during ConnectAsync.
            Assert.Equal("http://127.0.0.1:" + cam.Port + "/onvif/recording_service", cli.RecordingServiceUrl);
            Assert.Equal("http://127.0.0.1:" + cam.Port + "/onvif/replay_service", cli.ReplayServiceUrl);

            // No job yet: an empty list, not null (the wizard reads JobItem.Length).
            Assert.Empty((await cli.RecordingService.GetRecordingJobsAsync()).JobItem);
            var recordings = await cli.RecordingService.GetRecordingsAsync();
            Assert.Equal("REC_1", recordings.RecordingItem[0].RecordingToken);
            var replay = await cli.ReplayService.GetReplayUriAsync(new OnvifNET.Onvif.Replay.StreamSetup(), "REC_1");
            Assert.Equal("http://127.0.0.1:" + cam.Port + "/replay/REC_1", replay.Uri);

            var analyticsUrl = cli.CameraCapabilities.Analytics.XAddr;
            // The one analytics address serves both the analytics engine and the rule engine SOAP
            // 1.2 clients.
            var engine = Soap12ServiceClientFactory.Create<AnalyticsEnginePortClient, AnalyticsEnginePort>(analyticsUrl);
            Assert.Equal("MyCellMotionModule", engine.GetAnalyticsModules("VAC_1")[0].Name);
            var rules = Soap12ServiceClientFactory.Create<RuleEnginePortClient, RuleEnginePort>(analyticsUrl);
            Assert.Equal("MinCount", rules.GetRules("VAC_1")[0].Parameters.SimpleItem[0].Name);
        }
    }

    [Fact]
    public void DeviceMgmtUrlAndHostAndPort()
    {
        Assert.Equal("http://127.0.0.1/onvif/device_service", OnvifUtils.GetDeviceMgmtUrl("127.0.0.1"));
        // The default port 80 is left out of the URL; 8443 with https is written out.
        Assert.Equal("https://127.0.0.1:8443/onvif/device_service", OnvifUtils.GetDeviceMgmtUrl("127.0.0.1", 8443, true));
        // A port written in the address wins over the argument; one that won't parse is left out.
        Assert.Equal("http://127.0.0.1:8080/onvif/device_service", OnvifUtils.GetDeviceMgmtUrl("127.0.0.1:8080", 81));
        Assert.Equal("http://localhost/onvif/device_service", OnvifUtils.GetDeviceMgmtUrl("localhost:x", 81));

        // GetHostAndPort drops port 80 and keeps any other port.
        Assert.Equal("127.0.0.1", new Uri("http://127.0.0.1:80/x").GetHostAndPort());
        Assert.Equal("127.0.0.1:8080", new Uri("http://127.0.0.1:8080/x").GetHostAndPort());
    }
}
