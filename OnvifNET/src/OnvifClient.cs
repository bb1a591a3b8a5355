/*
 * Connects to an ONVIF device's management endpoint and builds authenticated clients for its
 * media, PTZ, recording and replay services. ConnectAsync must run first. It reads the camera
 * clock and stores the camera-minus-PC offset. It then rebuilds the device client with credentials
 * and that offset, queries capabilities, and derives each service URL from them. The other members
 * read the state ConnectAsync fills in, so calling them earlier finds null clients.
 * GetProfilesAsync caches its result for CameraProfiles.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml;
using OnvifNET.Internals;
using OnvifNET.Onvif.DeviceIO;
using OnvifNET.Onvif.DeviceMgmt;
using OnvifNET.Onvif.Media;
using OnvifNET.Onvif.PTZ;
using OnvifNET.Onvif.Recording;
using OnvifNET.Onvif.Replay;

namespace OnvifNET
{

    public class OnvifClient
    {
        /// <summary>
        /// Port used by discovery when an advertised URI carries port 0.
        /// </summary>
        public const ushort DEFAULT_PORT = 80;
        public const ushort DEFAULT_RTSP_PORT = 554;
        public string DeviceMgmtUrl { get; protected set; }
        public bool Connected { get; protected set; }

        /// <summary>
        /// The camera's UTC clock as last read by ConnectAsync, or null before a successful time
        /// query.
        /// </summary>
        public System.DateTime? LastReadUTCCameraTime => mCameraTime?.UTCDateTime?.ToSystemDateTime();
        /// <summary>
        /// Estimates the camera's current time by adding the offset measured at connect to the PC's
        /// local clock. The offset is zero until ConnectAsync has read it.
        /// </summary>
        public System.DateTime CameraTime => System.DateTime.Now + mCameraPcTimeDelta;
        public TimeSpan CameraPcTimeDelta => mCameraPcTimeDelta;
        public string MediaServiceUrl => mMediaServiceUrl;
        public string PTZServiceUrl => mPTZServiceUrl;
        public string RecordingServiceUrl => mRecordingServiceUrl;
        public string ReplayServiceUrl => mReplayServiceUrl;

        /// <summary>
        /// The login and password are handed to every authenticated client the factory builds, and
        /// either may be null.
        /// </summary>
        protected readonly string mCameraLogin;
        protected readonly string mCameraPassword;
        protected string mMediaServiceUrl;
        protected string mPTZServiceUrl;
        protected string mRecordingServiceUrl;
        protected string mReplayServiceUrl;
        /// <summary>
        /// Camera UTC minus PC UTC at connect time. For example, a camera at 12:00:05 and a PC at
        /// 12:00:00 give +5 s.
        /// </summary>
        protected TimeSpan mCameraPcTimeDelta;
        protected DeviceClient mDeviceMgmtService;
        protected MediaClient mMediaService;
        protected PTZClient mPTZService;
        protected RecordingPortClient mRecordingService;
        protected ReplayPortClient mReplayService;
        protected Profile[] mCameraProfiles;
        protected SystemDateTime mCameraTime;
        protected Capabilities mCameraCapabilities;

        public Capabilities CameraCapabilities => mCameraCapabilities;
        public Profile[] CameraProfiles => mCameraProfiles;
        public MediaClient Media => mMediaService;
        public PTZClient PTZ => mPTZService;
        public RecordingPortClient RecordingService => mRecordingService;
        public ReplayPortClient ReplayService => mReplayService;
        /// <summary>
        /// Valid only after capabilities were loaded; before that the capabilities field is null.
        /// </summary>
        public bool SupportsAnalytics => mCameraCapabilities.Analytics != null;

        public OnvifClient(string deviceMgmtUrl, string login = null, string password = null)
        {
            // This ServicePointManager setting is process-wide. It stops HTTP requests with bodies
            // from sending an Expect: 100-continue header and waiting for an interim reply.
            ServicePointManager.Expect100Continue = false;
            DeviceMgmtUrl = deviceMgmtUrl;
            mCameraLogin = login;
            mCameraPassword = password;
        }

        /// <summary>
        /// Returns true only when every step succeeds. An exception inside the try is logged and
        /// yields false with Connected cleared, but fields assigned before the failure keep their
        /// values. timeoutSeconds is passed only to the first, anonymous device client.
        /// </summary>
        public async Task<bool> ConnectAsync(int timeoutSeconds = -1)
        {
            string replayUriString = null;
            
            // Access to the capabilities of the device
            var deviceMgmtUri = new Uri(DeviceMgmtUrl);
            // The Uri above is parsed outside this try, so a malformed DeviceMgmtUrl throws to the
            // caller instead of returning false.
            try
            {
                // The clock is read through a client without credentials. The offset it yields is
                // then handed to the authenticated client built next.
                mDeviceMgmtService = OnvifFactory.CreateDeviceMgmt(DeviceMgmtUrl, timeoutSeconds);
                mCameraTime = await mDeviceMgmtService.GetSystemDateAndTimeAsync();
                mCameraPcTimeDelta = mCameraTime.UTCDateTime.ToSystemDateTime() - System.DateTime.UtcNow;

                // Replaces the anonymous client. All later device calls, including
                // GetDeviceInformationsAsync, use this one.
                mDeviceMgmtService = OnvifFactory.CreateDeviceMgmt(DeviceMgmtUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                var capabilitiesResponse = await mDeviceMgmtService.GetCapabilitiesAsync(new CapabilityCategory[1]);
                // Capabilities may be null here. The Media dereference below then throws and the
                // whole connect fails, while PTZ, recording and replay are optional.
                mCameraCapabilities = capabilitiesResponse?.Capabilities;

                // Access to the profiles of the device
                var mediaUri = new UriBuilder(mCameraCapabilities.Media.XAddr);
                // Some cameras don't provide the correct hostname (they use the
                // internal address of the camera)
                mediaUri.Host = deviceMgmtUri.Host;
                // The port is also taken from DeviceMgmtUrl. The camera's reported path is kept,
                // but host and port always come from the address the caller used.
                mediaUri.Port = deviceMgmtUri.Port;
                mMediaServiceUrl = mediaUri.ToString();
                mMediaService = OnvifFactory.Create<MediaClient, Media>(mMediaServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);

                // Access to the PTZ control service
                if (!string.IsNullOrEmpty(mCameraCapabilities?.PTZ?.XAddr))
                {
                    // Built only when a PTZ address is advertised; otherwise PTZ and PTZServiceUrl
                    // stay null.
                    var ptzUri = new UriBuilder(mCameraCapabilities.PTZ.XAddr);
                    // Some cameras don't provide the correct hostname (they use the
                    // internal address of the camera)
                    ptzUri.Host = deviceMgmtUri.Host;
                    ptzUri.Port = deviceMgmtUri.Port;
                    mPTZServiceUrl = ptzUri.ToString();
                    mPTZService = OnvifFactory.Create<PTZClient, PTZ>(mPTZServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                }

                // Access to the Recording service
                string recordingUriString = null;
                // The typed Recording capability is tried first. Otherwise the untyped extension
                // XML is searched.
                if (!string.IsNullOrEmpty(mCameraCapabilities?.Extension?.Recording?.XAddr))
                {
                    var recordingUri = new UriBuilder(mCameraCapabilities.Extension.Recording.XAddr);
                    // Some cameras don't provide the correct hostname (they use the
                    // internal address of the camera)
                    recordingUri.Host = deviceMgmtUri.Host;
                    recordingUri.Port = deviceMgmtUri.Port;
                    mRecordingServiceUrl = recordingUri.ToString();
                    mRecordingService = OnvifFactory.Create<RecordingPortClient, RecordingPort>(
                      mRecordingServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                }
                else if (mCameraCapabilities?.Extension?.Any != null &&
                  (recordingUriString = (
                    from x in mCameraCapabilities?.Extension?.Any
                    where x.LocalName == "Recording"
                    from y in x.ChildNodes.Cast<XmlNode>()
                    where y.LocalName == "XAddr"
                    select y.InnerText
                  ).FirstOrDefault()) != null)
                {
                    // The fallback path uses the XAddr child text of the first extension element
                    // named Recording.
                    var recordingUri = new UriBuilder(recordingUriString);
                    // Some cameras don't provide the correct hostname (they use the
                    // internal address of the camera)
                    recordingUri.Host = deviceMgmtUri.Host;
                    recordingUri.Port = deviceMgmtUri.Port;
                    mRecordingServiceUrl = recordingUri.ToString();
                    mRecordingService = OnvifFactory.Create<RecordingPortClient, RecordingPort>(
                      mRecordingServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                }

                // Access to the Replay service
                if (!string.IsNullOrEmpty(mCameraCapabilities?.Extension?.Replay?.XAddr))
                {
                    var replayUri = new UriBuilder(mCameraCapabilities.Extension.Replay.XAddr);
                    // Some cameras don't provide the correct hostname (they use the
                    // internal address of the camera)
                    replayUri.Host = deviceMgmtUri.Host;
                    replayUri.Port = deviceMgmtUri.Port;
                    mReplayServiceUrl = replayUri.ToString();
                    mReplayService = OnvifFactory.Create<ReplayPortClient, ReplayPort>(
                      mReplayServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                }
                else if (mCameraCapabilities?.Extension?.Any != null &&
                  (replayUriString = (
                    from x in mCameraCapabilities?.Extension?.Any
                    where x.LocalName == "Replay"
                    from y in x.ChildNodes.Cast<XmlNode>()
                    where y.LocalName == "XAddr"
                    select y.InnerText
                  ).FirstOrDefault()) != null)
                {
                    // Same fallback for Replay: the first Replay element's XAddr child text.
                    var replayUri = new UriBuilder(replayUriString);
                    // Some cameras don't provide the correct hostname (they use the
                    // internal address of the camera)
                    replayUri.Host = deviceMgmtUri.Host;
                    replayUri.Port = deviceMgmtUri.Port;
                    mReplayServiceUrl = replayUri.ToString();
                    mReplayService = OnvifFactory.Create<ReplayPortClient, ReplayPort>(
                      mReplayServiceUrl, mCameraLogin, mCameraPassword, mCameraPcTimeDelta);
                }

                // Set only after all services have been built.
                Connected = true;
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("OnvifClient: error connecting to " + DeviceMgmtUrl + ": " + ex.Message);
                Connected = false;
                return false;
            }
        }

        /// <summary>
        /// Goes through the authenticated device client, so ConnectAsync must have succeeded.
        /// </summary>
        public Task<GetDeviceInformationResponse> GetDeviceInformationsAsync()
        {
            return mDeviceMgmtService.GetDeviceInformationAsync(new GetDeviceInformationRequest());
        }

        /// <summary>
        /// Overwrites the cached CameraProfiles on every call. The result is null when the service
        /// returns no response.
        /// </summary>
        public async Task<Profile[]> GetProfilesAsync()
        {
            var profilesResponse = await mMediaService.GetProfilesAsync();
            return mCameraProfiles = profilesResponse?.Profiles;
        }

        /// <summary>
        /// Asks for an RTP unicast stream carried over RTSP. The camera's URI is returned as is,
        /// without the host rewriting done in ConnectAsync. Returns null when there is no response.
        /// </summary>
        public async Task<string> GetMediaUriAsync(string profileToken)
        {
            return (await mMediaService.GetStreamUriAsync(new Onvif.Media.StreamSetup
            {
                Stream = Onvif.Media.StreamType.RTPUnicast,
                Transport = new Onvif.Media.Transport
                {
                    Protocol = Onvif.Media.TransportProtocol.RTSP,
                },
            }, profileToken))?.Uri;
        }

        /// <summary>
        /// Fetches one profile and leaves the cached profile array untouched.
        /// </summary>
        public Task<Profile> GetProfileAsync(string profileToken)
        {
            return mMediaService.GetProfileAsync(profileToken);
        }
    }
}
