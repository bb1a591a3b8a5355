// Stand-in for an ONVIF camera (a network video device), for running and testing OnvifNET and the
// camera forms without hardware. It serves SOAP 1.2 over HTTP on 127.0.0.1 at the given port:
// device, media, PTZ, recording, replay and analytics services with the operations OnvifNET's
// proxies call, keeping state (profiles, encoder settings, recording jobs and their modes, PTZ
// position) for as long as it runs. It reports its own clock (the PC clock shifted by
// --clock-offset seconds) and, when started with a user and password, checks the WS-Security
// UsernameToken digest (nonce, created, password) on every call but GetSystemDateAndTime.
// Stream and replay URIs point at http://127.0.0.1:<port>/stream/<profile> and /replay/<recording>,
// a live (or, for replay, 10 s) raw YUV4MPEG2 video drawn at the profile's encoder resolution and
// frame rate, which mplayer plays (mplayer -demuxer lavf <uri>).
//
// Usage: OnvifCamera.exe <port> [<user> <password>] [--clock-offset <seconds>]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace OnvifCamera
{
    class SoapFault : Exception
    {
        public readonly int HttpStatus;
        public readonly string Code, Subcode;
        public SoapFault(int httpStatus, string code, string subcode, string reason) : base(reason)
        {
            HttpStatus = httpStatus; Code = code; Subcode = subcode;
        }
        public static SoapFault Arg(string subcode, string reason) => new SoapFault(400, "Sender", "ter:" + subcode, reason);
    }

    class Config
    {
        public string Kind, Token, Name, SourceToken, NodeToken;
        // video encoder settings
        public string Encoding = "H264";
        public int Width, Height, FrameRateLimit, EncodingInterval = 1, BitrateLimit;
        public float Quality;
    }

    class Profile
    {
        public string Token, Name;
        public bool Fixed;
        public readonly Dictionary<string, Config> Configs = new Dictionary<string, Config>();
    }

    class Job
    {
        public string Token, RecordingToken, Mode, ReceiverToken;
        public int Priority;
    }

    class Camera
    {
        static readonly XNamespace Env = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
        static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
        static readonly XNamespace Trc = "http://www.onvif.org/ver10/recording/wsdl";
        static readonly XNamespace Trp = "http://www.onvif.org/ver10/replay/wsdl";
        static readonly XNamespace Tan = "http://www.onvif.org/ver20/analytics/wsdl";
        static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";
        const string PanTiltSpace = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/TranslationGenericSpace";

        readonly int mPort;
        readonly string mUser, mPassword;
        readonly TimeSpan mClockOffset;
        readonly object mLock = new object();
        readonly List<Config> mConfigs = new List<Config>();
        readonly List<Profile> mProfiles = new List<Profile>();
        readonly Dictionary<string, string> mRecordings = new Dictionary<string, string>();
        readonly List<Job> mJobs = new List<Job>();
        readonly HashSet<string> mSeenNonces = new HashSet<string>();
        readonly Dictionary<string, XElement> mModules = new Dictionary<string, XElement>();
        readonly Dictionary<string, XElement> mRules = new Dictionary<string, XElement>();
        float mPan, mTilt;
        int mNextJob = 1, mNextReceiver = 1;

        public Camera(int port, string user, string password, TimeSpan clockOffset)
        {
            mPort = port; mUser = user; mPassword = password; mClockOffset = clockOffset;
            mConfigs.Add(new Config { Kind = "VideoSource", Token = "VSC_1", Name = "VideoSourceConfig", SourceToken = "VS_1" });
            mConfigs.Add(new Config { Kind = "AudioSource", Token = "ASC_1", Name = "AudioSourceConfig", SourceToken = "AS_1" });
            mConfigs.Add(new Config { Kind = "VideoEncoder", Token = "VEC_1", Name = "MainEncoder", Encoding = "H264", Width = 640, Height = 480, Quality = 5, FrameRateLimit = 10, BitrateLimit = 2048 });
            mConfigs.Add(new Config { Kind = "VideoEncoder", Token = "VEC_2", Name = "SubEncoder", Encoding = "JPEG", Width = 320, Height = 240, Quality = 3, FrameRateLimit = 5, BitrateLimit = 512 });
            mConfigs.Add(new Config { Kind = "AudioEncoder", Token = "AEC_1", Name = "AudioEncoderConfig" });
            mConfigs.Add(new Config { Kind = "AudioOutput", Token = "AOC_1", Name = "AudioOutputConfig" });
            mConfigs.Add(new Config { Kind = "VideoAnalytics", Token = "VAC_1", Name = "VideoAnalyticsConfig" });
            mConfigs.Add(new Config { Kind = "PTZ", Token = "PTZC_1", Name = "PTZConfig", NodeToken = "PTZN_1" });
            var main = new Profile { Token = "Profile_1", Name = "MainStream", Fixed = true };
            foreach (var t in new[] { "VSC_1", "ASC_1", "VEC_1", "AEC_1", "VAC_1", "PTZC_1" })
                AddConfig(main, FindConfig(t));
            var sub = new Profile { Token = "Profile_2", Name = "SubStream" };
            foreach (var t in new[] { "VSC_1", "VEC_2" })
                AddConfig(sub, FindConfig(t));
            mProfiles.Add(main);
            mProfiles.Add(sub);
            mRecordings.Add("REC_1", "Stand-in camera - main stream");
            mRecordings.Add("REC_2", "Stand-in camera - sub stream");
            mModules.Add("MyCellMotionModule", AnalyticsConfig("MyCellMotionModule", "tt:CellMotionEngine", "Sensitivity", "50", "Layout", "4x3"));
            mRules.Add("MyMotionDetectorRule", AnalyticsConfig("MyMotionDetectorRule", "tt:CellMotionDetector", "MinCount", "5", "ActiveCells", "/w=="));
        }

        DateTime Now => DateTime.UtcNow + mClockOffset;
        string Base => "http://127.0.0.1:" + mPort;

        Config FindConfig(string token) => mConfigs.FirstOrDefault(c => c.Token == token);
        static void AddConfig(Profile p, Config c) => p.Configs[c.Kind] = c;
        int UseCount(Config c) => mProfiles.Count(p => p.Configs.Values.Contains(c));

        Profile GetProfile(string token) =>
            mProfiles.FirstOrDefault(p => p.Token == token) ?? throw SoapFault.Arg("NoProfile", "No profile with token " + token);

        // ---------------------------------------------------------------- HTTP

        public void Run()
        {
            var listener = new TcpListener(IPAddress.Loopback, mPort);
            listener.Start();
            Console.WriteLine("OnvifCamera listening on " + Base + "/onvif/device_service" + (mUser != null ? " (login " + mUser + ")" : ""));
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    while (true)
                    {
                        string requestLine = ReadLine(stream);
                        if (string.IsNullOrEmpty(requestLine)) return;
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        string line;
                        while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                        {
                            int colon = line.IndexOf(':');
                            if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }
                        var parts = requestLine.Split(' ');
                        string method = parts[0], path = parts.Length > 1 ? parts[1] : "/";
                        // Only a Content-Length body is read. A request body sent with chunked
                        // transfer encoding, which an HTTP/1.1 server accepts, is not decoded here
                        // and is taken as empty.
                        byte[] body = new byte[headers.TryGetValue("Content-Length", out var cl) ? int.Parse(cl) : 0];
                        for (int read = 0; read < body.Length;)
                        {
                            int n = stream.Read(body, read, body.Length - read);
                            if (n <= 0) return;
                            read += n;
                        }
                        if (method == "GET" && (path.StartsWith("/stream/") || path.StartsWith("/replay/")))
                        {
                            ServeVideo(stream, path);
                            return;
                        }
                        if (method == "POST" && path.StartsWith("/onvif/"))
                            HandleSoap(stream, Encoding.UTF8.GetString(body).TrimStart('\uFEFF'));
                        else
                            WriteResponse(stream, 404, "Not Found", "text/plain", Encoding.ASCII.GetBytes("Not found"));
                        if (headers.TryGetValue("Connection", out var conn) && conn.Equals("close", StringComparison.OrdinalIgnoreCase))
                            return;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
        }

        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) != -1)
            {
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                sb.Append((char)b);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }

        static void WriteResponse(Stream s, int status, string reason, string contentType, byte[] body)
        {
            var head = $"HTTP/1.1 {status} {reason}\r\nContent-Type: {contentType}\r\nContent-Length: {body.Length}\r\n\r\n";
            var h = Encoding.ASCII.GetBytes(head);
            s.Write(h, 0, h.Length);
            s.Write(body, 0, body.Length);
            s.Flush();
        }

        void HandleSoap(Stream s, string text)
        {
            XElement result;
            int status = 200;
            try
            {
                var env = XDocument.Parse(text).Root;
                var op = env.Element(Env + "Body")?.Elements().FirstOrDefault() ?? throw new SoapFault(400, "Sender", null, "Empty body");
                if (mUser != null && op.Name != Tds + "GetSystemDateAndTime")
                    CheckLogin(env.Element(Env + "Header"));
                lock (mLock)
                    result = Dispatch(op);
            }
            catch (SoapFault f)
            {
                status = f.HttpStatus;
                result = new XElement(Env + "Fault",
                    new XElement(Env + "Code", new XElement(Env + "Value", "env:" + f.Code),
                        f.Subcode == null ? null : new XElement(Env + "Subcode", new XElement(Env + "Value", f.Subcode))),
                    new XElement(Env + "Reason", new XElement(Env + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), f.Message)),
                    new XElement(Env + "Detail", new XElement(Env + "Text", f.Message)));
            }
            catch (Exception ex) when (!(ex is IOException))
            {
                status = 500;
                result = new XElement(Env + "Fault",
                    new XElement(Env + "Code", new XElement(Env + "Value", "env:Receiver")),
                    new XElement(Env + "Reason", new XElement(Env + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), ex.Message)));
            }
            var doc = new XElement(Env + "Envelope",
                new XAttribute(XNamespace.Xmlns + "env", Env), new XAttribute(XNamespace.Xmlns + "tt", Tt),
                new XAttribute(XNamespace.Xmlns + "ter", Ter),
                new XElement(Env + "Body", result));
            WriteResponse(s, status, status == 200 ? "OK" : status == 400 ? "Bad Request" : "Internal Server Error",
                "application/soap+xml; charset=utf-8", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + doc.ToString(SaveOptions.DisableFormatting)));
        }

        /// <summary>
        /// UsernameToken Profile 1.0 digest: Base64(SHA-1(nonce + created + password)); Created must
        /// lie within 5 minutes of this camera's clock and a nonce is accepted once.
        /// </summary>
        void CheckLogin(XElement header)
        {
            var token = header?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            string user = token?.Element(Wsse + "Username")?.Value;
            string digest = token?.Element(Wsse + "Password")?.Value;
            string nonce = token?.Element(Wsse + "Nonce")?.Value;
            string created = token?.Element(Wsu + "Created")?.Value;
            var notAuthorized = new SoapFault(400, "Sender", "ter:NotAuthorized", "Sender not Authorized");
            if (user == null || digest == null || nonce == null || created == null || user != mUser)
                throw notAuthorized;
            if (!DateTime.TryParse(created, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var createdTime)
                || Math.Abs((createdTime - Now).TotalMinutes) > 5)
                throw notAuthorized;
            byte[] nonceBytes = Convert.FromBase64String(nonce);
            byte[] rest = Encoding.UTF8.GetBytes(created + mPassword);
            string expected;
            using (var sha1 = SHA1.Create())
                expected = Convert.ToBase64String(sha1.ComputeHash(nonceBytes.Concat(rest).ToArray()));
            if (expected != digest)
                throw notAuthorized;
            lock (mSeenNonces)
                if (!mSeenNonces.Add(nonce))
                    throw notAuthorized;
        }

        // ---------------------------------------------------------------- operations

        XElement Dispatch(XElement op)
        {
            string name = op.Name.LocalName;
            XNamespace ns = op.Name.Namespace;
            string Arg(string n) => op.Element(ns + n)?.Value;
            XElement R(params object[] content) => new XElement(ns + (name + "Response"), content);

            if (ns == Tds)
            {
                switch (name)
                {
                    case "GetSystemDateAndTime":
                        var now = Now;
                        return R(new XElement(Tds + "SystemDateAndTime",
                            new XElement(Tt + "DateTimeType", "Manual"),
                            new XElement(Tt + "DaylightSavings", "false"),
                            new XElement(Tt + "TimeZone", new XElement(Tt + "TZ", "UTC0")),
                            DateTimeElement("UTCDateTime", now),
                            DateTimeElement("LocalDateTime", now)));
                    // The Category argument is not read, so every capability is returned whatever
                    // the client asks for. An ONVIF device returns only the requested categories.
                    case "GetCapabilities":
                        return R(new XElement(Tds + "Capabilities",
                            new XElement(Tt + "Analytics", new XElement(Tt + "XAddr", Base + "/onvif/analytics_service"),
                                new XElement(Tt + "RuleSupport", "true"), new XElement(Tt + "AnalyticsModuleSupport", "true")),
                            new XElement(Tt + "Device", new XElement(Tt + "XAddr", Base + "/onvif/device_service")),
                            new XElement(Tt + "Media", new XElement(Tt + "XAddr", Base + "/onvif/media_service")),
                            new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", Base + "/onvif/ptz_service")),
                            new XElement(Tt + "Extension",
                                new XElement(Tt + "Recording", new XElement(Tt + "XAddr", Base + "/onvif/recording_service"),
                                    new XElement(Tt + "ReceiverSource", "true"), new XElement(Tt + "MediaProfileSource", "true"),
                                    new XElement(Tt + "DynamicRecordings", "false"), new XElement(Tt + "DynamicTracks", "false"),
                                    new XElement(Tt + "MaxStringLength", "64")),
                                new XElement(Tt + "Replay", new XElement(Tt + "XAddr", Base + "/onvif/replay_service")))));
                    case "GetDeviceInformation":
                        return R(new XElement(Tds + "Manufacturer", "Stand-in"), new XElement(Tds + "Model", "OnvifCamera"),
                            new XElement(Tds + "FirmwareVersion", "1.0"), new XElement(Tds + "SerialNumber", "SC" + mPort),
                            new XElement(Tds + "HardwareId", "1"));
                }
            }
            else if (ns == Trt)
            {
                switch (name)
                {
                    case "GetProfiles":
                        return R(mProfiles.Select(p => ProfileElement(Trt + "Profiles", p)));
                    case "GetProfile":
                        return R(ProfileElement(Trt + "Profile", GetProfile(Arg("ProfileToken"))));
                    case "CreateProfile":
                    {
                        string token = Arg("Token") ?? "Profile_" + (mProfiles.Count + 1);
                        if (mProfiles.Any(p => p.Token == token))
                            throw SoapFault.Arg("ProfileExists", "Profile token already exists");
                        var p = new Profile { Token = token, Name = Arg("Name") };
                        mProfiles.Add(p);
                        return R(ProfileElement(Trt + "Profile", p));
                    }
                    case "DeleteProfile":
                    {
                        var p = GetProfile(Arg("ProfileToken"));
                        if (p.Fixed)
                            throw new SoapFault(400, "Receiver", "ter:DeletionOfFixedProfile", "Fixed profile can't be deleted");
                        mProfiles.Remove(p);
                        return R();
                    }
                    // The StreamSetup argument (stream type and transport) is not read. The URI is
                    // always this stub's own HTTP video path, whatever transport the client
                    // requests.
                    case "GetStreamUri":
                    {
                        var p = GetProfile(Arg("ProfileToken"));
                        if (!p.Configs.ContainsKey("VideoEncoder"))
                            throw new SoapFault(400, "Receiver", "ter:IncompleteConfiguration", "The profile has no video encoder");
                        return R(new XElement(Trt + "MediaUri", new XElement(Tt + "Uri", Base + "/stream/" + p.Token),
                            new XElement(Tt + "InvalidAfterConnect", "false"), new XElement(Tt + "InvalidAfterReboot", "false"),
                            new XElement(Tt + "Timeout", "PT0S")));
                    }
                    case "GetVideoSources":
                        return R(new XElement(Trt + "VideoSources", new XAttribute("token", "VS_1"),
                            new XElement(Tt + "Framerate", "25"),
                            new XElement(Tt + "Resolution", new XElement(Tt + "Width", "1280"), new XElement(Tt + "Height", "720"))));
                    case "GetAudioSources":
                        return R(new XElement(Trt + "AudioSources", new XAttribute("token", "AS_1"), new XElement(Tt + "Channels", "1")));
                    // Only Encoding, Name, Width, Height, Quality and FrameRateLimit are taken
                    // from the request, and EncodingInterval and BitrateLimit in it are ignored.
                    // Any positive width and height is accepted, because the stub answers no
                    // encoder-options request that would limit them.
                    case "SetVideoEncoderConfiguration":
                    {
                        var conf = op.Element(Trt + "Configuration");
                        var c = FindConfig((string)conf?.Attribute("token"));
                        if (c == null || c.Kind != "VideoEncoder")
                            throw SoapFault.Arg("NoConfig", "No video encoder configuration with that token");
                        string Get(XElement e, string n) => e?.Element(Tt + n)?.Value;
                        var res = conf.Element(Tt + "Resolution");
                        var rate = conf.Element(Tt + "RateControl");
                        if (Get(conf, "Encoding") is string enc)
                        {
                            if (enc != "JPEG" && enc != "MPEG4" && enc != "H264")
                                throw SoapFault.Arg("ConfigModify", "Unknown encoding " + enc);
                            c.Encoding = enc;
                        }
                        if (Get(conf, "Name") is string nm) c.Name = nm;
                        if (Get(res, "Width") is string w) c.Width = ParsePositive(w);
                        if (Get(res, "Height") is string h) c.Height = ParsePositive(h);
                        if (Get(conf, "Quality") is string q) c.Quality = float.Parse(q, CultureInfo.InvariantCulture);
                        if (Get(rate, "FrameRateLimit") is string f) c.FrameRateLimit = ParsePositive(f);
                        return R();
                    }
                }
                if (name.StartsWith("Get") && name.EndsWith("Configurations"))
                {
                    string kind = name.Substring(3, name.Length - 3 - "Configurations".Length);
                    var list = mConfigs.Where(c => c.Kind == kind).ToList();
                    // Metadata gives an empty list rather than a fault because the stub holds no
                    // metadata configuration. Any other kind with no entries falls through to
                    // ActionNotSupported.
                    if (list.Count > 0 || kind == "Metadata")
                        return R(list.Select(c => ConfigElement(Trt + "Configurations", c)));
                }
                if (name.StartsWith("Add") && name.EndsWith("Configuration"))
                {
                    string kind = name.Substring(3, name.Length - 3 - "Configuration".Length);
                    var p = GetProfile(Arg("ProfileToken"));
                    var c = FindConfig(Arg("ConfigurationToken"));
                    if (c == null || c.Kind != kind)
                        throw SoapFault.Arg("NoConfig", "No " + kind + " configuration with that token");
                    AddConfig(p, c);
                    return R();
                }
            }
            else if (ns == Tptz)
            {
                switch (name)
                {
                    case "GetConfigurations":
                        return R(mConfigs.Where(c => c.Kind == "PTZ").Select(c => ConfigElement(Tptz + "PTZConfiguration", c)));
                    case "GetNode":
                        if (Arg("NodeToken") != "PTZN_1")
                            throw SoapFault.Arg("NoEntity", "No such PTZ node");
                        return R(new XElement(Tptz + "PTZNode", new XAttribute("token", "PTZN_1"),
                            new XElement(Tt + "Name", "PTZNode"),
                            new XElement(Tt + "SupportedPTZSpaces",
                                new XElement(Tt + "RelativePanTiltTranslationSpace", new XElement(Tt + "URI", PanTiltSpace),
                                    Range("XRange", -1, 1), Range("YRange", -1, 1))),
                            new XElement(Tt + "MaximumNumberOfPresets", "0"), new XElement(Tt + "HomeSupported", "false")));
                    // Only the pan-tilt translation changes the stored position, clamped to -1..1,
                    // and the move takes effect at once. A Zoom translation and the Speed argument
                    // are ignored.
                    case "RelativeMove":
                    {
                        var p = GetProfile(Arg("ProfileToken"));
                        if (!p.Configs.ContainsKey("PTZ"))
                            throw SoapFault.Arg("NoPTZProfile", "The profile has no PTZ configuration");
                        var pt = op.Element(Tptz + "Translation")?.Element(Tt + "PanTilt");
                        if (pt != null)
                        {
                            string space = (string)pt.Attribute("space");
                            if (space != null && space != PanTiltSpace)
                                throw SoapFault.Arg("SpaceNotSupported", "Unknown space " + space);
                            mPan = Math.Max(-1, Math.Min(1, mPan + ((float?)pt.Attribute("x") ?? 0)));
                            mTilt = Math.Max(-1, Math.Min(1, mTilt + ((float?)pt.Attribute("y") ?? 0)));
                            Console.WriteLine($"PTZ position pan={mPan:0.##} tilt={mTilt:0.##}");
                        }
                        return R();
                    }
                }
            }
            else if (ns == Trc)
            {
                switch (name)
                {
                    case "GetRecordings":
                        // The two recordings are the fixed entries made in the constructor, each
                        // with an empty Tracks element. Recording jobs never add content to them.
                        return R(mRecordings.Select(r => new XElement(Trc + "RecordingItem",
                            new XElement(Tt + "RecordingToken", r.Key),
                            new XElement(Tt + "Configuration",
                                new XElement(Tt + "Source", new XElement(Tt + "SourceId", Base), new XElement(Tt + "Name", r.Key),
                                    new XElement(Tt + "Location", "here"), new XElement(Tt + "Description", r.Value),
                                    new XElement(Tt + "Address", Base)),
                                new XElement(Tt + "Content", r.Value), new XElement(Tt + "MaximumRetentionTime", "PT0S")),
                            new XElement(Tt + "Tracks"))));
                    case "CreateRecordingJob":
                    {
                        var job = new Job { Token = "JOB_" + mNextJob++ };
                        ApplyJobConfiguration(job, op.Element(Trc + "JobConfiguration"));
                        mJobs.Add(job);
                        return R(new XElement(Trc + "JobToken", job.Token), JobConfigurationElement(job));
                    }
                    case "GetRecordingJobs":
                        return R(mJobs.Select(j => new XElement(Trc + "JobItem", new XElement(Tt + "JobToken", j.Token),
                            JobConfigurationElement(j, Tt))));
                    case "SetRecordingJobConfiguration":
                    {
                        var job = GetJob(Arg("JobToken"));
                        ApplyJobConfiguration(job, op.Element(Trc + "JobConfiguration"));
                        return R(JobConfigurationElement(job));
                    }
                    case "DeleteRecordingJob":
                        mJobs.Remove(GetJob(Arg("JobToken")));
                        return R();
                    // Setting a job Active or Idle only stores and prints the mode. No video is
                    // captured, unlike a device, which starts or stops recording into the
                    // recording.
                    case "SetRecordingJobMode":
                    {
                        var job = GetJob(Arg("JobToken"));
                        string mode = Arg("Mode");
                        if (mode != "Active" && mode != "Idle")
                            throw SoapFault.Arg("BadMode", "Mode must be Active or Idle");
                        job.Mode = mode;
                        Console.WriteLine($"Recording job {job.Token} on {job.RecordingToken}: {mode}");
                        return R();
                    }
                }
            }
            else if (ns == Trp && name == "GetReplayUri")
            {
                // The StreamSetup argument is not read. Replaying either recording serves 10
                // seconds of newly drawn frames at the matching encoder's settings (REC_1 with
                // VEC_1, anything else with VEC_2), not stored video.
                string rec = Arg("RecordingToken");
                if (rec == null || !mRecordings.ContainsKey(rec))
                    throw SoapFault.Arg("NoRecording", "No recording with token " + rec);
                return R(new XElement(Trp + "Uri", Base + "/replay/" + rec));
            }
            else if (ns == Tan)
            {
                // Analytics modules and rules are only stored and echoed back. Nothing analyses
                // the video, so no motion events are ever produced.
                string token = Arg("ConfigurationToken");
                if (FindConfig(token)?.Kind != "VideoAnalytics")
                    throw SoapFault.Arg("NoConfig", "No video analytics configuration with that token");
                // Analytics modules and rules of the one analytics configuration, kept by name.
                bool rules = name.EndsWith("Rules");
                var store = rules ? mRules : mModules;
                string item = rules ? "Rule" : "AnalyticsModule";
                switch (name)
                {
                    case "GetAnalyticsModules":
                    case "GetRules":
                        return R(store.Values.Select(c => AnalyticsConfigElement(item, c)));
                    case "CreateAnalyticsModules":
                    case "CreateRules":
                    case "ModifyAnalyticsModules":
                    case "ModifyRules":
                        foreach (var c in op.Elements(Tan + item))
                        {
                            string n = (string)c.Attribute("Name");
                            if (n == null || name.StartsWith("Create") == store.ContainsKey(n))
                                throw SoapFault.Arg(name.StartsWith("Create") ? "NameAlreadyExistent" : "NameNotExistent", "Name " + n);
                            // An element is stored as sent. Its Type and parameters are not
                            // checked against any supported module or rule types.
                            store[n] = new XElement(c);
                        }
                        return R();
                    case "DeleteAnalyticsModules":
                    case "DeleteRules":
                        foreach (var n in op.Elements(Tan + (item + "Name")).Select(e => e.Value).ToList())
                            if (!store.Remove(n))
                                throw SoapFault.Arg("NameNotExistent", "Name " + n);
                        return R();
                }
            }
            // Every other operation gets this fault, among them the Remove...Configuration calls
            // and GetVideoEncoderConfigurationOptions, which the media service of an ONVIF device
            // provides.
            throw new SoapFault(400, "Receiver", "ter:ActionNotSupported", "Operation " + name + " not supported");
        }

        static XElement AnalyticsConfig(string name, string type, params string[] items)
        {
            var parameters = new XElement(Tt + "Parameters");
            for (int i = 0; i < items.Length; i += 2)
                parameters.Add(new XElement(Tt + "SimpleItem", new XAttribute("Name", items[i]), new XAttribute("Value", items[i + 1])));
            return new XElement(Tan + "Config", new XAttribute(XNamespace.Xmlns + "tt", Tt.NamespaceName),
                new XAttribute("Name", name), new XAttribute("Type", type), parameters);
        }

        /// <summary>
        /// A stored tt:Config under the response's element name; the Type QName keeps its
        /// namespace through a prefix declared on the element.
        /// </summary>
        static XElement AnalyticsConfigElement(string element, XElement stored)
        {
            var e = new XElement(stored) { Name = Tan + element };
            string type = (string)stored.Attribute("Type");
            int colon = type?.IndexOf(':') ?? -1;
            var typeNs = colon > 0 ? stored.GetNamespaceOfPrefix(type.Substring(0, colon)) : null;
            if (typeNs != null)
            {
                e.SetAttributeValue(XNamespace.Xmlns + "q", typeNs.NamespaceName);
                e.SetAttributeValue("Type", "q:" + type.Substring(colon + 1));
            }
            return e;
        }

        static int ParsePositive(string s)
        {
            int v = int.Parse(s, CultureInfo.InvariantCulture);
            if (v <= 0) throw SoapFault.Arg("ConfigModify", "Value must be positive: " + s);
            return v;
        }

        Job GetJob(string token) =>
            mJobs.FirstOrDefault(j => j.Token == token) ?? throw SoapFault.Arg("NoRecordingJob", "No recording job with token " + token);

        void ApplyJobConfiguration(Job job, XElement conf)
        {
            string rec = conf?.Element(Tt + "RecordingToken")?.Value;
            if (rec == null || !mRecordings.ContainsKey(rec))
                throw SoapFault.Arg("NoRecording", "No recording with token " + rec);
            string mode = conf.Element(Tt + "Mode")?.Value;
            if (mode != "Active" && mode != "Idle")
                throw SoapFault.Arg("BadMode", "Mode must be Active or Idle");
            job.RecordingToken = rec;
            job.Mode = mode;
            job.Priority = (int?)conf.Element(Tt + "Priority") ?? 0;
            var source = conf.Element(Tt + "Source");
            if (source != null && job.ReceiverToken == null)
            {
                // AutoCreateReceiver without a SourceToken makes the device create its own receiver.
                if ((bool?)source.Element(Tt + "AutoCreateReceiver") == true && source.Element(Tt + "SourceToken") == null)
                    job.ReceiverToken = "RCV_" + mNextReceiver++;
                else if (source.Element(Tt + "SourceToken") == null)
                    throw SoapFault.Arg("BadConfiguration", "A source needs a SourceToken or AutoCreateReceiver");
                else
                    job.ReceiverToken = source.Element(Tt + "SourceToken").Element(Tt + "Token")?.Value;
            }
        }

        XElement JobConfigurationElement(Job j, XNamespace ns = null) =>
            new XElement((ns ?? Trc) + "JobConfiguration",
                new XElement(Tt + "RecordingToken", j.RecordingToken), new XElement(Tt + "Mode", j.Mode),
                new XElement(Tt + "Priority", j.Priority),
                j.ReceiverToken == null ? null : new XElement(Tt + "Source",
                    new XElement(Tt + "SourceToken", new XAttribute("Type", "http://www.onvif.org/ver10/schema/Receiver"),
                        new XElement(Tt + "Token", j.ReceiverToken))));

        XElement DateTimeElement(string name, DateTime t) =>
            new XElement(Tt + name,
                new XElement(Tt + "Time", new XElement(Tt + "Hour", t.Hour), new XElement(Tt + "Minute", t.Minute), new XElement(Tt + "Second", t.Second)),
                new XElement(Tt + "Date", new XElement(Tt + "Year", t.Year), new XElement(Tt + "Month", t.Month), new XElement(Tt + "Day", t.Day)));

        static XElement Range(string name, float min, float max) =>
            new XElement(Tt + name, new XElement(Tt + "Min", min), new XElement(Tt + "Max", max));

        XElement ProfileElement(XName name, Profile p)
        {
            var e = new XElement(name, new XAttribute("token", p.Token), new XAttribute("fixed", p.Fixed ? "true" : "false"),
                new XElement(Tt + "Name", p.Name));
            foreach (var kind in new[] { "VideoSource", "AudioSource", "VideoEncoder", "AudioEncoder", "VideoAnalytics", "PTZ" })
                if (p.Configs.TryGetValue(kind, out var c))
                    e.Add(ConfigElement(Tt + (kind + "Configuration"), c));
            return e;
        }

        XElement ConfigElement(XName name, Config c)
        {
            var e = new XElement(name, new XAttribute("token", c.Token), new XElement(Tt + "Name", c.Name), new XElement(Tt + "UseCount", UseCount(c)));
            switch (c.Kind)
            {
                case "VideoSource":
                    e.Add(new XElement(Tt + "SourceToken", c.SourceToken),
                        new XElement(Tt + "Bounds", new XAttribute("x", 0), new XAttribute("y", 0), new XAttribute("width", 1280), new XAttribute("height", 720)));
                    break;
                case "AudioSource":
                    e.Add(new XElement(Tt + "SourceToken", c.SourceToken));
                    break;
                case "VideoEncoder":
                    e.Add(new XElement(Tt + "Encoding", c.Encoding),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", c.Width), new XElement(Tt + "Height", c.Height)),
                        new XElement(Tt + "Quality", c.Quality.ToString(CultureInfo.InvariantCulture)),
                        new XElement(Tt + "RateControl", new XElement(Tt + "FrameRateLimit", c.FrameRateLimit),
                            new XElement(Tt + "EncodingInterval", c.EncodingInterval), new XElement(Tt + "BitrateLimit", c.BitrateLimit)),
                        new XElement(Tt + "Multicast", new XElement(Tt + "Address", new XElement(Tt + "Type", "IPv4"), new XElement(Tt + "IPv4Address", "0.0.0.0")),
                            new XElement(Tt + "Port", 0), new XElement(Tt + "TTL", 1), new XElement(Tt + "AutoStart", "false")),
                        new XElement(Tt + "SessionTimeout", "PT60S"));
                    break;
                case "PTZ":
                    e.Add(new XElement(Tt + "NodeToken", c.NodeToken));
                    break;
            }
            return e;
        }

        // ---------------------------------------------------------------- video

        /// <summary>
        /// Writes raw YUV4MPEG2 frames (moving bars, a block following the PTZ position) at the
        /// profile's encoder resolution and frame rate: live until the client goes away for
        /// /stream/, 10 seconds for /replay/.
        /// </summary>
        void ServeVideo(Stream s, string path)
        {
            string token = path.Substring(path.IndexOf('/', 1) + 1);
            int width, height, fps, frames;
            lock (mLock)
            {
                Config enc;
                if (path.StartsWith("/stream/"))
                {
                    var p = mProfiles.FirstOrDefault(x => x.Token == token);
                    enc = p != null && p.Configs.TryGetValue("VideoEncoder", out var c) ? c : null;
                    frames = int.MaxValue;
                }
                else
                {
                    enc = mRecordings.ContainsKey(token) ? FindConfig(token == "REC_1" ? "VEC_1" : "VEC_2") : null;
                    frames = enc == null ? 0 : 10 * Math.Max(1, enc.FrameRateLimit);
                }
                if (enc == null)
                {
                    WriteResponse(s, 404, "Not Found", "text/plain", Encoding.ASCII.GetBytes("No such stream"));
                    return;
                }
                width = enc.Width & ~1; height = enc.Height & ~1; fps = Math.Max(1, enc.FrameRateLimit);
            }
            var head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: video/x-yuv4mpeg\r\nConnection: close\r\n\r\n" +
                $"YUV4MPEG2 W{width} H{height} F{fps}:1 Ip A1:1 C420jpeg\n");
            s.Write(head, 0, head.Length);
            // Frames are uncompressed 4:2:0 planes, whatever Encoding the configuration names. A
            // camera sends video in the configured encoding.
            var frame = new byte[width * height * 3 / 2];
            var marker = Encoding.ASCII.GetBytes("FRAME\n");
            var start = DateTime.UtcNow;
            for (int i = 0; i < frames; i++)
            {
                int bx = (int)((mPan + 1) / 2 * (width - width / 8)), by = (int)((1 - mTilt) / 2 * (height - height / 8));
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        frame[y * width + x] = (x >= bx && x < bx + width / 8 && y >= by && y < by + height / 8)
                            ? (byte)235 : (byte)(16 + ((x + i * 4) / 16 % 2) * 100 + y * 80 / height);
                for (int j = width * height; j < frame.Length; j++)
                    frame[j] = (byte)(j < width * height * 5 / 4 ? 128 + (i % 64) : 128);
                s.Write(marker, 0, marker.Length);
                s.Write(frame, 0, frame.Length);
                var due = start.AddSeconds((i + 1.0) / fps) - DateTime.UtcNow;
                if (due > TimeSpan.Zero) Thread.Sleep(due);
            }
            s.Flush();
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            var rest = new List<string>();
            double offset = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--clock-offset" && i + 1 < args.Length)
                    offset = double.Parse(args[++i], CultureInfo.InvariantCulture);
                else
                    rest.Add(args[i]);
            }
            if (rest.Count != 1 && rest.Count != 3 || !int.TryParse(rest[0], out int port))
            {
                Console.Error.WriteLine("Usage: OnvifCamera.exe <port> [<user> <password>] [--clock-offset <seconds>]");
                return 2;
            }
            new Camera(port, rest.Count == 3 ? rest[1] : null, rest.Count == 3 ? rest[2] : null, TimeSpan.FromSeconds(offset)).Run();
            return 0;
        }
    }
}
