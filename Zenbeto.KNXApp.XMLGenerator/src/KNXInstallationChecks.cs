/*
 * Checks a KNX installation configuration and prepares it for export. ValidateXML checks an XML
 * file against a schema stored beside the executable and collects the validation events.
 * GetValidationErrors keeps only the errors and picks out those that report a missing comobj
 * child. PostProcessConfiguration tidies option strings and, through
 * CreatePhantomSetPointsComobjs, adds or drops feedback setpoint objects on setpoint master
 * elements. The remaining helpers list missing required objects, prune excluded or empty items,
 * pick the version tag and rewrite icon paths by walking the object graph with reflection; most of
 * them change the passed configuration in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Properties;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class KNXInstallationChecks
    {
        /// <summary>
        /// Comobj types that make RecalcVersion choose Item11 when it is set to use the lowest
        /// possible version.
        /// </summary>
        private static readonly comobjtype[] NewComObjTypes_v11 =
        {
            comobjtype.HVACHeatCoolValveState,
            comobjtype.HVACHeatValveState,
            comobjtype.HVACCoolValveState
        };

        /// <summary>
        /// Reads XSD\KNXApp_v10.xsd from the executable's folder, loads the file at path nfXML and
        /// validates the whole document against it. Every event is returned, warnings as well as
        /// errors, so an empty list means the file passed. Errors while reading the schema only
        /// trigger a debug assertion and are not returned. A missing file or malformed XML makes
        /// Load throw.
        /// </summary>
        public static List<ValidationEventArgs> ValidateXML(string nfXML)
        {
            var errors = new List<ValidationEventArgs>();

            XmlSchema schema;
            using (var reader = XmlReader.Create(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "XSD\\KNXApp_v10.xsd")))
            {
                schema = XmlSchema.Read(reader, (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error)
                        System.Diagnostics.Debug.Assert(false);
                });

                var document = new XmlDocument();
                document.Load(nfXML);
                document.Schemas.Add(schema);

                // Passing a handler makes Validate report every problem through it instead of
                // throwing on the first error.
                document.Validate((sender, e) => { errors.Add(e); });
            }

            return errors;
        }

        /// <summary>
        /// Returns only error-severity events. missing_comobj is a deferred query, so it is
        /// evaluated again each time it is enumerated. The pattern captures two quoted words, and
        /// the second is the last quoted word in the message. An entry is kept only when that last
        /// word is "comobj". For example, a message naming 'sensors' and later 'comobj' is reported
        /// as a "sector" problem, with the sensors element's parent as the source. Messages that do
        /// not match give empty group values and are dropped.
        /// </summary>
        public static IEnumerable<ValidationEventArgs> GetValidationErrors(IEnumerable<ValidationEventArgs> validation_messages, out IEnumerable<ValidationFailedElement> missing_comobj)
        {
            var errors = validation_messages.Where(x => x.Severity == XmlSeverityType.Error);

            missing_comobj = errors.Where(x => x.Exception is XmlSchemaValidationException)
                .Select(x => new { x, ex = (XmlSchemaValidationException)x.Exception })
                .Where(a => a.ex.SourceObject is XmlElement)
                .Select(a => new { a, m = Regex.Match(a.x.Message, @".*'(\w+)'.*'(\w+)'") })
                .Where(a => a.m != null && a.m.Groups.Count > 2 && a.m.Groups[2].Value == "comobj")
                .Select(a => new ValidationFailedElement
                {
                    XmlElement = a.m.Groups[1].Value == "sensors" ? "sector" : a.m.Groups[1].Value,
                    Message = a.a.x.Message,
                    SourceElement = a.m.Groups[1].Value == "sensors" ? (XmlElement)((XmlElement)a.a.ex.SourceObject).ParentNode : (XmlElement)a.a.ex.SourceObject
                });

            return errors;
        }

        /// <summary>
        /// Options, both passwords and the knxipserver array must be non-null, or Trim or
        /// Array.ForEach throws. A null host value stays null because of the ?. operator. The
        /// setpoint step runs last, so it works on the tidied configuration.
        /// </summary>
        public static void PostProcessConfiguration(knxinstallation cnf)
        {
            if (cnf.name == "") cnf.name = "Installation1";
            cnf.options.password = cnf.options.password.Trim();
            cnf.options.burglaralarmpassword = cnf.options.burglaralarmpassword.Trim();
            Array.ForEach(cnf.options.knxipserver, x => x.host.Value = x.host.Value?.Trim());

            CreatePhantomSetPointsComobjs(cnf);
        }

        /// <summary>
        /// Runs three passes over every HVACSetPointMaster element. The first two each handle one
        /// setpoint tag. If a command SetPoint or SetPointIncDec carries that tag but no feedback
        /// SetPoint does, a copy of the first feedback SetPoint is appended with that tag. The
        /// third pass removes tagged feedback SetPoints that have no command with the same tag.
        /// Example: commands tagged programmed and working plus one untagged feedback gives two
        /// tagged copies, and the untagged original is kept.
        /// </summary>
        internal static void CreatePhantomSetPointsComobjs(knxinstallation inst)
        {
            var setpoint_prog = inst.zones.SelectMany(z => z.rooms, (z, r) => new { z, r })
                .SelectMany(a => a.r.elements, (a, e) => new { a, e })
                .Where(a => a.e.type == elementtype.HVACSetPointMaster && a.e.comobj != null &&
                            (Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPoint && !x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "programmed")) ||
                             Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPointIncDec && !x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "programmed"))) &&
                            !Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPoint && x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "programmed")))
                .Select(a => a.e);
            foreach (var a in setpoint_prog)
            {
                // Takes the first feedback SetPoint whatever its tag. If there is none, nothing is
                // added for this element.
                var sp = Array.Find(a.comobj, x => x.name == comobjtype.SetPoint && x.isfeedback);
                if (sp != null)
                {
                    // The copy clones the group address array so the two objects do not share it,
                    // and its meta holds only the new tag. A null groupaddress on the source would
                    // throw here.
                    var nsp = new comobj
                    {
                        name = sp.name,
                        type = sp.type,
                        isfeedback = sp.isfeedback,
                        typeSpecified = sp.typeSpecified,
                        unit = sp.unit,
                        groupaddress = (ushort[])sp.groupaddress.Clone(),
                        associatedcommand = sp.associatedcommand,
                        associatedcommandSpecified = sp.associatedcommandSpecified,
                        size = sp.size,
                        meta = new[] { new metatag { name = metadata.setpointtype, value = "programmed" } }
                    };

                    // Replaces the array rather than changing it, because comobj is a fixed-size
                    // array.
                    a.comobj = a.comobj.Concat(Enumerable.Repeat(nsp, 1)).ToArray();
                }
            }
            // Same as the programmed pass, but for the "working" tag.
            var setpoint_wrk = inst.zones.SelectMany(z => z.rooms, (z, r) => new { z, r })
                .SelectMany(a => a.r.elements, (a, e) => new { a, e })
                .Where(a => a.e.type == elementtype.HVACSetPointMaster && a.e.comobj != null &&
                            (Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPoint && !x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "working")) ||
                             Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPointIncDec && !x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "working"))) &&
                            !Array.Exists(a.e.comobj,
                                 x => x.name == comobjtype.SetPoint && x.isfeedback &&
                                      Array.Exists(x.meta ?? new metatag[0], m => m.name == metadata.setpointtype && m.value == "working")))
                .Select(a => a.e);
            foreach (var a in setpoint_wrk)
            {
                var sp = Array.Find(a.comobj, x => x.name == comobjtype.SetPoint && x.isfeedback);
                if (sp != null)
                {
                    var nsp = new comobj
                    {
                        name = sp.name,
                        isfeedback = sp.isfeedback,
                        type = sp.type,
                        typeSpecified = sp.typeSpecified,
                        unit = sp.unit,
                        groupaddress = (ushort[])sp.groupaddress.Clone(),
                        associatedcommand = sp.associatedcommand,
                        associatedcommandSpecified = sp.associatedcommandSpecified,
                        size = sp.size,
                        meta = new[] { new metatag { name = metadata.setpointtype, value = "working" } }
                    };

                    a.comobj = a.comobj.Concat(Enumerable.Repeat(nsp, 1)).ToArray();
                }
            }
            // Picks feedback SetPoints that have a setpointtype tag and no command SetPoint or
            // SetPointIncDec with the same tag value. Untagged feedback objects are never removed,
            // so the untagged source of the copies above survives.
            var setpoints = inst.zones.SelectMany(z => z.rooms, (z, r) => new { z, r })
                .SelectMany(a => a.r.elements, (a, e) => new { a, e })
                .Where(a => a.e.type == elementtype.HVACSetPointMaster && a.e.comobj != null)
                .SelectMany(a => a.e.comobj, (a, o) => new { a, o })
                .Where(a => a.o.name == comobjtype.SetPoint && a.o.isfeedback)
                .Select(a => new { a, setpoint_type = Array.Find(a.o.meta ?? new metatag[0], x => x.name == metadata.setpointtype) })
                .Where(a => a.setpoint_type != null &&
                            !Array.Exists(a.a.a.e.comobj, x => !x.isfeedback &&
                                                            (x.name == comobjtype.SetPoint || x.name == comobjtype.SetPointIncDec) &&
                                                            Array.Exists(x.meta ?? new metatag[0], y => y.name == metadata.setpointtype && y.value == a.setpoint_type.value)))
                .Select(a => new { Element = a.a.a.e, ObjToRemove = a.a.o });

            foreach (var set in setpoints)
            {
                // A new array is assigned rather than editing the one the query is iterating over,
                // so the remaining enumeration keeps working. Removing feedback objects does not
                // change the command objects the filter checks.
                var l = set.Element.comobj.ToList();
                l.Remove(set.ObjToRemove);
                set.Element.comobj = l.ToArray();
            }
        }

        /// <summary>
        /// Compares each element's (name, isfeedback) pairs with the primary set required for its
        /// type, using tuple value equality in Except. If no primary objects are missing, nothing
        /// is reported. Otherwise only the missing alternative objects are reported. Example: if
        /// the primary set is incomplete but every alternative object is present, the element
        /// yields no entries. The query is deferred, and the message puts the element name on one
        /// line and adds the feedback suffix where it applies.
        /// </summary>
        public static IEnumerable<ValidationFailedElement> GetMissingMandatoryComObjs(knxinstallation conf)
        {
            return KNXInstallationExtentions.GetAllElements(conf)
                .Where(e => e.comobj != null)
                .Select(e => new { e, element_comobjs = e.comobj.Select(x => new Tuple<comobjtype, bool>(x.name, x.isfeedback)) })
                .Select(a => new { a, compobjs1 = RequiredConnections.Instance.GetPrimaryObjects(a.e.type) })
                .Select(a => new { a, missing1 = a.compobjs1.Except(a.a.element_comobjs) })
                .Select(a => new { a, compobjs2 = RequiredConnections.Instance.GetAlternativeObjects(a.a.a.e.type) })
                .Select(a => new { a, missing2 = a.compobjs2.Except(a.a.a.a.element_comobjs) })
                .Select(a => new { a, missing = (a.a.a.missing1.FirstOrDefault() == null ? a.a.a.missing1 : a.missing2) })
                .SelectMany(a => a.missing, (a, m) => new ValidationFailedElement
                {
                    XmlElement = "element",
                    KnxElement = a.a.a.a.a.a.e.id,
                    Message = string.Format(Resources.Missing, a.a.a.a.a.a.e.name.ToString().Replace('\n', ' '), m.Item1 + (m.Item2 ? Resources.Feedback : ""))
                });
        }

        /// <summary>
        /// Rooms are removed before zones, so zones emptied by the first loop are caught by the
        /// second. Rooms must have a non-null elements array.
        /// </summary>
        public static void RemoveEmptyZonesRooms(this knxinstallation conf)
        {
            foreach (var zone in conf.zones)
            {
                foreach (var w in zone.rooms.Where(x => x.elements.Length == 0))
                {
                    zone.RemoveRoom(w);
                }
            }
            foreach (var w in conf.zones.Where(x => x.rooms.Length == 0))
            {
                conf.RemoveZone(w);
            }
        }

        /// <summary>
        /// Drops every item flagged exclude at each level. When every burglar alarm area is
        /// excluded, area becomes null; an empty area array also gives null, because All is true on
        /// an empty sequence. Cameras follow the same rule, and a null camera array stays null. The
        /// energy, notifications, scenes and zones arrays must be non-null.
        /// </summary>
        public static void RemoveExcludedItems(knxinstallation conf_export)
        {
            var energy = conf_export.energy.Where(x => !x.exclude);
            conf_export.energy = energy.ToArray<knxinstallationCounter>();

            if (conf_export.burglaralarm != null && conf_export.burglaralarm.area != null)
            {
                if (conf_export.burglaralarm.area.All(x => x.exclude))
                {
                    conf_export.burglaralarm.area = null;
                }
                else
                {
                    var burg = conf_export.burglaralarm.area.Where(x => !x.exclude);
                    conf_export.burglaralarm.area = burg.ToArray<knxinstallationBurglaralarmArea>();
                    foreach (var a in conf_export.burglaralarm.area)
                    {
                        var sectors = a.sector.Where(x => !x.exclude);
                        a.sector = sectors.ToArray<knxinstallationBurglaralarmAreaSector>();
                        foreach (var b in a.sector)
                        {
                            // A null sensor list is replaced by an empty array, so every kept
                            // sector ends up with a non-null sensors array.
                            if (b.sensors == null)
                            {
                                b.sensors = new knxinstallationBurglaralarmAreaSectorSensor[0];
                            }
                            var sensors = b.sensors.Where(x => !x.exclude);
                            b.sensors = sensors.ToArray();
                        }
                    }
                }
            }

            if (conf_export.cameras == null || conf_export.cameras.All(x => x.exclude))
            {
                conf_export.cameras = null;
            }
            else
            {
                var cameras = conf_export.cameras.Where(x => !x.exclude);
                conf_export.cameras = cameras.ToArray<knxinstallationCamera>();
            }

            var notifications = conf_export.notifications.Where(x => !x.exclude);
            conf_export.notifications = notifications.ToArray<knxinstallationNotification>();

            var scenes = conf_export.scenes.Where(x => !x.exclude);
            conf_export.scenes = scenes.ToArray<knxinstallationScene>();

            var zones = conf_export.zones.Where(x => !x.exclude);
            conf_export.zones = zones.ToArray<knxinstallationZone>();
            foreach (var zone in conf_export.zones)
            {
                var rooms = zone.rooms.Where(x => !x.exclude);
                zone.rooms = rooms.ToArray();
                foreach (var room in zone.rooms)
                {
                    var elements = room.elements.Where(x => !x.exclude);
                    room.elements = elements.ToArray<knxinstallationZoneRoomElement>();
                }
            }
        }

        /// <summary>
        /// With the setting on, the version is Item11 if any element uses a type from
        /// NewComObjTypes_v11, and Item1 otherwise. Any camera forces Item11 whatever the setting.
        /// With the setting off and no cameras, the version stays as it was.
        /// </summary>
        public static void RecalcVersion(knxinstallation conf_export)
        {
            if (Settings.Default.SetLowestPossibleVersion)
            {
                conf_export.version = KNXInstallationExtentions.GetAllElements(conf_export).Any(
                    x => x.comobj != null &&
                         x.comobj.Any(y => NewComObjTypes_v11.Contains(y.name)))
                    ? versiontags.Item11
                    : versiontags.Item1;
            }
            if (conf_export.cameras != null && conf_export.cameras.Length != 0)
            {
                conf_export.version = versiontags.Item11;
            }
        }

        /// <summary>
        /// Walks collections item by item and other objects property by property, recursing into
        /// reference-typed properties. Every property named icon that holds a non-null value is
        /// replaced by process(value). Strings are enumerable, so string properties are walked as
        /// characters, which have no icon property. The icon property must be a writable string.
        /// </summary>
        public static void ProcessIconLocations(object obj, Func<string, string> process)
        {
            if (obj == null) return;

            var t = obj.GetType();

            if (t.GetInterface("IEnumerable") != null)
            {
                foreach (var item in (System.Collections.IEnumerable)obj)
                    ProcessIconLocations(item, process);
            }
            else
            {
                foreach (PropertyInfo f in t.GetProperties())
                {
                    if (f.Name == "icon")
                    {
                        var icon = (string)f.GetValue(obj, null);
                        if (icon != null)
                        {
                            f.SetValue(obj, process(icon), null);
                        }
                    }
                    else if (!f.PropertyType.IsValueType)
                    {
                        ProcessIconLocations(f.GetValue(obj, null), process);
                    }
                }
            }
        }
    }
}
