/*
 * Writes one dimmer function into the element that is currently open in the XSLT output, taking
 * its number from the first item of idNodes and using that number plus one as the channel for
 * every later lookup. The attributes go first: the id, a fixed type, and a name built from two
 * WriteChannelText calls. Part 3 of WriteChannelParameter is then rendered into a temporary
 * fragment, and its numeric value decides whether the on/off entry carries the "default" and
 * "true" flags. The on/off, priority and dim-value entries follow through WriteComObj, and
 * AbsDimmerStatusComObjs finishes with the same fragment. appNodes goes to every helper, while
 * firstNodes and secondNodes are only forwarded to AbsDimmerStatusComObjs, with secondNodes placed
 * before firstNodes.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    using System.Runtime.Remoting.Metadata.W3cXsd2001;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class XEP {
        /// <summary>
        /// Writes one absolute-dimmer function into the current element: id, type and name
        /// attributes, then the on/off, priority and dim-value channel entries, then hands off to
        /// AbsDimmerStatusComObjs. Only the first item of idNodes is ever read; further items are ignored.
        /// </summary>
        private static void AbsDimmer(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> appNodes, System.Collections.Generic.IList<XPathNavigator> firstNodes, System.Collections.Generic.IList<XPathNavigator> secondNodes, System.Collections.Generic.IList<XPathNavigator> idNodes) {
            // output starts as the document writer. It is later replaced through the out
            // parameters of StartRtfConstruction and EndRtfConstruction, so which writer it names
            // depends on how far the method has run.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            // idOutput is the same writer under a second name, so the id text still lands inside
            // the id attribute opened just above.
            XmlQueryOutput idOutput = output;
            
            // The index starts at -1 and is incremented once, so it is always 0 when it is read.
            int idIndex = -1;
            
            idIndex++;
            
            // An empty idNodes does not throw here; the id attribute is simply written with no
            // text.
            idOutput.WriteStringUnchecked(idIndex >= idNodes.Count? "" : idNodes[idIndex].Value);
            output.WriteEndAttribute();
            // All three attributes are written before any channel entry, because an element can no
            // longer take attributes once child content has been written to it.
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("Dimmer");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            XmlQueryRuntime nameRuntime = runtime;
            IList<XPathNavigator> nameApp = appNodes;
            XmlQueryItemSequence nameChannel = null;
            XmlQueryItemSequence nameChannelPrev = nameChannel;
            
            int nameIndex = -1;
            
            nameIndex++;
            
            // The channel is the number in idNodes[0] minus 1 plus 2, which is the function number
            // plus one: "3" gives 3 - 1 + 2 = 4. A missing or non-numeric id converts to NaN, so
            // the channel passed on is NaN as well.
            nameChannel = XmlQueryItemSequence.CreateOrReuse(nameChannelPrev, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(nameIndex >= idNodes.Count? "" : idNodes[nameIndex].Value) - 1.0F + 2, 1, runtime));
            // For the name, the channel is wrapped as an atomic item sequence. The mode and the
            // three channel entries receive a plain double instead.
            XmlQueryItemSequence nameChannelArg = nameChannel;
            XmlQueryItemSequence namePart = null;
            // WriteChannelText is called twice for the same channel with part 1 and then part 2, and the two
            // results are separated by a newline inside the single name attribute.
            namePart = XmlQueryItemSequence.CreateOrReuse(namePart, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                    WriteChannelText(nameRuntime, nameApp, nameChannelArg, namePart);
            // The name attribute opened above is still open at this point, so the newline becomes
            // part of its value, between the part 1 and part 2 text.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime nameRuntime2 = runtime;
            IList<XPathNavigator> nameApp2 = appNodes;
            XmlQueryItemSequence nameChannel2 = null;
            XmlQueryItemSequence nameChannelPrev2 = nameChannel2;
            
            int nameIndex2 = -1;
            
            nameIndex2++;
            
            // The same formula as above is applied again to idNodes[0], so the second name part
            // uses the identical channel number.
            nameChannel2 = XmlQueryItemSequence.CreateOrReuse(nameChannelPrev2, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(nameIndex2 >= idNodes.Count? "" : idNodes[nameIndex2].Value) - 1.0F + 2, 1, runtime));
            XmlQueryItemSequence nameChannelArg2 = nameChannel2;
            XmlQueryItemSequence namePart2 = null;
            namePart2 = XmlQueryItemSequence.CreateOrReuse(namePart2, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
                    WriteChannelText(nameRuntime2, nameApp2, nameChannelArg2, namePart2);
            // The name attribute is closed only after both WriteChannelText calls have written
            // into it.
            output.WriteEndAttribute();
            // WriteChannelParameter writes into a temporary result tree fragment instead of the document, and its text
            // is kept in modeResult to steer the channel entries that follow.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl", out output);
            XmlQueryRuntime modeRuntime = runtime;
            IList<XPathNavigator> modeApp = appNodes;
            
            int modeIndex = -1;
            
            modeIndex++;
            
            // The channel is again the function number plus one, here kept as a double because
            // WriteChannelParameter takes it in that form.
            double modeChannel = XsltConvert.ToDouble(modeIndex >= idNodes.Count? "" : idNodes[modeIndex].Value) - 1.0F + 2;
            XmlQueryItemSequence modePart = null;
            modePart = XmlQueryItemSequence.CreateOrReuse(modePart, XmlILStorageConverter.DoubleToAtomicValue(3, 1, runtime));
                    // Part 3 is asked for here; the text it writes goes into the fragment rather
                    // than the document.
                    WriteChannelParameter(modeRuntime, modeApp, modeChannel, modePart);
            // EndRtfConstruction returns a navigator over the captured text and gives output back
            // the writer that was active before, so later writes reach the document again.
            XPathNavigator modeResult = runtime.EndRtfConstruction(out output);
            XmlQueryRuntime onOffRuntime = runtime;
            IList<XPathNavigator> onOffApp = appNodes;
            
            int onOffIndex = -1;
            
            onOffIndex++;
            
            // Each channel entry recomputes the channel from idNodes[0] in its own local, so an
            // empty or non-numeric id yields NaN in all of them alike.
            double onOffChannel = XsltConvert.ToDouble(onOffIndex >= idNodes.Count? "" : idNodes[onOffIndex].Value) - 1.0F + 2;
            // Each channel entry passes its name and application tag as text fragments, and WriteComObj
            // receives them in the same argument positions for all three channels.
            XPathNavigator onOffName = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl");
            XmlQueryNodeSequence onOffAppSeq = null;
            onOffAppSeq = XmlQueryNodeSequence.CreateOrReuse(onOffAppSeq, runtime.TextRtfConstruction("OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl"));
            XmlQueryNodeSequence onOffAppArg = onOffAppSeq;
            XmlQueryItemSequence onOffArg5Seq = null;
            // Positions five to eight of the on/off call are atomic empty strings. Only the flag
            // positions that follow differ between the three entries.
            onOffArg5Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg5Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg5 = onOffArg5Seq;
            XmlQueryItemSequence onOffArg6Seq = null;
            onOffArg6Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg6Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg6 = onOffArg6Seq;
            XmlQueryItemSequence onOffArg7Seq = null;
            onOffArg7Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg7Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg7 = onOffArg7Seq;
            XmlQueryItemSequence onOffArg8Seq = null;
            onOffArg8Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg8Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg8 = onOffArg8Seq;
            XmlQueryNodeSequence onOffDefaultSeq = null;
            XmlQueryNodeSequence onOffDefaultPrev = onOffDefaultSeq;
            // This fragment holds "default" only when WriteChannelParameter produced a value that converts to exactly
            // 1. Otherwise it is empty, which is also the result when modeResult is non-numeric,
            // because NaN never equals 1.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl", out output);
            
                    if (XsltConvert.ToDouble(modeResult.Value) == 1.0F) {
                        output.WriteStringUnchecked("default");
                    }
            // The fragment is wrapped in a node sequence whether or not anything was written into
            // it, so WriteComObj always receives a node sequence in this position, possibly with
            // empty text.
            onOffDefaultSeq = XmlQueryNodeSequence.CreateOrReuse(onOffDefaultPrev, runtime.EndRtfConstruction(out output));
            XmlQueryNodeSequence onOffDefault = onOffDefaultSeq;
            XmlQueryNodeSequence onOffTrueSeq = null;
            XmlQueryNodeSequence onOffTruePrev = onOffTrueSeq;
            // The same test on modeResult is repeated here, so the "default" and "true" fragments
            // are either both filled or both empty; a mode of "1" fills both.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl", out output);
            
                    if (XsltConvert.ToDouble(modeResult.Value) == 1.0F) {
                        output.WriteStringUnchecked("true");
                    }
            onOffTrueSeq = XmlQueryNodeSequence.CreateOrReuse(onOffTruePrev, runtime.EndRtfConstruction(out output));
            XmlQueryNodeSequence onOffTrue = onOffTrueSeq;
            XmlQueryItemSequence onOffArg11Seq = null;
            onOffArg11Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg11Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg11 = onOffArg11Seq;
            XmlQueryItemSequence onOffArg12Seq = null;
            onOffArg12Seq = XmlQueryItemSequence.CreateOrReuse(onOffArg12Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence onOffArg12 = onOffArg12Seq;
            // The text argument is passed as a plain empty string, not as a sequence, in all three
            // calls.
            string onOffText = "";
            XmlQueryItemSequence onOffPart = null;
            // The last argument of WriteComObj is the part number: 1 for on/off, 2 for priority and 8 for
            // the dim value. All three calls use the same channel number.
            onOffPart = XmlQueryItemSequence.CreateOrReuse(onOffPart, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                    WriteComObj(onOffRuntime, onOffApp, onOffChannel, onOffName, onOffAppArg, onOffArg5, onOffArg6, onOffArg7, onOffArg8, onOffDefault, onOffTrue, onOffArg11, onOffArg12, onOffText, onOffPart);
            XmlQueryRuntime forcedRuntime = runtime;
            IList<XPathNavigator> forcedApp = appNodes;
            
            int forcedIndex = -1;
            
            forcedIndex++;
            
            // The priority entry repeats the channel formula; for an id of "3" it also gets
            // channel 4.
            double forcedChannel = XsltConvert.ToDouble(forcedIndex >= idNodes.Count? "" : idNodes[forcedIndex].Value) - 1.0F + 2;
            XPathNavigator forcedName = runtime.TextRtfConstruction("PriorityOnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl");
            XmlQueryNodeSequence forcedAppSeq = null;
            forcedAppSeq = XmlQueryNodeSequence.CreateOrReuse(forcedAppSeq, runtime.TextRtfConstruction("Forced_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl"));
            XmlQueryNodeSequence forcedAppArg = forcedAppSeq;
            XmlQueryItemSequence forcedArg5Seq = null;
            forcedArg5Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg5Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg5 = forcedArg5Seq;
            XmlQueryItemSequence forcedArg6Seq = null;
            forcedArg6Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg6Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg6 = forcedArg6Seq;
            XmlQueryItemSequence forcedArg7Seq = null;
            forcedArg7Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg7Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg7 = forcedArg7Seq;
            XmlQueryItemSequence forcedArg8Seq = null;
            forcedArg8Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg8Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg8 = forcedArg8Seq;
            // The priority entry passes empty strings in the two positions where the on/off entry
            // passes the "default" and "true" fragments, so it never gets those flags, whatever
            // modeResult holds.
            XmlQueryItemSequence forcedArg9Seq = null;
            forcedArg9Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg9Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg9 = forcedArg9Seq;
            XmlQueryItemSequence forcedArg10Seq = null;
            forcedArg10Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg10Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg10 = forcedArg10Seq;
            XmlQueryItemSequence forcedArg11Seq = null;
            forcedArg11Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg11Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg11 = forcedArg11Seq;
            XmlQueryItemSequence forcedArg12Seq = null;
            forcedArg12Seq = XmlQueryItemSequence.CreateOrReuse(forcedArg12Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence forcedArg12 = forcedArg12Seq;
            string forcedText = "";
            XmlQueryItemSequence forcedPart = null;
            forcedPart = XmlQueryItemSequence.CreateOrReuse(forcedPart, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
                    // The three WriteComObj calls write in the order on/off, priority, dim value, and that
                    // order is the order of the channel entries in the output.
                    WriteComObj(forcedRuntime, forcedApp, forcedChannel, forcedName, forcedAppArg, forcedArg5, forcedArg6, forcedArg7, forcedArg8, forcedArg9, forcedArg10, forcedArg11, forcedArg12, forcedText, forcedPart);
            XmlQueryRuntime dimRuntime = runtime;
            IList<XPathNavigator> dimApp = appNodes;
            
            int dimIndex = -1;
            
            dimIndex++;
            
            // The dim-value channel comes from the same formula, so all entries of this function
            // use one channel number.
            double dimChannel = XsltConvert.ToDouble(dimIndex >= idNodes.Count? "" : idNodes[dimIndex].Value) - 1.0F + 2;
            XPathNavigator dimName = runtime.TextRtfConstruction("DimValue", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl");
            XmlQueryNodeSequence dimAppSeq = null;
            dimAppSeq = XmlQueryNodeSequence.CreateOrReuse(dimAppSeq, runtime.TextRtfConstruction("AbsoluteSetValueControl_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl"));
            XmlQueryNodeSequence dimAppArg = dimAppSeq;
            XmlQueryItemSequence dimArg5Seq = null;
            dimArg5Seq = XmlQueryItemSequence.CreateOrReuse(dimArg5Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg5 = dimArg5Seq;
            XmlQueryNodeSequence dimFormatSeq = null;
            // "normalized100" goes in the sixth position, where the on/off and priority entries
            // pass an empty string. Only the dim value is given this text.
            dimFormatSeq = XmlQueryNodeSequence.CreateOrReuse(dimFormatSeq, runtime.TextRtfConstruction("normalized100", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_AbsDimmer.xsl"));
            XmlQueryNodeSequence dimFormat = dimFormatSeq;
            XmlQueryItemSequence dimArg7Seq = null;
            dimArg7Seq = XmlQueryItemSequence.CreateOrReuse(dimArg7Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg7 = dimArg7Seq;
            XmlQueryItemSequence dimArg8Seq = null;
            dimArg8Seq = XmlQueryItemSequence.CreateOrReuse(dimArg8Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg8 = dimArg8Seq;
            XmlQueryItemSequence dimArg9Seq = null;
            dimArg9Seq = XmlQueryItemSequence.CreateOrReuse(dimArg9Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg9 = dimArg9Seq;
            XmlQueryItemSequence dimArg10Seq = null;
            dimArg10Seq = XmlQueryItemSequence.CreateOrReuse(dimArg10Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg10 = dimArg10Seq;
            XmlQueryItemSequence dimArg11Seq = null;
            dimArg11Seq = XmlQueryItemSequence.CreateOrReuse(dimArg11Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg11 = dimArg11Seq;
            XmlQueryItemSequence dimArg12Seq = null;
            dimArg12Seq = XmlQueryItemSequence.CreateOrReuse(dimArg12Seq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence dimArg12 = dimArg12Seq;
            string dimText = "";
            XmlQueryItemSequence dimPart = null;
            dimPart = XmlQueryItemSequence.CreateOrReuse(dimPart, XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime));
                    // By this point output is the document writer again, since the last fragment
                    // was closed before the on/off call. The dim-value entry is therefore written
                    // after the priority entry, and part 8 is passed with the same channel.
                    WriteComObj(dimRuntime, dimApp, dimChannel, dimName, dimAppArg, dimArg5, dimFormat, dimArg7, dimArg8, dimArg9, dimArg10, dimArg11, dimArg12, dimText, dimPart);
                    // AbsDimmerStatusComObjs gets the same modeResult fragment, so its output also depends on what WriteChannelParameter
                    // produced. It is called last, after all three channel entries have been
                    // written.
                    AbsDimmerStatusComObjs(runtime, modeResult, idNodes, secondNodes, firstNodes, appNodes);
        }
    }
}
