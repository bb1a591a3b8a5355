/*
 * Looks up values in the application device tree and writes them to the output, and builds the
 * communication-object entries for the set-point, absolute-dimmer and dimmer functions. The four
 * Write* lookups share one pattern. For each node in app they walk its Channel children and keep
 * those whose Number attribute equals the requested index as a number. They then walk the matching
 * child elements and write every hit to runtime.Output. Hex-coded text and addresses are converted
 * by early-bound script object 0. The three *ComObjs routines turn the element id into a channel
 * index one higher and call WriteComObj once per object, in a fixed order.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.CompiledQuery;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class XEP {
        
        // Template WriteChannelText (libXEP_Utils.xsl): the text line "index" of channel "channelindex" of the
        // application devices, written as the characters its hex digits encode (fn:hexToString).
        // Text lines are stored as hex of fixed-length fields; a zero code ends the text.
        private static void WriteChannelText(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathItem> channelindex, IList<XPathItem> index) {
            // Output is fetched once, and every hit of the nested loops is appended to it in
            // document order. Two matching Text elements therefore give their decoded strings
            // joined with no separator, and no match writes nothing.
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator channelIter = default(ElementContentIterator);
            ElementContentIterator textIter = default(ElementContentIterator);
            XPathNavigator attrNav = default(XPathNavigator);
            // Each node in app is searched on its own, so a channel found under several app nodes
            // is written once per node. An empty app list writes nothing.
            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                // app/Channel[@Number = $channelindex]
                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                // The iterator is re-created for each app node, so one struct serves the whole
                // outer loop without carrying position from the previous node.
                while (channelIter.MoveNext()) {
                    // SyncToNavigator reuses one navigator and places it on the current Channel.
                    // It has to run before each attribute lookup because the previous
                    // MoveToAttribute left the navigator on an attribute.
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    // Both sides go through XPath number conversion, so Number="03" matches a
                    // channelindex of "3". A missing attribute or a non-numeric value becomes NaN
                    // and never matches, and neither does an empty channelindex.
                    if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(channelindex))) {
                        // Text[@Number = $index]
                        textIter.Create(channelIter.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
                        // Runs only inside a matching channel, so Text elements of other channels
                        // are never considered.
                        while (textIter.MoveNext()) {
                            attrNav = SyncToNavigator(attrNav, textIter.Current);
                            // The same numeric test is applied to the Text element's own Number
                            // attribute against index. For example, Number="1" matches index
                            // "1.0".
                            if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(index))) {
                                // The whole string value of the Text element goes to hexToString
                                // on script object 0. The returned characters are written as one
                                // text node.
                                output.WriteString(((Script1)(runtime.GetEarlyBoundObject(0))).hexToString(textIter.Current.Value));
                            }
                        }
                    }
                }
            }
        }
        
        // Template WriteChannelParameter (libXEP_Utils.xsl): the value of parameter "index" of channel "channelindex".
        private static void WriteChannelParameter(XmlQueryRuntime runtime, IList<XPathNavigator> app, double channelindex, IList<XPathItem> index) {
            // Same lookup as WriteChannelText, except that channelindex already arrives as a
            // double and the match is a Parameter element.
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator channelIter = default(ElementContentIterator);
            ElementContentIterator parameterIter = default(ElementContentIterator);
            XPathNavigator attrNav = default(XPathNavigator);
            // Every app node is scanned. Several matching parameters are written back to back with
            // nothing between them.
            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (channelIter.MoveNext()) {
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    // Only the attribute side needs converting here. A NaN channelindex matches no
                    // channel, because NaN is unequal to every value.
                    if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == channelindex)) {
                        // Parameter[@Number = $index]
                        parameterIter.Create(channelIter.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                        while (parameterIter.MoveNext()) {
                            attrNav = SyncToNavigator(attrNav, parameterIter.Current);
                            // index is still a sequence and is reduced to a number the XPath way
                            // before the comparison.
                            if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == XsltConvert.ToDouble(index))) {
                                // The parameter's string value is written as stored, with no hex
                                // decoding, unlike WriteChannelText.
                                output.WriteString(parameterIter.Current.Value);
                            }
                        }
                    }
                }
            }
        }
        
        // Template WriteComObjGroupAddress (libXEP_ComObjs.xsl): the group address linked to the communication object
        // "comobjname" of channel "channelindex", stored as hex and written as its number
        // (fn:hexToDec), the form of the groupaddress attribute.
        private static void WriteComObjGroupAddress(XmlQueryRuntime runtime, IList<XPathNavigator> app, double channelindex, IList<XPathItem> comobjname) {
            // The channel match is numeric as in the other lookups. The object itself is selected
            // by name, not by number.
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator channelIter = default(ElementContentIterator);
            ElementContentIterator comObjectIter = default(ElementContentIterator);
            XPathNavigator attrNav = default(XPathNavigator);
            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (channelIter.MoveNext()) {
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == channelindex)) {
                        // ComObject[@Name = $comobjname]
                        comObjectIter.Create(channelIter.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                        while (comObjectIter.MoveNext()) {
                            attrNav = SyncToNavigator(attrNav, comObjectIter.Current);
                            // Name is compared as a plain string, exactly and case-sensitively,
                            // unlike the numeric Number tests. comobjname is first reduced to a
                            // single string by XsltConvert.ToString.
                            if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(8)) && (attrNav.Value == XsltConvert.ToString(comobjname))) {
                                // The hex content of the matching ComObject goes through hexToDec.
                                // The result is turned into its XPath string form before it is
                                // written, so a channel with two objects of the same name writes
                                // two numbers run together.
                                output.WriteString(XsltConvert.ToString(((Script1)(runtime.GetEarlyBoundObject(0))).hexToDec(comObjectIter.Current.Value)));
                            }
                        }
                    }
                }
            }
        }
        
        // Template WriteChannelFunction (libXEP_Utils.xsl): the function the channel "channelindex" is set to; empty
        // when the channel is not in use.
        private static void WriteChannelFunction(XmlQueryRuntime runtime, IList<XPathNavigator> app, double channelindex) {
            // Only Channel elements are visited. The result comes from an attribute of the channel
            // itself, not from a child element.
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator channelIter = default(ElementContentIterator);
            XPathNavigator attrNav = default(XPathNavigator);
            for (int appIdx = 0; appIdx < app.Count; appIdx++) {
                channelIter.Create(app[appIdx], runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (channelIter.MoveNext()) {
                    attrNav = SyncToNavigator(attrNav, channelIter.Current);
                    if (attrNav.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(8)) && (XsltConvert.ToDouble(attrNav.Value) == channelindex)) {
                        // Re-syncing is required because attrNav still sits on the Number
                        // attribute, and MoveToAttribute fails from an attribute node. Without
                        // this step the function attribute would never be found.
                        attrNav = SyncToNavigator(attrNav, channelIter.Current);
                        // A channel without this attribute writes nothing, which gives the empty
                        // result for an unused channel.
                        if (attrNav.MoveToAttribute(runtime.GetAtomizedName(13), runtime.GetAtomizedName(8))) {
                            output.WriteString(attrNav.Value);
                        }
                    }
                }
            }
        }
        
        // Template HvacSetPointMasterExtraComObjs (libXEP_Function_Thermo_SetPoint.xsl): the remaining objects of a set-point
        // master, humidity, set-point shift and heating/cooling mode status.
        private static void HvacSetPointMasterExtraComObjs(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathNavigator> elementId, IList<XPathNavigator> roomId, IList<XPathNavigator> zoneId, IList<XPathNavigator> app) {
            // Base URI attached to every text fragment built for the WriteComObj arguments below.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl";
            // The channel index is the element id plus one (-1 + 2): for example, elementId "3"
            // gives 3 - 1 + 2 = 4. An empty elementId list converts "" and yields NaN.
            double channelindex = XsltConvert.ToDouble((0 >= elementId.Count) ? "" : elementId[0].Value) - 1 + 2;
            // Humidity object first. Each argument slot is either a text fragment or an
            // empty-string atomic value, and the final number is passed as a double atomic value
            // (16 here).
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("Humidity", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Relative Humidity Value_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("%", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
            // Set-point shift object: only the name, the object fragment and the final number (1)
            // are set, and every other slot holds an empty string.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("SetPointIncDec", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("RoomTempSetpointShift_App", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
            // Heating/cooling mode status comes last. The three calls append their output in this
            // order, so reordering them changes the generated document.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("HVACMode", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("HeatCool Mode Status_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("HVACMode", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
        }
        
        // Template AbsDimmerStatusComObjs (libXEP_Function_AbsDimmer.xsl): the status objects of an absolute dimmer,
        // brightness value and on/off.
        private static void AbsDimmerStatusComObjs(XmlQueryRuntime runtime, XPathNavigator mode, IList<XPathNavigator> elementId, IList<XPathNavigator> roomId, IList<XPathNavigator> zoneId, IList<XPathNavigator> app) {
            // Base URI for the fragments of the two dimmer status objects.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl";
            // Same derivation as in the set-point routine, so elementId "5" gives channel 6.
            double channelindex = XsltConvert.ToDouble((0 >= elementId.Count) ? "" : elementId[0].Value) - 1 + 2;
            // Brightness value status first. It passes "normalized100" in the slot where the
            // humidity object passes "float", and 8 as the final number.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("DimValue", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info AbsoluteSetValue_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("normalized100", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("DimValue", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
            // On/off status follows with 1 as the final number. The slot after "true" is empty, as
            // in the set-point shift and mode calls.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("OnOff", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info OnOff_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("OnOff", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
        }
        
        // Template DimmerDimAndStatusComObjs (libXEP_Function_Dimmer.xsl): the dimming objects of a dimmer, relative step
        // (default when the channel's mode parameter is 2), brightness value (default when it is
        // 3), and the brightness and on/off status.
        private static void DimmerDimAndStatusComObjs(XmlQueryRuntime runtime, XPathNavigator level, IList<XPathNavigator> elementId, IList<XPathNavigator> roomId, IList<XPathNavigator> zoneId, IList<XPathNavigator> app) {
            // Base URI for every fragment in this routine, including the conditional ones built
            // between Start and End.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl";
            // output is replaced by each Start/EndRtfConstruction pair below. Writing through this
            // local sends the text into the fragment being built rather than the main output.
            XmlQueryOutput output = runtime.Output;
            // Channel index is elementId + 1, for example "2" gives 3.
            double channelindex = XsltConvert.ToDouble((0 >= elementId.Count) ? "" : elementId[0].Value) - 1 + 2;
            // Each Start/End pair captures what is written between them as a separate fragment.
            // The pairs must stay balanced, and each End must run before its fragment is passed
            // on.
            runtime.StartRtfConstruction(baseUri, out output);
            // level.Value is converted to a number, so "2" and "2.0" both select the relative-step
            // defaults. Any other value, including non-numeric text, leaves both fragments empty.
            if (XsltConvert.ToDouble(level.Value) == 2) {
                output.WriteStringUnchecked("default");
            }
            // With level 2 this fragment holds "default"; otherwise it is an empty fragment, not a
            // missing argument.
            XmlQueryNodeSequence incDecDefault = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            runtime.StartRtfConstruction(baseUri, out output);
            if (XsltConvert.ToDouble(level.Value) == 2) {
                output.WriteStringUnchecked("true");
            }
            // Built with the same test as incDecDefault, so the two fragments are either both
            // filled or both empty.
            XmlQueryNodeSequence incDecTrue = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            // The relative-step object gets incDecDefault and incDecTrue in the two slots that the
            // status calls fill with empty strings, and 4 as the final number.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("DimIncDec", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Dimming UpDown_App", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), incDecDefault, incDecTrue, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(4, 1, runtime)));
            runtime.StartRtfConstruction(baseUri, out output);
            // Example: level 3 leaves the step fragments empty and fills these two with "default"
            // and "true", making the value object the default. Level 2 does the reverse, and level
            // 1 fills neither.
            if (XsltConvert.ToDouble(level.Value) == 3) {
                output.WriteStringUnchecked("default");
            }
            // Holds "default" only for level 3.
            XmlQueryNodeSequence valueDefault = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            runtime.StartRtfConstruction(baseUri, out output);
            if (XsltConvert.ToDouble(level.Value) == 3) {
                output.WriteStringUnchecked("true");
            }
            // Holds "true" only for level 3, paired with valueDefault.
            XmlQueryNodeSequence valueTrue = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            // The brightness control object receives the level-3 fragments in the same slots the
            // step object used for its own.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("DimValue", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("AbsoluteSetValueControl_App", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("normalized100", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), valueDefault, valueTrue, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
            // Brightness status repeats the absolute dimmer's call: same name, "true",
            // "normalized100" and 8. It is written after the two control objects.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("DimValue", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info AbsoluteSetValue_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("normalized100", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("DimValue", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
            // On/off status is written last with 1 as the final number, matching the absolute
            // dimmer's on/off entry.
            WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("OnOff", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info OnOff_App", baseUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("OnOff", baseUri)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
        }
    }
}
