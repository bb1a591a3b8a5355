/*
 * Bridges ONVIF types to the rest of the code. It converts the protocol's date-time structure to
 * System.DateTime and starts the player for a media profile's stream.
 */
using System;
using OnvifNET.Onvif.DeviceMgmt;
using OnvifNET.Onvif.Media;

namespace OnvifNET
{
    public static class OnvifExtensions
    {
        /// <summary>
        /// The result has DateTimeKind.Unspecified even for UTC input. Out-of-range components
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public static System.DateTime ToSystemDateTime(this Onvif.DeviceMgmt.DateTime dt)
        {
            return new System.DateTime(dt.Date.Year, dt.Date.Month, dt.Date.Day, dt.Time.Hour, dt.Time.Minute, dt.Time.Second);
        }

        /// <summary>
        /// Fetches the RTSP URI synchronously and plays it with MPlayer without a statistics
        /// callback.
        /// </summary>
        public static void PlayUri(this MediaClient services, string profileToken, IntPtr hWnd, ref System.Diagnostics.Process mplayer, int port = 0)
        {
            MediaUri uri = services.GetStreamUri(new StreamSetup
            {
                Stream = StreamType.RTPUnicast,
                Transport = new Transport
                {
                    Protocol = TransportProtocol.RTSP,
                },
            }, profileToken);

            var builder = new UriBuilder(uri.Uri);

            // Credentials go into the URI's user-info part only when a user name is set.
            if (!string.IsNullOrEmpty(services.ClientCredentials?.UserName?.UserName))
            {
                builder.UserName = services.ClientCredentials.UserName.UserName;
                builder.Password = services.ClientCredentials.UserName.Password;
            }
            // The host always becomes the media endpoint's host, while the port changes only when
            // port is above zero.
            builder.Host = services.Endpoint.Address.Uri.Host;

            if (port > 0)
                builder.Port = port;

            MPlayer.Play(builder.ToString(), hWnd, ref mplayer);
        }
    }
}
