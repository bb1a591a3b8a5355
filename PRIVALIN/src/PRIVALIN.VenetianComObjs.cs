namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class PRIVALIN {
            
        /// <summary>
        /// Writes the venetian objects at offsets 2 to 7 of the block's run, after the three
        /// written by VenetianTemplate. enabledFlag carries the resolved shortcut command.
        /// channelNumber is the block list whose first node gives the block number. contextNodes is
        /// the app list handed to every WriteComObj call.
        /// </summary>
        private static void VenetianComObjs2To7(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator enabledFlag, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> channelNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> unusedFirst, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> unusedSecond, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> contextNodes) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime positionRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> positionNodes = contextNodes;
            int positionIndex = -1;
            positionIndex = (positionIndex + 1);
            // Offset 2 of the run. With block 3 and 10 objects per block, (3 - 1) * 10 + 161 + 2 =
            // 183, and the objects below follow at 184 to 188.
            double positionNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((positionIndex >= channelNumber.Count) ? "" : channelNumber[positionIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 2);
            System.Xml.XPath.XPathNavigator positionName = runtime.TextRtfConstruction("RollingShutterPosition", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionDefaultRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            // The test here is for "1", while VenetianTemplate tests the same shortcut command for
            // "0". With "0" only UpDown at offset 0 gets a default and enabled value, with "1"
            // only this position object does, and with any other value neither does. object.Equals
            // compares the two strings by value.
            if ((object.Equals(enabledFlag.Value, "1"))) {
                output.WriteStringUnchecked("default");
            }
            positionDefaultRtf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(positionDefaultRtf, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionDefault = positionDefaultRtf;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionEnabledRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This uses the same "1" test as above, so default and true always appear together or
            // not at all.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            if ((object.Equals(enabledFlag.Value, "1"))) {
                output.WriteStringUnchecked("true");
            }
            positionEnabledRtf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(positionEnabledRtf, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionEnabled = positionEnabledRtf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string positionString = string.Empty;
            // The thirteenth argument is 8 for the position and status objects, 2 for priority,
            // and 1 for lock, UpDown and moving.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime))))));
            // Only the position object passes a format, normalized100, as the last argument. Every
            // other object here passes an empty string there.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionFormat = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), runtime.TextRtfConstruction("normalized100", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            // The default and enabled values go in the eighth and ninth arguments, the slots
            // VenetianTemplate fills with vetid and vveg for UpDown.
            WriteComObj(positionRuntime, positionNodes, positionNumber, positionName, positionEmpty1, positionEmpty2, positionEmpty3, positionDefault, positionEnabled, positionEmpty4, positionEmpty5, positionString, positionSize, positionFormat);
            System.Xml.Xsl.Runtime.XmlQueryRuntime priorityRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> priorityNodes = contextNodes;
            int priorityIndex = -1;
            priorityIndex = (priorityIndex + 1);
            // Offset 3, which is 184 in the example above. Each object repeats the full derivation
            // from the first block node, so the base 161 appears in every number expression here
            // and in VenetianTemplate, and changing it means changing all of them.
            double priorityNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((priorityIndex >= channelNumber.Count) ? "" : channelNumber[priorityIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 3);
            System.Xml.XPath.XPathNavigator priorityName = runtime.TextRtfConstruction("PriorityUpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty6 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty7 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string priorityString = string.Empty;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityEmpty8 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            WriteComObj(priorityRuntime, priorityNodes, priorityNumber, priorityName, priorityEmpty1, priorityEmpty2, priorityEmpty3, priorityEmpty4, priorityEmpty5, priorityEmpty6, priorityEmpty7, priorityString, prioritySize, priorityEmpty8);
            System.Xml.Xsl.Runtime.XmlQueryRuntime lockRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> lockNodes = contextNodes;
            int lockIndex = -1;
            lockIndex = (lockIndex + 1);
            // Offset 4, which is 185 in the example. Lock gets no default or enabled value, and
            // all of its settings are empty.
            double lockNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((lockIndex >= channelNumber.Count) ? "" : channelNumber[lockIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 4);
            System.Xml.XPath.XPathNavigator lockName = runtime.TextRtfConstruction("Lock", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty6 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty7 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string lockString = string.Empty;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockEmpty8 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            WriteComObj(lockRuntime, lockNodes, lockNumber, lockName, lockEmpty1, lockEmpty2, lockEmpty3, lockEmpty4, lockEmpty5, lockEmpty6, lockEmpty7, lockString, lockSize, lockEmpty8);
            System.Xml.Xsl.Runtime.XmlQueryRuntime statusRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> statusNodes = contextNodes;
            int statusIndex = -1;
            statusIndex = (statusIndex + 1);
            // Offset 5, which is 186 in the example.
            double statusNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((statusIndex >= channelNumber.Count) ? "" : channelNumber[statusIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 5);
            // Offsets 2 and 5 both use the name RollingShutterPosition. They differ in number and
            // in which arguments carry values.
            System.Xml.XPath.XPathNavigator statusName = runtime.TextRtfConstruction("RollingShutterPosition", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence statusEnabledRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Unlike the position object, this enabled value is "true" whatever the shortcut
            // command is.
            statusEnabledRtf = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(statusEnabledRtf, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence statusEnabled = statusEnabledRtf;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence statusLabelRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The label tree repeats the object name but is built separately from statusName, so
            // changing one string does not change the other.
            statusLabelRtf = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(statusLabelRtf, runtime.TextRtfConstruction("RollingShutterPosition", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence statusLabel = statusLabelRtf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string statusString = string.Empty;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusSize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence statusEmpty6 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            // Here the fixed "true" and the label sit in the fifth and sixth arguments, the vauto
            // and vspo_dep slots of VenetianTemplate. The position object uses the eighth and
            // ninth instead.
            WriteComObj(statusRuntime, statusNodes, statusNumber, statusName, statusEnabled, statusLabel, statusEmpty1, statusEmpty2, statusEmpty3, statusEmpty4, statusEmpty5, statusString, statusSize, statusEmpty6);
            System.Xml.Xsl.Runtime.XmlQueryRuntime upDownRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> upDownNodes = contextNodes;
            int upDownIndex = -1;
            upDownIndex = (upDownIndex + 1);
            // Offset 6, which is 187 in the example. This reuses the name UpDown, already given to
            // offset 0 in VenetianTemplate. The two differ in number and in which argument slots
            // are filled.
            double upDownNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((upDownIndex >= channelNumber.Count) ? "" : channelNumber[upDownIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 6);
            System.Xml.XPath.XPathNavigator upDownName = runtime.TextRtfConstruction("UpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownEnabledRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            upDownEnabledRtf = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(upDownEnabledRtf, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownEnabled = upDownEnabledRtf;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownLabelRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            upDownLabelRtf = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(upDownLabelRtf, runtime.TextRtfConstruction("UpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownLabel = upDownLabelRtf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string upDownString = string.Empty;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownEmpty6 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            WriteComObj(upDownRuntime, upDownNodes, upDownNumber, upDownName, upDownEnabled, upDownLabel, upDownEmpty1, upDownEmpty2, upDownEmpty3, upDownEmpty4, upDownEmpty5, upDownString, upDownSize, upDownEmpty6);
            System.Xml.Xsl.Runtime.XmlQueryRuntime movingRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> movingNodes = contextNodes;
            int movingIndex = -1;
            movingIndex = (movingIndex + 1);
            // Offset 7 is the highest one a venetian block uses, so NUM_ELEMENT_COMOBJS has to be
            // at least 8 for runs not to overlap. With 7, block 1 would end at 161 + 7 = 168,
            // which is also the number block 2 starts at.
            double movingNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((movingIndex >= channelNumber.Count) ? "" : channelNumber[movingIndex].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 7);
            System.Xml.XPath.XPathNavigator movingName = runtime.TextRtfConstruction("Moving", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence movingEnabledRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Moving gets the fixed "true" in the fifth argument but, unlike status and UpDown, it
            // has no label, so its sixth argument is empty.
            movingEnabledRtf = ((System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(movingEnabledRtf, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl"))));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence movingEnabled = movingEnabledRtf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty1 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty2 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty3 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty4 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty5 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty6 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            string movingString = string.Empty;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSize = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingEmpty7 = ((System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime))))));
            WriteComObj(movingRuntime, movingNodes, movingNumber, movingName, movingEnabled, movingEmpty1, movingEmpty2, movingEmpty3, movingEmpty4, movingEmpty5, movingEmpty6, movingString, movingSize, movingEmpty7);
        }
    }
}
