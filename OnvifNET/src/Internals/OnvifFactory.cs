/*
 * Builds ONVIF device-management clients and generic WCF service clients, choosing between a plain
 * SOAP 1.2 client and a digest-authenticated one. The IPAddress overloads turn the host into a
 * device-management URL and pass it to the matching string-URI overloads. The authenticated
 * overloads go through the generic Create, which decides by whether a login is given. The class
 * keeps no state.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace OnvifNET.Internals
{
    /// <summary>
    /// Simplify factory and creation Onvif Web Service Client
    /// </summary>
    public static class OnvifFactory
    {
        /// <summary>
        /// Create device management without authentication
        /// </summary>
        public static Onvif.DeviceMgmt.DeviceClient CreateDeviceMgmt(IPAddress host, int timeoutSecs = -1)
        {
            // Builds the URL the same way as the authenticated IPAddress overload, so both reach
            // the same endpoint for a given host.
            return CreateDeviceMgmt(OnvifUtils.GetDeviceMgmtUrl(host.ToString(), 0, false), timeoutSecs);
        }
        
        /// <summary>
        /// Create device management without authentication
        /// </summary>
        public static Onvif.DeviceMgmt.DeviceClient CreateDeviceMgmt(string deviceMgmtUri, int timeoutSecs = -1)
        {
            // The timeout, -1 by default, is passed on unchanged to the SOAP 1.2 factory.
            return
                Soap12ServiceClientFactory
                    .Create
                    <Onvif.DeviceMgmt.DeviceClient, Onvif.DeviceMgmt.Device>
                    (deviceMgmtUri, timeoutSecs);
        }

        /// <summary>
        /// Create device management with authentication
        /// </summary>
        public static Onvif.DeviceMgmt.DeviceClient
            CreateDeviceMgmt(IPAddress host, string cameraLogin, string cameraPassword,
                TimeSpan cameraPcTimeDelta = default(TimeSpan))
        {
            return CreateDeviceMgmt(OnvifUtils.GetDeviceMgmtUrl(host.ToString(), 0, false), cameraLogin, cameraPassword,
                cameraPcTimeDelta);
        }

        /// <summary>
        /// Create device management with authentication
        /// </summary>
        public static Onvif.DeviceMgmt.DeviceClient
            CreateDeviceMgmt(string deviceMgmtUri, string cameraLogin, string cameraPassword,
                TimeSpan cameraPcTimeDelta = default(TimeSpan))
        {
            // Delegates to the generic Create, so a null or empty login still yields an
            // unauthenticated client.
            return Create
                    <Onvif.DeviceMgmt.DeviceClient, Onvif.DeviceMgmt.Device>
                    (deviceMgmtUri, cameraLogin, cameraPassword, cameraPcTimeDelta);
        }

        /// <summary>
        /// Generic function
        /// </summary>
        /// <typeparam name="T">Serive Type</typeparam>
        /// <typeparam name="IT">Serive Interface Type</typeparam>
        public static T Create<T, IT>(string serviceUri, string cameraLogin, string cameraPassword,
            TimeSpan cameraPcTimeDelta = default(TimeSpan))
            where T : ClientBase<IT>
            where IT : class
        {
            //without password
            if (string.IsNullOrEmpty(cameraLogin))
            {
                // A null or empty login means no credentials. The password and time delta are
                // dropped, and the timeout is fixed at -1.
                return
                    Soap12ServiceClientFactory
                        .Create
                        <T, IT>(serviceUri, -1);
            }
            // With a login, the digest factory gets the password and the camera-to-PC time delta,
            // which is zero unless given.
            return
                DigestWebServiceClientFactory
                    .Create
                    <T, IT>(serviceUri, cameraLogin, cameraPassword, cameraPcTimeDelta, -1);
        }
    }
}
