/*
 * Finds ONVIF cameras on the local network with WS-Discovery and keeps only endpoints that accept
 * a TCP connection. FindCameras sends a multicast probe for NetworkVideoTransmitter devices and
 * waits out the search on a worker thread. It then tests each advertised listen URI in parallel
 * with a short connect attempt. For each reachable URI it derives a manufacturer and model from
 * the discovery scopes, adds the URI to the result and reports it through the optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel.Discovery;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;

namespace OnvifNET
{
    public class OnvifDisco
    {
        /// <summary>
        /// Applied to the UDP transport to choose the network interface for the multicast probe.
        /// Null leaves that choice to the network stack.
        /// </summary>
        public static string MulticastInterfaceId { get; set; }

        /// <summary>
        /// Finds cameras.
        /// </summary>
        /// <returns>The cameras.</returns>
        /// <seealso cref="https://stackoverflow.com/a/14061632/621602"/>
        public static async Task<List<Uri>> FindCameras(Action<Uri, string, string> onCameraFound = null)
        {
            System.Diagnostics.Debug.Print("[{0}//{1}] [FindCameras] Started", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId);
            List<Uri> cameras = new List<Uri>();
            UdpDiscoveryEndpoint ude = new UdpDiscoveryEndpoint(DiscoveryVersion.WSDiscoveryApril2005);
            DiscoveryClient discoveryClient = new DiscoveryClient(ude);
            ude.TransportSettings.MulticastInterfaceId = MulticastInterfaceId;

            // Find collects replies for the whole 10-second Duration, so the method takes at least
            // that long.
            FindCriteria netvideoTransmitterCriterium = new FindCriteria
            {
                ContractTypeNames = {new XmlQualifiedName("NetworkVideoTransmitter", "http://www.onvif.org/ver10/network/wsdl")},
                Duration = TimeSpan.FromSeconds(10)
            };

            System.Diagnostics.Debug.Print("[{0}//{1}] [FindCameras] Before FindTaskAsync", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId);
            // Find on a worker thread instead of FindTaskAsync, which Mono's DiscoveryClient lacks.
            FindResponse discoveredServices = await Task.Run(() => discoveryClient.Find(netvideoTransmitterCriterium));
            System.Diagnostics.Debug.Print("[{0}//{1}] [FindCameras] After FindTaskAsync", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId);
            // Closing the client does not affect the response already received, which is read
            // below.
            discoveryClient.Close();

            foreach (EndpointDiscoveryMetadata s in discoveredServices.Endpoints)
            {
                // The predicate runs on PLINQ workers, so results arrive in no fixed order. A
                // device with several reachable URIs is added once per URI.
                foreach (var i in s.ListenUris.AsParallel().Where(x =>
                {
                    var client = new TcpClient();
                    try
                    {
                        System.Diagnostics.Debug.Print("[{0}] Testing {1}...", DateTime.Now, x);
                        // ReceiveTimeout doubles as the 2000 ms limit on the connect wait. A
                        // pending connect is not awaited further, and the socket is closed in
                        // finally.
                        client.ReceiveTimeout = 2000;
                        // A URI port of 0 falls back to OnvifClient.DEFAULT_PORT.
                        var connectTask = client.ConnectAsync(x.Host, x.Port == 0 ? OnvifClient.DEFAULT_PORT : x.Port);
                        bool connected = connectTask.Wait(client.ReceiveTimeout);
                        System.Diagnostics.Debug.Print("[{0}] Completed testing {1}: connect={2}...", DateTime.Now, x, connected);
                        return connected;
                    }
                    catch (Exception ex)
                    {
                        // Any error from the connect, such as one surfacing through Wait, simply
                        // drops that URI.
                        return false;
                    }
                    finally
                    {
                        client.Close();
                    }
                }))
                {
                    // Scopes are matched by prefix, the first match wins, and the prefix is
                    // stripped.
                    string discoName = s.Scopes.Select(x => x.ToString()).FirstOrDefault(x => x.StartsWith("onvif://www.onvif.org/name/"))?.Substring("onvif://www.onvif.org/name/".Length);
                    string discoHardware = s.Scopes.Select(x => x.ToString()).FirstOrDefault(x => x.StartsWith("onvif://www.onvif.org/hardware/"))?.Substring("onvif://www.onvif.org/hardware/".Length);
                    string manufacturer, name;
                    // With both scopes, the regex removes a trailing space or underscore plus the
                    // hardware text. For example, name Vendor_Model1 with hardware Model1 gives
                    // manufacturer Vendor and name Model1. If the name does not end that way, the
                    // whole name becomes the manufacturer.
                    if (discoName != null)
                    {
                        if (discoHardware == null)
                        {
                            // No "hardware"; let's try to guess Manufacturer and maybe hardware from the "name"
                            int pos = discoName.IndexOfAny(new char[] { ' ', '_' });
                            // The split happens at the first space or underscore. For example,
                            // Vendor_Model 1 gives manufacturer Vendor and name Model 1, and a
                            // name without separators leaves the manufacturer null.
                            if (pos != -1)
                            {
                                manufacturer = discoName.Substring(0, pos);
                                name = discoName.Substring(pos + 1);
                            }
                            else
                            {
                                manufacturer = null;
                                name = discoName;
                            }
                        }
                        else
                        {
                            // "Hardware" found; let's figure out the manufacturer, if any
                            manufacturer = Regex.Replace(discoName, "[ _]" + Regex.Escape(discoHardware) + "$", "");
                            name = discoHardware;
                        }
                    }
                    else
                    {
                        if (discoHardware == null)
                        {
                            manufacturer = null;
                            name = null;
                        }
                        else
                        {
                            // We still have to guess from "hardware"
                            int pos = discoHardware.IndexOfAny(new char[] { ' ', '_' });
                            // Same first-separator split, applied to the hardware scope.
                            if (pos != -1)
                            {
                                manufacturer = discoHardware.Substring(0, pos);
                                name = discoHardware.Substring(pos + 1);
                            }
                            else
                            {
                                manufacturer = null;
                                name = discoHardware;
                            }
                        }
                    }
                    cameras.Add(i);
                    // Runs once per reachable URI on the thread that resumed after the await,
                    // before the list is returned.
                    if (onCameraFound != null)
                        onCameraFound(i, manufacturer, name);
                    manufacturer = null;
                    name = null;
                }
            }

            System.Diagnostics.Debug.Print("[{0}//{1}] [FindCameras] END", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId);
            return cameras;
        }
    }
}
