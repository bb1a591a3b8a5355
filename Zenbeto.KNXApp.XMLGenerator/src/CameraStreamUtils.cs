/*
 * Keeps one static map, shared by every caller, that links each camera stream to a chosen internal
 * port. A stream with no entry reports 554 until a port is set, and a reset removes the entry.
 */
using Zenbeto.KNXApp.Configuration;
using System.Collections.Generic;

namespace Zenbeto.KNXApp.XMLGenerator
{
    internal static class CameraStreamUtils {

        private const ushort RTSP_DEFAULT_PORT = 554;

        public static bool IsInternalPortDetermined(this knxinstallationCameraStream s) {
            return internalPorts.ContainsKey(s);
        }

        public static ushort GetInternalPort(this knxinstallationCameraStream s) {
            // The 554 fallback is not stored, so IsInternalPortDetermined still returns false
            // after this call.
            return internalPorts.ContainsKey(s) ? internalPorts[s] : RTSP_DEFAULT_PORT;
        }

        public static void SetInternalPort(this knxinstallationCameraStream s, int port) {
            s.SetInternalPort((ushort)port);
        }

        public static void ResetInternalPortDetermined(this knxinstallationCameraStream s) {
            internalPorts.Remove(s);
        }

        public static void SetInternalPort(this knxinstallationCameraStream s, ushort port) {
            internalPorts[s] = port;
        }


        private static Dictionary<knxinstallationCameraStream, ushort> internalPorts = new Dictionary<knxinstallationCameraStream, ushort>();

    }
}
