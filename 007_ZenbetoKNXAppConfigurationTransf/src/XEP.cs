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

        private static void c(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> count, System.Xml.XPath.XPathNavigator elementName, System.Xml.XPath.XPathNavigator attributeName) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence previous = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // CodeGen#XSLT#307 : Conditional Statement
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count) != 0)) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
                previous = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(previous, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count) - 1), 1, runtime))));
                c(runtimeCopy, previous, elementName, attributeName);
                output.WriteStartElementComputed(elementName.Value, 0);
                output.WriteStartAttributeComputed(attributeName.Value, 1);
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(count));
                output.WriteEndAttribute();
                output.WriteEndElement();
            }
        }
        
        // CodeGen#XSLT#308 : Template
        private static void h(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, double channelindex, System.Xml.XPath.XPathNavigator name, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> comobjname, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> isFeedback, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> type, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> associatedCommand, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unit, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> metaName, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> metaValue, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> secondMetaName, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> secondMetaValue, string factor, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> size) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_ComObjs.xsl", out output);
            // CodeGen#XSLT#309 : Call
            f(runtime, app, channelindex, comobjname);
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
        private static void l(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence initialValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl", out output);
            e(runtime, app, 46, initialValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(initialValue, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl")));
            System.Xml.XPath.XPathNavigator alarmEnabled = runtime.EndRtfConstruction(out output);
            // CodeGen#XSLT#320 : Variable
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_BurglarAlarms.xsl", out output);
            g(runtime, app, 46);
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
                h(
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
                h(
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
                h(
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
                h(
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
            c(
                        runtime, 
                        MAX_ALARM_AREAS(runtime), 
                            runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), 
                            runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            System.Xml.XPath.XPathNavigator areas = runtime.EndRtfConstruction(out output);
            aq(
                        runtimeCopy, areas, 
                            alarmChannel, 
                            alarmEnabled, 
                            app);
        }
    }
}
