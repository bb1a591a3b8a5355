namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class XEP {
        
        /// <summary>This is a helper function for the query function</summary>
        private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator target) {
            if (((current != null) 
                        && current.MoveTo(target))) {
                return current;
            }
            return target.Clone();
        }
        
        private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
            ScriptInit(runtime);
            Root(runtime);
        }

        private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartRoot();
            Root(runtime, runtime.ExternalContext.DefaultDataSource);
            output.WriteEndRoot();
        }

        private static void WriteNumberedElements(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> count, System.Xml.XPath.XPathNavigator elementName, System.Xml.XPath.XPathNavigator attributeName) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence previous = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // CodeGen#XSLT#307 : Conditional Statement
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count) != 0)) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
                previous = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(previous, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count) - 1), 1, runtime))));
                WriteNumberedElements(runtimeCopy, previous, elementName, attributeName);
                output.WriteStartElementComputed(elementName.Value, 0);
                output.WriteStartAttributeComputed(attributeName.Value, 1);
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(count));
                output.WriteEndAttribute();
                output.WriteEndElement();
            }
        }
        
        // CodeGen#XSLT#308 : Template
        private static void WriteComObj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, double channelindex, System.Xml.XPath.XPathNavigator name, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> comobjname, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> isFeedback, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> type, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> associatedCommand, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unit, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> metaName, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> metaValue, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> secondMetaName, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> secondMetaValue, string factor, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> size) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_ComObjs.xsl", out output);
            // CodeGen#XSLT#309 : Call
            WriteComObjGroupAddress(runtime, app, channelindex, comobjname);
            System.Xml.XPath.XPathNavigator groupAddress = runtime.EndRtfConstruction(out output);
            // CodeGen#XSLT#310 : Conditional Statement
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime)) || (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(groupAddress.Value) > 0))) {
                output.WriteStartElement("", "comobj", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclarationUnchecked("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclarationUnchecked("fn", "urn:my-scripts");
                output.WriteStartAttributeUnchecked("name");
                output.WriteStringUnchecked(name.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("groupaddress");
                output.WriteStringUnchecked(groupAddress.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("size");
                // CodeGen#XSLT#311 : Conditional Statement
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(size) && (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(size) > 0))) {
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(size));
                }
                output.WriteEndAttributeUnchecked();
                // CodeGen#XSLT#312 : Conditional Statement
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(type)) {
                    output.WriteStartAttributeUnchecked("type");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(type));
                    output.WriteEndAttributeUnchecked();
                }
                // CodeGen#XSLT#313 : Conditional Statement
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(isFeedback)) {
                    output.WriteStartAttributeUnchecked("is-feedback");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(isFeedback));
                    output.WriteEndAttributeUnchecked();
                }
                // CodeGen#XSLT#314 : Conditional Statement
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(associatedCommand)) {
                    output.WriteStartAttributeUnchecked("associated-command");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(associatedCommand));
                    output.WriteEndAttributeUnchecked();
                }
                // CodeGen#XSLT#315 : Conditional Statement
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(unit) && (System.Xml.Xsl.Runtime.XsltConvert.ToString(unit).Length > 0))) {
                    output.WriteStartAttributeUnchecked("unit");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(unit));
                    output.WriteEndAttributeUnchecked();
                }
                // CodeGen#XSLT#316 : Conditional Statement
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(metaName) && (System.Xml.Xsl.Runtime.XsltConvert.ToString(metaName).Length > 0))) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("", "meta", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                    output.WriteStartAttributeUnchecked("name");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(metaName));
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(metaValue));
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("", "meta", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                }
                // CodeGen#XSLT#317 : Conditional Statement
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(secondMetaName) && (System.Xml.Xsl.Runtime.XsltConvert.ToString(secondMetaName).Length > 0))) {
                    output.WriteStartElement("", "meta", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                    output.WriteStartAttributeUnchecked("name");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(secondMetaName));
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(secondMetaValue));
                    output.WriteEndAttributeUnchecked();
                    output.WriteEndElement();
                }
                // CodeGen#XSLT#318 : Conditional Statement
                if ((factor.Length != 0)) {
                    output.WriteStartAttributeLocalName("factor");
                    output.WriteStringUnchecked(factor);
                    output.WriteEndAttribute();
                }
                output.WriteEndElement();
            }
        }
        
        // CodeGen#XSLT#319 : Template
        private static void BurglarAlarm(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence initialValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl", out output);
            WriteChannelParameter(runtime, app, 46, initialValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(initialValue, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
            System.Xml.XPath.XPathNavigator alarmEnabled = runtime.EndRtfConstruction(out output);
            // CodeGen#XSLT#320 : Variable
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl", out output);
            WriteChannelFunction(runtime, app, 46);
            System.Xml.XPath.XPathNavigator alarmChannel = runtime.EndRtfConstruction(out output);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence canEnableComObj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence canEnableFeedback = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableCommand = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableUnit = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableMetaName = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableMetaValue = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableMeta2Name = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence canEnableMeta2Value = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence canEnableSize = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableComObj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableFeedback = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableCommand = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableUnit = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableMetaName = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableMetaValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableMeta2Name = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableMeta2Value = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableSize = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableInfoComObj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableInfoFeedback = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableInfoCommand = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoUnit = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoMetaName = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoMetaValue = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoMeta2Name = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence enableInfoMeta2Value = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence enableInfoSize = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence alarmComObj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence alarmFeedback = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmCommand = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmUnit = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmMetaName = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmMetaValue = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmMeta2Name = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence alarmMeta2Value = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence alarmSize = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // CodeGen#XSLT#321 : Conditional Statement
            if (((alarmChannel.Value.Length > 0) 
                        || System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime)))) {
                output.WriteStartElement("", "general", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                // CodeGen#XSLT#322 : Call
                WriteComObj(
                            runtime, 
                            app, 
                            53, 
                            runtime.TextRtfConstruction("CanEnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl"), 
                            canEnableComObj=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(canEnableComObj, runtime.TextRtfConstruction("Info OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            canEnableFeedback=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(canEnableFeedback, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            canEnableType=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableCommand=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableCommand, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableUnit=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableUnit, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableMetaName=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableMetaName, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableMetaValue=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableMetaValue, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableMeta2Name=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableMeta2Name, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            canEnableMeta2Value=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(canEnableMeta2Value, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            "", 
                            canEnableSize=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(canEnableSize, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
                // CodeGen#XSLT#323 : Call
                WriteComObj(
                            runtime, 
                            app, 
                            46, 
                            runtime.TextRtfConstruction("EnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl"), 
                            enableComObj=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableComObj, runtime.TextRtfConstruction("OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableFeedback=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableFeedback, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableType=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableCommand=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableCommand, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableUnit=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableUnit, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableMetaName=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableMetaName, runtime.TextRtfConstruction("write-0-enabled", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableMetaValue=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableMetaValue, runtime.TextRtfConstruction(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(alarmEnabled.Value) == 1) ? "true" : "false")
                                , "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableMeta2Name=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableMeta2Name, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableMeta2Value=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableMeta2Value, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            "", 
                            enableSize=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableSize, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
                // CodeGen#XSLT#324 : Call
                WriteComObj(
                            runtime, 
                            app, 
                            46, 
                            runtime.TextRtfConstruction("EnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl"), 
                            enableInfoComObj=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableInfoComObj, runtime.TextRtfConstruction("Info OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableInfoFeedback=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableInfoFeedback, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableInfoType=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableInfoCommand=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableInfoCommand, runtime.TextRtfConstruction("EnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            enableInfoUnit=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoUnit, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableInfoMetaName=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoMetaName, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableInfoMetaValue=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoMetaValue, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableInfoMeta2Name=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoMeta2Name, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            enableInfoMeta2Value=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(enableInfoMeta2Value, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            "", 
                            enableInfoSize=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(enableInfoSize, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
                // CodeGen#XSLT#325 : Call
                WriteComObj(
                            runtime, 
                            app, 
                            51, 
                            runtime.TextRtfConstruction("Alarm", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl"), 
                            alarmComObj=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(alarmComObj, runtime.TextRtfConstruction("Info OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            alarmFeedback=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(alarmFeedback, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")), 
                            alarmType=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmCommand=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmCommand, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmUnit=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmUnit, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmMetaName=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmMetaName, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmMetaValue=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmMetaValue, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmMeta2Name=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmMeta2Name, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            alarmMeta2Value=System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(alarmMeta2Value, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                            "", 
                            alarmSize=System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(alarmSize, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
                output.WriteEndElement();
            }
            // CodeGen#XSLT#327 : Variable
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl", out output);
            // CodeGen#XSLT#328 : Call
            WriteNumberedElements(
                        runtime, 
                        MAX_ALARM_AREAS(runtime), 
                            runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), 
                            runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            System.Xml.XPath.XPathNavigator areas = runtime.EndRtfConstruction(out output);
            AlarmAreas(
                        runtimeCopy, areas, 
                            alarmChannel, 
                            alarmEnabled, 
                            app);
        }
        
        static object staticData = new byte[] {0,233,253,0,0,0,0,1,2,13,10,1,1,2,32,32,0,0,0,1,0,0,0,0,0,1,1,8,116,101,120,116,47,120,109,108,0,0,0,1,1,0,0,0,0,23,0,0,0,3,88,69,80,23,117,114,110,58,115,99,104,101,109,97,115,45,120,101,112,45,112,114,111,106,101,99,116,7,80,114,111,106,101,99,116,7,68,101,118,105,99,101,115,6,68,101,118,105,99,101,5,65,112,112,73,100,7,67,104,97,110,110,101,108,6,78,117,109,98,101,114,0,4,84,101,120,116,9,80,97,114,97,109,101,116,101,114,9,67,111,109,79,98,106,101,99,116,4,78,97,109,101,8,70,117,110,99,116,105,111,110,4,105,116,101,109,1,110,4,90,111,110,101,4,82,111,111,109,5,90,111,110,101,115,5,82,111,111,109,115,10,69,110,101,114,103,121,85,110,105,116,9,80,111,119,101,114,85,110,105,116,15,84,101,109,112,101,114,97,116,117,114,101,85,110,105,116,2,0,0,0,2,0,0,0,0,0,3,120,115,108,36,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,88,83,76,47,84,114,97,110,115,102,111,114,109,1,0,0,0,3,120,115,108,36,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,88,83,76,47,84,114,97,110,115,102,111,114,109,0,0,0,0,3,0,0,0,2,0,0,1,0,7,0,16,1,0,12,1,0,0,0,0,15,0,0,0,12,68,69,66,85,71,95,67,79,77,79,66,74,17,77,65,88,95,78,79,84,73,70,73,67,65,84,73,79,78,83,15,77,65,88,95,65,76,65,82,77,95,65,82,69,65,83,26,77,65,88,95,65,76,65,82,77,95,83,69,67,84,79,82,83,95,80,69,82,95,65,82,69,65,10,77,65,88,95,83,67,69,78,69,83,9,77,65,88,95,90,79,78,69,83,9,77,65,88,95,82,79,79,77,83,18,78,85,77,95,71,69,78,69,82,73,67,95,83,87,73,84,67,72,12,77,65,88,95,69,76,69,77,69,78,84,83,5,97,112,112,105,100,42,123,117,114,110,58,115,99,104,101,109,97,115,45,109,105,99,114,111,115,111,102,116,45,99,111,109,58,120,115,108,116,45,100,101,98,117,103,125,105,110,105,116,6,65,112,112,68,101,118,6,90,79,78,69,87,79,6,87,79,82,79,79,77,9,87,79,69,76,69,77,69,78,84,1,0,0,0,14,117,114,110,58,109,121,45,115,99,114,105,112,116,115};
        
        private static System.Type[] ebTypes = new System.Type[] {
                typeof(System.Xml.Xsl.CompiledQuery.Script1)};
    }
}
