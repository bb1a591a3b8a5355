/*
 * Writes gas and water counter elements for one channel, and a scene element for one scene number,
 * into the XML output. Each element's name is first assembled in a temporary tree from two
 * WriteChannelText calls joined by a newline. That name decides whether the element is written at
 * all, unless DEBUG_COMOBJ forces it. The open element then gets its attributes, followed by one
 * WriteComObj call that receives the channel or group index and a fixed set of arguments. Every
 * temporary tree must be closed with EndRtfConstruction before the next write to the real output,
 * because the two calls swap the writer held in output.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Emits up to two counter elements for channelindex, a gas one from channel texts 0 and 1
        /// and a water one from texts 2 and 3, each independently skipped when both of its texts
        /// are empty.
        /// </summary>
        private static void GasWaterCounters(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, double channelindex) {
            // StartRtfConstruction replaces output with a writer for a temporary tree, and
            // EndRtfConstruction puts the outer writer back, so this local must be the one passed
            // by out each time. A stale copy would send the counter elements into the temporary
            // tree.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            
            // StartRtfConstruction
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            // The channel index goes in as a one-item atomic double sequence, and the text
            // selector goes in as a one-item sequence holding a text node. The selector is "0"
            // here and "1" in the next call.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            // This separator is what makes the empty test below work. Without it, two empty texts
            // would give an empty string instead of "\n", and an absent gas counter would still be
            // written.
            output.WriteStringUnchecked("\n");
            // The second gas text is appended after the newline, so a name such as
            // "Meter\nKitchen" keeps both parts in the one attribute value.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            
            // EndRtfConstruction
            System.Xml.XPath.XPathNavigator gasName = runtime.EndRtfConstruction(out output);
            
            // StartRtfConstruction
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            // The water name is built in a second, separate temporary tree, using texts "2" and
            // "3" for the same channel.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            // Same separator role as for gas. waterName equals "\n" only when both water texts are
            // empty.
            output.WriteStringUnchecked("\n");
            // Appends the second water text. The tree is closed right after, so later writes go to
            // the outer output again.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            
            // EndRtfConstruction
            System.Xml.XPath.XPathNavigator waterName = runtime.EndRtfConstruction(out output);
            
            // gasName is the first WriteChannelText result, a newline, then the second WriteChannelText result. A value of
            // exactly "\n" therefore means both WriteChannelText calls wrote nothing, so the counter is skipped
            // unless debugging forces it.
            if (!string.Equals(gasName.Value, "\n") 
                        || System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime))) {
                // The element is opened only after both temporary trees are closed, so it lands in
                // the real output. The id, name and type attributes must all be written before
                // WriteComObj, because an element cannot take attributes once content has been
                // written into it.
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                // Two namespace declarations are copied onto each counter element. The scene
                // element further down gets only the first of them.
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("fn", "urn:my-scripts");
                
                // attribute 
                output.WriteStartAttributeUnchecked("id");
                
                // text
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(channelindex));
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("name");
                
                // text
                output.WriteStringUnchecked(gasName.Value);
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("type");
                
                // text
                output.WriteStringUnchecked("Gas");
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // Writes the gas counter's content. It passes channelindex unchanged, the name
                // "ConsumedGas" as a bare text node rather than a sequence, text nodes for
                // "Gas_Measure_App", "true", "float" and "m^3", empty atomic strings in the
                // remaining slots, a plain empty string, and the number 32 as an atomic double.
                WriteComObj(runtime, 
                        app, 
                        channelindex, 
                        runtime.TextRtfConstruction("ConsumedGas", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Gas_Measure_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("m^3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        "", 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, runtime)));
                
                // EndElement
                output.WriteEndElement();
            }
            
            // The same "\n" test as for gas, on waterName, which is built from the channel's texts 2 and 3.
            if (!string.Equals(waterName.Value, "\n") 
                        || System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime))) {
                // The water counter's id is channelindex plus 256: channel 3 gives "3" for gas and
                // "259" for water. This keeps the two ids apart for channel indices below 256.
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("fn", "urn:my-scripts");
                
                // attribute 
                output.WriteStartAttributeUnchecked("id");
                
                // text
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString((channelindex + 256)));
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("name");
                
                // text
                output.WriteStringUnchecked(waterName.Value);
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("type");
                
                // text
                output.WriteStringUnchecked("Water");
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // The call has the same shape as the gas call, with "ConsumedWater" and
                // "Water_Measure_App" in place of the gas names. It still passes the unshifted
                // channelindex, not the id value written above.
                WriteComObj(runtime, 
                        app, 
                        channelindex, 
                        runtime.TextRtfConstruction("ConsumedWater", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Water_Measure_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("m^3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        "", 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, runtime)));
                
                // EndElement
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Emits one scene element for the first node in sceneNumber, provided the mapped group has
        /// a name and its WriteChannelFunction writes something, or debugging is on.
        /// </summary>
        private static void Scene(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> sceneNumber) {
            // As in GasWaterCounters, this writer is swapped by each Start/EndRtfConstruction pair
            // and must be read back through the out argument.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            double groupIndex;
            
            // Maps the scene number to a channel group: scene "1" gives 1 - 1 + 38 = 38 and scene
            // "4" gives 41. An empty sceneNumber turns into "", which converts to NaN, so
            // groupIndex becomes NaN and is passed on as NaN to every later call.
            groupIndex = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((sceneNumber.Count == 0) 
                                ? "" 
                                : sceneNumber[0].Value)) 
                        - 1 + 38);
            
            // StartRtfConstruction
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl", out output);
            // The scene name comes from texts "0" and "1" of the mapped group, not of the scene
            // number itself.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(groupIndex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl")));
            // Same newline separator as for the counters. It is the value tested for emptiness
            // just below.
            output.WriteStringUnchecked("\n");
            // Second half of the scene name. It is written into the temporary tree opened above,
            // which closes on the next statement.
            WriteChannelText(runtime, 
                    app, 
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(groupIndex, 1, runtime)), 
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl")));
            
            // EndRtfConstruction
            System.Xml.XPath.XPathNavigator sceneName = runtime.EndRtfConstruction(out output);
            
            // Stays false when the name is empty, so in that case only DEBUG_COMOBJ can cause the
            // scene to be written.
            bool hasGroupContent = false;
            // sceneName equal to "\n" means both WriteChannelText calls for this group wrote nothing. In that
            // case WriteChannelFunction is never run and hasGroupContent stays false.
            if (!string.Equals(sceneName.Value, "\n")) {
                // StartRtfConstruction
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl", out output);
                // WriteChannelFunction's output goes into a temporary tree that is only measured, never copied, so
                // anything WriteChannelFunction writes affects just the decision below.
                WriteChannelFunction(runtime, app, groupIndex);
                
                // EndRtfConstruction
                hasGroupContent = (runtime.EndRtfConstruction(out output).Value.Length > 0);
            }
            
            // Unlike the counters, a non-empty name alone is not enough here: WriteChannelFunction
            // must also have produced text for this group.
            if (hasGroupContent 
                        || System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime))) {
                // Opened after every temporary tree is closed, so the scene goes to the real
                // output. The id attribute repeats the raw scene number string, while the index
                // attribute and WriteComObj use the derived groupIndex.
                output.WriteStartElement("", "scene", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                
                // attribute 
                output.WriteStartAttributeUnchecked("id");
                
                // text
                output.WriteStringUnchecked(((sceneNumber.Count == 0) 
                                ? "" 
                                : sceneNumber[0].Value));
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("name");
                
                // text
                output.WriteStringUnchecked(sceneName.Value);
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("enable-learn");
                
                // text
                output.WriteStringUnchecked("true");
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // attribute 
                output.WriteStartAttributeUnchecked("index");
                
                // WriteChannelParameter writes inside an open attribute, so it must produce only text. An element
                // written here would make the writer fail.
                WriteChannelParameter(runtime, 
                        app, 
                        groupIndex, 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl")));
                
                // EndAttribute
                output.WriteEndAttributeUnchecked();
                
                // Writes the scene's content with groupIndex, "Scene" as a bare text node, "Scene
                // Number_App", eight empty atomic strings and a plain empty string. Unlike the
                // counters, the last argument is the text node "8" rather than an atomic double.
                WriteComObj(runtime, 
                        app, 
                        groupIndex, 
                        runtime.TextRtfConstruction("Scene", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl"), 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Scene Number_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl")), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), 
                        "", 
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("8", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Scenes.xsl")));
                
                // EndElement
                output.WriteEndElement();
            }
        }
    }
}
