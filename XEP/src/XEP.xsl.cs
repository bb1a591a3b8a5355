/*
 * Builds the installation document from a project description. ElementRoot reads the Project
 * element and the channel lists from AppDev, then writes knxinstallation in a set order: fixed
 * options, the zone, room and element tree, the burglar alarm, notifications, scenes and energy
 * counters. Each channel goes to the writer its function attribute selects. AlarmAreas writes
 * alarm areas and sectors over the channels after channel 46. When a value has to be read back
 * from written text, the code opens a temporary tree with StartRtfConstruction, and until
 * EndRtfConstruction closes it, all output lands in that tree.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class XEP {
        
        // Template match="/" (XEP.xsl): the installation. Zones and rooms are the ones the project
        // declares (Project/Zones/Zone, Project/Rooms/Room, numbered up to MAX_ZONES and
        // MAX_ROOMS); an element is the application channel its number + 1 names (up to
        // MAX_ELEMENTS) placed in that room, written by the template of its function. Then the
        // burglar alarm, notifications, scenes and the energy channels.
        private static void ElementRoot(XmlQueryRuntime runtime, XPathNavigator current) {
            // Base URI handed to TextRtfConstruction for the constant text fragments built in this
            // method.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/XEP.xsl";
            // Namespace that every element written here is placed in.
            const string outNs = "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd";
            XmlQueryOutput output = runtime.Output;
            // The channel containers searched for elements and energy counters; the same list is
            // passed to every writer called below.
            IList<XPathNavigator> app = AppDev(runtime);
            // The iterators are reused value-type structs, and each Create call restarts one on a
            // new parent. A nested loop therefore needs its own iterator, or restarting it would
            // wipe the outer loop's position.
            ElementContentIterator rootIter = default(ElementContentIterator);
            ElementContentIterator projectIter = default(ElementContentIterator);
            ElementContentIterator zonesIter = default(ElementContentIterator);
            ElementContentIterator zoneIter = default(ElementContentIterator);
            ElementContentIterator roomsIter = default(ElementContentIterator);
            ElementContentIterator roomIter = default(ElementContentIterator);
            ElementContentIterator zoneItemIter = default(ElementContentIterator);
            ElementContentIterator roomItemIter = default(ElementContentIterator);
            ElementContentIterator elementItemIter = default(ElementContentIterator);
            ElementContentIterator itemIter = default(ElementContentIterator);
            ElementContentIterator channelIter = default(ElementContentIterator);
            // Shared scratch navigator for attribute reads. MoveToAttribute leaves it on the
            // attribute, so it is synced back to its element before every read.
            XPathNavigator attrNav = default(XPathNavigator);
            // Project elements are gathered once so the root's name and every zone and room lookup
            // walk the same list.
            XmlQueryNodeSequence project = XmlQueryNodeSequence.CreateOrReuse(null);
            // /XEP/Project
            rootIter.Create(current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            // Two levels are walked: the root-level elements named by the first lookup, then their
            // Project children, as the comment above states.
            while (rootIter.MoveNext()) {
                projectIter.Create(rootIter.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (projectIter.MoveNext()) {
                    // The iterator's Current keeps moving, so a clone is stored rather than the
                    // iterator's navigator itself.
                    project.AddClone(projectIter.Current);
                }
            }
            // The attributes and namespace declarations have to come before any child element is
            // written.
            output.WriteStartElement("", "knxinstallation", outNs);
            output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
            output.WriteNamespaceDeclaration("fn", "urn:my-scripts");
            output.WriteStartAttributeUnchecked("name");
            // If several Project elements carry the attribute, their values are written one after
            // another into this single name attribute; with none, name is empty.
            for (int projectIdx = 0; projectIdx < project.Count; projectIdx++) {
                attrNav = SyncToNavigator(attrNav, project[projectIdx]);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(8))) {
                    output.WriteStringUnchecked(attrNav.Value);
                }
            }
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("version");
            output.WriteStringUnchecked("1.1");
            output.WriteEndAttributeUnchecked();
            // The options block is constant: empty password elements and two server profiles,
            // internal and external, which differ only in their nat flag.
            output.WriteStartElement("", "options", outNs);
            output.WriteStartElement("", "password", outNs);
            output.WriteEndElement();
            output.WriteStartElement("", "burglar-alarm-password", outNs);
            output.WriteEndElement();
            output.WriteStartElement("", "knx-ip-server", outNs);
            output.WriteStartElement("", "profile", outNs);
            output.WriteStartAttributeUnchecked("name");
            output.WriteStringUnchecked("internal");
            output.WriteEndAttributeUnchecked();
            output.WriteStartElement("", "host", outNs);
            output.WriteStartAttributeUnchecked("vpn");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("nat");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElement("", "ask-password", outNs);
            output.WriteString("true");
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteStartElement("", "profile", outNs);
            output.WriteStartAttributeUnchecked("name");
            output.WriteStringUnchecked("external");
            output.WriteEndAttributeUnchecked();
            output.WriteStartElement("", "host", outNs);
            output.WriteStartAttributeUnchecked("vpn");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("nat");
            output.WriteStringUnchecked("true");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteEndElement();
            // zones: for-each $ZONEWO/item
            output.WriteStartElement("", "zones", outNs);
            // Zones are emitted in the order of the numbered ZONEWO items, not in document order.
            // A project zone whose number has no item is never written.
            zoneItemIter.Create(XsltConvert.ToNode(ZONEWO(runtime)), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
            while (zoneItemIter.MoveNext()) {
                XPathNavigator zoneNumber = zoneItemIter.Current.Clone();
                // If an item had no such attribute, MoveToAttribute would fail and leave the clone
                // on the item element. Value would then be the item's text.
                zoneNumber.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                // The zone number is wrapped as a sequence so that the element writers below
                // receive it as a parameter.
                XmlQueryNodeSequence zoneId = XmlQueryNodeSequence.CreateOrReuse(null, zoneNumber);
                for (int projectIdx = 0; projectIdx < project.Count; projectIdx++) {
                    // Project/Zones/Zone[@Number = $zoneId]
                    zonesIter.Create(project[projectIdx], runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                    while (zonesIter.MoveNext()) {
                        zoneIter.Create(zonesIter.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                        while (zoneIter.MoveNext()) {
                            attrNav = SyncToNavigator(attrNav, zoneIter.Current);
                            // Numbers are compared as doubles, so for item 3 a Zone Number of "3"
                            // or "03" both match. A missing or non-numeric Number gives NaN, which
                            // never matches. Two zones with the same number are both written, with
                            // the same id.
                            if (!(attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(zoneNumber.Value)))) {
                                continue;
                            }
                            output.WriteStartElement("", "zone", outNs);
                            output.WriteStartAttributeUnchecked("id");
                            // The id comes from the item, not from the zone's own attribute,
                            // though the two are numerically equal here.
                            output.WriteStringUnchecked(zoneNumber.Value);
                            output.WriteEndAttributeUnchecked();
                            attrNav = SyncToNavigator(attrNav, zoneIter.Current);
                            if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(8))) {
                                output.WriteStartAttributeUnchecked("name");
                                output.WriteStringUnchecked(attrNav.Value);
                                output.WriteEndAttributeUnchecked();
                            }
                            output.WriteStartElement("", "rooms", outNs);
                            // for-each $WOROOM/item: Project/Rooms/Room[@Number = $roomId][@Zone = $zoneId]
                            roomItemIter.Create(XsltConvert.ToNode(WOROOM(runtime)), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
                            while (roomItemIter.MoveNext()) {
                                XPathNavigator roomNumber = roomItemIter.Current.Clone();
                                roomNumber.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                                XmlQueryNodeSequence roomId = XmlQueryNodeSequence.CreateOrReuse(null, roomNumber);
                                // Rooms are searched only within the Project that holds the
                                // current zone. A room inside another Project element never lands
                                // in this zone.
                                roomsIter.Create(project[projectIdx], runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                                while (roomsIter.MoveNext()) {
                                    roomIter.Create(roomsIter.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(1));
                                    while (roomIter.MoveNext()) {
                                        attrNav = SyncToNavigator(attrNav, roomIter.Current);
                                        if (!(attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(roomNumber.Value)))) {
                                            continue;
                                        }
                                        attrNav = SyncToNavigator(attrNav, roomIter.Current);
                                        // The room must also name this zone. A room matching the
                                        // item number but pointing at another zone is skipped here
                                        // and picked up under that zone.
                                        if (!(attrNav.MoveToAttribute(runtime.GetAtomizedName(16), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(zoneNumber.Value)))) {
                                            continue;
                                        }
                                        output.WriteStartElement("", "room", outNs);
                                        output.WriteStartAttributeUnchecked("id");
                                        output.WriteStringUnchecked(roomNumber.Value);
                                        output.WriteEndAttributeUnchecked();
                                        attrNav = SyncToNavigator(attrNav, roomIter.Current);
                                        if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(8))) {
                                            output.WriteStartAttributeUnchecked("name");
                                            output.WriteStringUnchecked(attrNav.Value);
                                            output.WriteEndAttributeUnchecked();
                                        }
                                        output.WriteStartElement("", "elements", outNs);
                                        // for-each $WOELEMENT/item: $AppDev/Channel[@Number = $elementId + 1][@Room = $roomId]
                                        elementItemIter.Create(XsltConvert.ToNode(WOELEMENT(runtime)), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
                                        while (elementItemIter.MoveNext()) {
                                            XPathNavigator elementNumber = elementItemIter.Current.Clone();
                                            elementNumber.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                                            XmlQueryNodeSequence elementId = XmlQueryNodeSequence.CreateOrReuse(null, elementNumber);
                                            // Elements are looked up across every channel
                                            // container, so matching channels from several
                                            // containers all land in this room.
                                            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                                                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                                                while (channelIter.MoveNext()) {
                                                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                                                    // Element item numbers are offset by one from
                                                    // channel numbers: item 5 matches Channel Number 6.
                                                    // A channel must also carry this room's number,
                                                    // checked next.
                                                    if (!(attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == (XsltConvert.ToDouble(elementNumber.Value) + 1)))) {
                                                        continue;
                                                    }
                                                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                                                    if (!(attrNav.MoveToAttribute(runtime.GetAtomizedName(17), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(roomNumber.Value)))) {
                                                        continue;
                                                    }
                                                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                                                    // A missing function attribute reads as the empty
                                                    // string.
                                                    string function = attrNav.MoveToAttribute(runtime.GetAtomizedName(13), runtime.GetAtomizedName(8)) ? attrNav.Value : "";
                                                    // The element wrapper opens before the choice, so a
                                                    // channel with a missing or unlisted function still
                                                    // produces an empty element.
                                                    output.WriteStartElement("", "element", outNs);
                                                    // xsl:choose on the channel's function
                                                    if (function == "LightOnOff") {
                                                        LightOnOff(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Relay") {
                                                        Relay(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Dimmer") {
                                                        Dimmer(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "AbsDimmer") {
                                                        AbsDimmer(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "RGBDimmer") {
                                                        RgbDimmer(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Shutter") {
                                                        Shutter(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Venetian") {
                                                        VenetianBlind(runtime, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Thermo_HVAC") {
                                                        // Only the two HVAC writers also receive the channel
                                                        // node itself; every other writer gets just the
                                                        // zone, room and element numbers.
                                                        HvacMaster(runtime, channelIter.Current, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "Thermo_SetPoint") {
                                                        HvacSetPointMaster(runtime, channelIter.Current, app, zoneId, roomId, elementId);
                                                    }
                                                    else if (function == "IndipendentInput") {
                                                        // The independent input, output and input-output
                                                        // cases share the same leading constants and differ
                                                        // in the fragments that name their application
                                                        // objects.
                                                        GenericInput(runtime, app, zoneId, roomId, elementId, runtime.TextRtfConstruction("TrueFalse", baseUri), 1, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), runtime.TextRtfConstruction("Input_App", baseUri));
                                                    }
                                                    else if (function == "IndipendentOutput") {
                                                        GenericOutput(runtime, app, zoneId, roomId, elementId, runtime.TextRtfConstruction("TrueFalse", baseUri), 1, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Output_App", baseUri)));
                                                    }
                                                    else if (function == "IndipendentInputOutput") {
                                                        GenericInputOutput(runtime, app, zoneId, roomId, elementId, runtime.TextRtfConstruction("TrueFalse", baseUri), 1, "", "", runtime.TextRtfConstruction("Input_App", baseUri), runtime.TextRtfConstruction("Output_App", baseUri));
                                                    }
                                                    // Closes the element opened above, whatever branch
                                                    // ran.
                                                    output.WriteEndElement();
                                                }
                                            }
                                        }
                                        // Closes elements, then room. The order matters because
                                        // the writer is a stack of open elements.
                                        output.WriteEndElement();
                                        output.WriteEndElement();
                                    }
                                }
                            }
                            // Closes rooms, then zone, inside the Zone match loop, so each matched
                            // Zone gets a complete subtree.
                            output.WriteEndElement();
                            output.WriteEndElement();
                        }
                    }
                }
            }
            output.WriteEndElement();
            output.WriteStartElement("", "burglar-alarm", outNs);
            // BurglarAlarm writes straight into the open burglar-alarm element with the same
            // channel list.
            BurglarAlarm(runtime, app);
            output.WriteEndElement();
            // notifications: for-each item of MAX_NOTIFICATIONS
            output.WriteStartElement("", "notifications", outNs);
            // StartRtfConstruction swaps output for a temporary tree, so the numbered items go
            // there instead of into notifications. EndRtfConstruction swaps the real writer back
            // and returns the tree.
            runtime.StartRtfConstruction(baseUri, out output);
            WriteNumberedElements(runtime, MAX_NOTIFICATIONS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            XPathNavigator notifications = runtime.EndRtfConstruction(out output);
            // Each item's n attribute becomes the number handed to Notification. With a maximum of
            // 3, items 1 to 3 would give three calls, assuming WriteNumberedElements numbers from
            // one.
            itemIter.Create(XsltConvert.ToNode(notifications), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
            while (itemIter.MoveNext()) {
                // attrNav is replaced by a fresh clone here; later reads go through
                // SyncToNavigator again, so the energy loop is unaffected.
                attrNav = itemIter.Current.Clone();
                attrNav.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                Notification(runtime, app, XmlQueryNodeSequence.CreateOrReuse(null, attrNav));
            }
            output.WriteEndElement();
            // scenes: for-each item of MAX_SCENES
            output.WriteStartElement("", "scenes", outNs);
            // Same temporary-tree pattern as notifications, bounded by MAX_SCENES.
            runtime.StartRtfConstruction(baseUri, out output);
            WriteNumberedElements(runtime, MAX_SCENES(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            XPathNavigator scenes = runtime.EndRtfConstruction(out output);
            itemIter.Create(XsltConvert.ToNode(scenes), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
            while (itemIter.MoveNext()) {
                attrNav = itemIter.Current.Clone();
                attrNav.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                Scene(runtime, app, XmlQueryNodeSequence.CreateOrReuse(null, attrNav));
            }
            output.WriteEndElement();
            // energy: for-each $AppDev/Channel, by function
            output.WriteStartElement("", "energy", outNs);
            // Energy counters are not tied to rooms. Every channel in every container is checked,
            // and only the three energy functions write anything.
            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (channelIter.MoveNext()) {
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    // A channel without a Number attribute passes NaN as its index.
                    double channelindex = attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) ? XsltConvert.ToDouble(attrNav.Value) : double.NaN;
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    string function = attrNav.MoveToAttribute(runtime.GetAtomizedName(13), runtime.GetAtomizedName(8)) ? attrNav.Value : "";
                    if (function == "EnergyMonophase") {
                        // The monophase and threephase writers get the channel node; the gas and
                        // water writer gets only the list and the index.
                        MonophaseCounter(runtime, channelIter.Current, app, channelindex);
                    }
                    else if (function == "EnergyThreephase") {
                        ThreephaseCounter(runtime, channelIter.Current, app, channelindex);
                    }
                    else if (function == "GasWater") {
                        GasWaterCounters(runtime, app, channelindex);
                    }
                }
            }
            // Closes energy, then the knxinstallation root opened at the start.
            output.WriteEndElement();
            output.WriteEndElement();
        }
        
        // Template AlarmAreas (libXEP_BurglarAlarms.xsl): one area per item of "areas" while the alarm
        // channel is in use. Its sectors are the channels after the alarm enable channel 46,
        // MAX_ALARM_SECTORS_PER_AREA to an area; a sector in use gets its alarm state and, when its
        // parameter 1 names a room, a sensor in that room with the open state.
        private static void AlarmAreas(XmlQueryRuntime runtime, XPathNavigator areas, XPathNavigator alarmChannel, XPathNavigator alarmEnabled, IList<XPathNavigator> app) {
            // Base URI for the constant text fragments built in this method.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl";
            const string outNs = "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd";
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator areaIter = default(ElementContentIterator);
            ElementContentIterator sectorIter = default(ElementContentIterator);
            // When the alarm channel's text is empty, nothing is written at all, not even an empty
            // area, unless DEBUG_COMOBJ is true.
            if (!((alarmChannel.Value.Length > 0) || XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime)))) {
                return;
            }
            // One area per item of the areas list, with the item's n attribute as the area number.
            areaIter.Create(XsltConvert.ToNode(areas), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
            while (areaIter.MoveNext()) {
                XPathNavigator areaNumber = areaIter.Current.Clone();
                areaNumber.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                output.WriteStartElement("", "area", outNs);
                // The namespace declaration is repeated on each area, since areas are written as
                // separate subtrees inside the caller's element.
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteStartAttributeUnchecked("id");
                output.WriteStringUnchecked(areaNumber.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("name");
                // Everything written between the attribute's start and end becomes its value, so
                // WriteChannelText must emit text only. The name is the text of channel 46
                // selected by the area number.
                WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(46, 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(areaNumber.Value), 1, runtime)));
                output.WriteEndAttributeUnchecked();
                // The sector numbers are built in a temporary tree and output switched back before
                // any sector is written.
                runtime.StartRtfConstruction(baseUri, out output);
                WriteNumberedElements(runtime, MAX_ALARM_SECTORS_PER_AREA(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
                XPathNavigator sectors = runtime.EndRtfConstruction(out output);
                sectorIter.Create(XsltConvert.ToNode(sectors), runtime.GetAtomizedName(14), runtime.GetAtomizedName(8));
                while (sectorIter.MoveNext()) {
                    XPathNavigator sectorNumber = sectorIter.Current.Clone();
                    sectorNumber.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(8));
                    // Sectors of consecutive areas follow each other after channel 46. If
                    // MAX_ALARM_SECTORS_PER_AREA were 8, area 2 sector 3 would be 46 + 1×8 + 3 =
                    // 57, and area 1 sector 1 would be 47.
                    double sectorChannel = 46 + (XsltConvert.ToDouble(areaNumber.Value) - 1) * XsltConvert.ToDouble(MAX_ALARM_SECTORS_PER_AREA(runtime)) + XsltConvert.ToDouble(sectorNumber.Value);
                    // The channel's function is captured as text and not written out; an empty
                    // function marks the sector as unused.
                    runtime.StartRtfConstruction(baseUri, out output);
                    WriteChannelFunction(runtime, app, sectorChannel);
                    XPathNavigator sectorUsed = runtime.EndRtfConstruction(out output);
                    // Unused sectors are skipped unless DEBUG_COMOBJ forces them in.
                    if (!((sectorUsed.Value.Length > 0) || XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime)))) {
                        continue;
                    }
                    output.WriteStartElement("", "sector", outNs);
                    output.WriteStartAttributeUnchecked("id");
                    output.WriteStringUnchecked(sectorNumber.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("name");
                    // The sector name joins the channel's texts 1 and 2 with a newline.
                    WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(sectorChannel, 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
                    output.WriteStringUnchecked("\n");
                    WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(sectorChannel, 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime)));
                    output.WriteEndAttributeUnchecked();
                    // Every sector in use gets its alarm state object; the same constants are
                    // repeated below for the open state.
                    WriteComObj(runtime, app, sectorChannel, runtime.TextRtfConstruction("Alarm", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info Alarm_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
                    runtime.StartRtfConstruction(baseUri, out output);
                    // Parameter 1 of the sector channel is captured as text and read as the id of
                    // the room that holds the sensor.
                    WriteChannelParameter(runtime, app, sectorChannel, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
                    XPathNavigator sensorRoom = runtime.EndRtfConstruction(out output);
                    // A sector without that parameter gets no sensors element. The room id is
                    // copied as it stands, without being checked against the rooms written
                    // earlier.
                    if (sensorRoom.Value.Length > 0) {
                        output.WriteStartElement("", "sensors", outNs);
                        output.WriteStartElement("", "sensor", outNs);
                        output.WriteStartAttributeUnchecked("associated-room-id");
                        output.WriteStringUnchecked(sensorRoom.Value);
                        output.WriteEndAttributeUnchecked();
                        WriteComObj(runtime, app, sectorChannel, runtime.TextRtfConstruction("Open", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info Open_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
                        // Closes sensor, then sensors.
                        output.WriteEndElement();
                        output.WriteEndElement();
                    }
                    // Closes the sector; area closes after all its sector numbers are processed.
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
        }
    }
}
