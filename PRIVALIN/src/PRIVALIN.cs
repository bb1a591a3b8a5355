#pragma warning disable 1591, 0162

namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Collections;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class PRIVALIN {
        
        private static XPathNavigator SyncToNavigator(XPathNavigator navigator, XPathNavigator target) {
            if (((navigator != null) 
                        && navigator.MoveTo(target))) {
                return navigator;
            }
            else {
                return target.Clone();
            }
        }
        
        private static void Execute(XmlQueryRuntime runtime) {
            EnsureInit(runtime);
            Root(runtime);
        }
        
        private static void Root(XmlQueryRuntime runtime) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartRoot();
            ApplyBuiltInTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
            output.WriteEndRoot();
        }
        
        private static XmlQueryItemSequence EmptyStringSequence(XmlQueryRuntime runtime) {
            return XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
        }
        
        private static void Options(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathNavigator> app) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElement("", "options", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteNamespaceDeclarationUnchecked("k", "http://knx.org/xml/project/11");
            output.WriteNamespaceDeclarationUnchecked("msxsl", "urn:schemas-microsoft-com:xslt");
            output.WriteNamespaceDeclarationUnchecked("exslt", "http://exslt.org/common");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("", "password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartElementUnchecked("", "burglar-alarm-password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("", "burglar-alarm-password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartElementUnchecked("", "knx-ip-server", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "profile", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartAttributeUnchecked("name");
            output.WriteStringUnchecked("internal");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "host", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartAttributeUnchecked("vpn");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("nat");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            ElementContentIterator firstLevel = new ElementContentIterator();
            ElementContentIterator secondLevel = new ElementContentIterator();
            ElementContentIterator thirdLevel = new ElementContentIterator();
            ElementContentIterator fourthLevel = new ElementContentIterator();
            XPathNavigator hostAttribute = null;
            Boolean found = false;
            firstLevel.Create(context, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while ((!found && firstLevel.MoveNext())) {
                secondLevel.Create(firstLevel.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                while ((!found && secondLevel.MoveNext())) {
                    thirdLevel.Create(secondLevel.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                    while ((!found && thirdLevel.MoveNext())) {
                        fourthLevel.Create(thirdLevel.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                        while (fourthLevel.MoveNext()) {
                            hostAttribute = SyncToNavigator(hostAttribute, fourthLevel.Current);
                            if (hostAttribute.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(9))) {
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            String hostValue;
            if (found) {
                hostValue = hostAttribute.Value;
            }
            else {
                hostValue = "";
            }
            output.WriteStringUnchecked(hostValue);
            output.WriteEndElementUnchecked("", "host", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartElementUnchecked("", "ask-password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("true");
            output.WriteEndElementUnchecked("", "ask-password", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteEndElementUnchecked("", "profile", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartElementUnchecked("", "profile", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartAttributeUnchecked("name");
            output.WriteStringUnchecked("external");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "host", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartAttributeUnchecked("vpn");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("nat");
            output.WriteStringUnchecked("true");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("", "host", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteEndElementUnchecked("", "profile", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteEndElementUnchecked("", "knx-ip-server", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteStartElement("", "send-date-time", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl", out output);
            WriteParameterValue(runtime, app, runtime.TextRtfConstruction("DayHour_Enable", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"));
            XPathNavigator enabled = runtime.EndRtfConstruction(out output);
            WriteBooleanAttribute(runtime, runtime.TextRtfConstruction("at-startup", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"), String.Equals(enabled.Value, "1"));
            XPathNavigator afterModification = runtime.TextRtfConstruction(
                    "after-modification", 
                    "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl");
            Boolean sendAfterModification = false;
            if (String.Equals(enabled.Value, "1")) {
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl", out output);
                WriteParameterValue(runtime, app, runtime.TextRtfConstruction("DayHour_Sending_Conditions", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"));
                sendAfterModification = (XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value) > 0d);
            }
            WriteBooleanAttribute(runtime, afterModification, sendAfterModification);
            WriteComObj(runtime, app, 0d, 
                    runtime.TextRtfConstruction("Date", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), "", EmptyStringSequence(runtime), EmptyStringSequence(runtime));
            WriteComObj(runtime, app, 1d, 
                    runtime.TextRtfConstruction("TimeOfDay", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), "", EmptyStringSequence(runtime), EmptyStringSequence(runtime));
            WriteComObj(runtime, app, 2d, 
                    runtime.TextRtfConstruction("SendAsDst", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Options.xsl"), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime), 
                    EmptyStringSequence(runtime), "", EmptyStringSequence(runtime), EmptyStringSequence(runtime));
            output.WriteEndElement();
            output.WriteEndElement();
        }
        
        private static void WriteSizeInBits(XmlQueryRuntime runtime, IList<XPathNavigator> size) {
            XmlQueryOutput output = runtime.Output;
            String sizeText = ((size.Count > 0) ? size[0].Value : "");
            String bits;
            if (XsltFunctions.Contains(sizeText, "Byte")) {
                bits = XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.SubstringBefore(sizeText, " ")) * 8d));
            }
            else {
                bits = XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringBefore(sizeText, " ")));
            }
            output.WriteStringUnchecked(bits);
        }
        
        private static void WriteBlockFunction(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> block) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryOutput rtf;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out rtf);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out rtf);
            rtf.WriteStringUnchecked("Block_");
            rtf.WriteStringUnchecked(((block.Count > 0) ? block[0].Value : ""));
            rtf.WriteStringUnchecked("_Function");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out rtf));
            output.WriteStringUnchecked(runtime.EndRtfConstruction(out rtf).Value);
        }
        
        private static void WriteBlockAssociatedRoom(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> block) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((block.Count > 0) ? block[0].Value : ""));
            output.WriteStringUnchecked("_Associated_Room_");
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
            WriteBlockFunction(runtime, app, block);
            WriteFunctionName(runtime, runtime.EndRtfConstruction(out output), block, app);
        }
        
        private static void WriteBlockAssociatedRoomParameter(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> block) {
            XmlQueryOutput output = runtime.Output;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
            WriteBlockAssociatedRoom(runtime, app, block);
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
        }
        
        private static void ForEachNumber(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathItem> nums) {
            String numbers = XsltConvert.ToString(nums);
            if ((numbers.Length != 0)) {
                XPathNavigator list = runtime.TextRtfConstruction((!XsltFunctions.Contains(numbers, " ") ? String.Concat(numbers, " ") : numbers), "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_GroupAddresses.xsl");
                WriteComObjGroupAddresses(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(
                                    XsltFunctions.SubstringBefore(list.Value, " "), 
                                    2, 
                                    runtime)));
                ForEachNumber(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(
                                    XsltFunctions.SubstringAfter(list.Value, " "), 
                                    2, 
                                    runtime)));
            }
        }
        
        private static void WriteBooleanAttribute(XmlQueryRuntime runtime, XPathNavigator name, Boolean value) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeComputed(name.Value, 0);
            output.WriteStringUnchecked((value ? "true" : "false"));
            output.WriteEndAttribute();
        }
        
        private static void WriteNumberedElements(XmlQueryRuntime runtime, IList<XPathItem> count, XPathNavigator elementName, XPathNavigator attributeName) {
            XmlQueryOutput output = runtime.Output;
            if ((XsltConvert.ToDouble(count) != 0d)) {
                XmlQueryItemSequence previous = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue((XsltConvert.ToDouble(count) - 1d), 1, runtime));
                WriteNumberedElements(runtime, previous, elementName, attributeName);
                output.WriteStartElementComputed(elementName.Value, 1);
                output.WriteStartAttributeComputed(attributeName.Value, 2);
                output.WriteStringUnchecked(XsltConvert.ToString(count));
                output.WriteEndAttribute();
                output.WriteEndElement();
            }
        }
    }
}
