namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Writes the attributes and channel children of a HVACSetPointMaster device into the
        /// element already open on runtime.Output, then hands off to HvacSetPointMasterExtraComObjs. Attributes must come
        /// first, so the three WriteComObj calls and HvacSetPointMasterExtraComObjs must stay after the name attribute is closed.
        /// </summary>
        private static void HvacSetPointMaster(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathNavigator> app, IList<XPathNavigator> zoneId, IList<XPathNavigator> roomId, IList<XPathNavigator> elementId) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            XmlQueryOutput idOutput = output;
            int idPosition = -1;
            idPosition++;
            // Only the first item of elementId is read. When elementId is empty the id attribute is written as an
            // empty string rather than failing.
            idOutput.WriteStringUnchecked(idPosition >= elementId.Count ? "" : elementId[idPosition].Value);
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("HVACSetPointMaster");
            output.WriteEndAttribute();
            // The name attribute is built from two calls to WriteChannelText separated by a newline, so whatever
            // WriteChannelText writes lands inside this open attribute as text.
            output.WriteStartAttributeLocalName("name");
            XmlQueryRuntime firstNameRuntime = runtime;
            IList<XPathNavigator> firstNameApp = app;
            XmlQueryItemSequence firstNameIndex = default(XmlQueryItemSequence);
            XmlQueryItemSequence firstNameIndexReuse = firstNameIndex;
            int firstNamePosition = -1;
            firstNamePosition++;
            // The index passed to WriteChannelText is the number value of elementId's first item, minus 1, plus 2. For a
            // elementId value of "5" that is 6. An empty or non-numeric elementId gives NaN, and the NaN is passed
            // on unchanged.
            firstNameIndex = XmlQueryItemSequence.CreateOrReuse(firstNameIndexReuse, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((firstNamePosition >= elementId.Count ? "" : elementId[firstNamePosition].Value))-1)+2), 1, runtime) ));
            XmlQueryItemSequence firstNameIndexArg = firstNameIndex;
            XmlQueryItemSequence firstNamePart = default(XmlQueryItemSequence);
            // Part 1 selects the first half of the two-part name. The second call below passes 2
            // for the other half.
            firstNamePart = XmlQueryItemSequence.CreateOrReuse(firstNamePart, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime) ));
            WriteChannelText(firstNameRuntime, firstNameApp, firstNameIndexArg, firstNamePart);
            // The newline is written between the two parts so they stay separable in one attribute
            // value.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondNameRuntime = runtime;
            IList<XPathNavigator> secondNameApp = app;
            XmlQueryItemSequence secondNameIndex = default(XmlQueryItemSequence);
            XmlQueryItemSequence secondNameIndexReuse = secondNameIndex;
            int secondNamePosition = -1;
            secondNamePosition++;
            secondNameIndex = XmlQueryItemSequence.CreateOrReuse(secondNameIndexReuse, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((secondNamePosition >= elementId.Count ? "" : elementId[secondNamePosition].Value))-1)+2), 1, runtime) ));
            XmlQueryItemSequence secondNameIndexArg = secondNameIndex;
            XmlQueryItemSequence secondNamePart = default(XmlQueryItemSequence);
            secondNamePart = XmlQueryItemSequence.CreateOrReuse(secondNamePart, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime) ));
            WriteChannelText(secondNameRuntime, secondNameApp, secondNameIndexArg, secondNamePart);
            // The attribute is closed only after both WriteChannelText calls, so neither call may start an
            // element or another attribute.
            output.WriteEndAttribute();
            XmlQueryRuntime modeRuntime = runtime;
            IList<XPathNavigator> modeApp = app;
            int modePosition = -1;
            modePosition++;
            // Each channel repeats the same index arithmetic from elementId's first item as the name, so
            // all channels and the name refer to the same position. If one is changed, the others
            // must be changed with it.
            double modeIndex = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((modePosition >= elementId.Count ? "" : elementId[modePosition].Value))-1)+2);
            // The channel kind and the communication object name are passed to WriteComObj as text
            // result-tree fragments built from fixed strings. The second argument is only the base
            // URI recorded for that fragment.
            XPathNavigator modeKind = runtime.TextRtfConstruction("HVACMode", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence modeObject = default(XmlQueryNodeSequence);
            modeObject = XmlQueryNodeSequence.CreateOrReuse(modeObject, runtime.TextRtfConstruction("HeatCool Mode_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence modeObjectArg = modeObject;
            XmlQueryItemSequence modeValue1 = default(XmlQueryItemSequence);
            // The empty strings fill WriteComObj's optional slots, so WriteComObj receives them as present but empty.
            // Keep their count and order matched to WriteComObj's parameter list.
            modeValue1 = XmlQueryItemSequence.CreateOrReuse(modeValue1, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg1 = modeValue1;
            XmlQueryItemSequence modeValue2 = default(XmlQueryItemSequence);
            modeValue2 = XmlQueryItemSequence.CreateOrReuse(modeValue2, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg2 = modeValue2;
            XmlQueryItemSequence modeValue3 = default(XmlQueryItemSequence);
            modeValue3 = XmlQueryItemSequence.CreateOrReuse(modeValue3, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg3 = modeValue3;
            XmlQueryItemSequence modeValue4 = default(XmlQueryItemSequence);
            modeValue4 = XmlQueryItemSequence.CreateOrReuse(modeValue4, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg4 = modeValue4;
            XmlQueryItemSequence modeValue5 = default(XmlQueryItemSequence);
            modeValue5 = XmlQueryItemSequence.CreateOrReuse(modeValue5, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg5 = modeValue5;
            XmlQueryItemSequence modeValue6 = default(XmlQueryItemSequence);
            modeValue6 = XmlQueryItemSequence.CreateOrReuse(modeValue6, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg6 = modeValue6;
            XmlQueryItemSequence modeValue7 = default(XmlQueryItemSequence);
            modeValue7 = XmlQueryItemSequence.CreateOrReuse(modeValue7, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg7 = modeValue7;
            XmlQueryItemSequence modeValue8 = default(XmlQueryItemSequence);
            modeValue8 = XmlQueryItemSequence.CreateOrReuse(modeValue8, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence modeArg8 = modeValue8;
            string modeText = "";
            XmlQueryItemSequence modeSize = default(XmlQueryItemSequence);
            // The mode channel is given size 1, while the setpoint and temperature channels below
            // pass 16.
            modeSize = XmlQueryItemSequence.CreateOrReuse(modeSize, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime) ));
            // Mode is written first, then setpoint, then temperature. Output order follows call
            // order.
            WriteComObj(modeRuntime, modeApp, modeIndex, modeKind, modeObjectArg, modeArg1, modeArg2, modeArg3, modeArg4, modeArg5, modeArg6, modeArg7, modeArg8, modeText, modeSize);
            XmlQueryRuntime setPointRuntime = runtime;
            IList<XPathNavigator> setPointApp = app;
            int setPointPosition = -1;
            setPointPosition++;
            double setPointIndex = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((setPointPosition >= elementId.Count ? "" : elementId[setPointPosition].Value))-1)+2);
            XPathNavigator setPointKind = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence setPointObject = default(XmlQueryNodeSequence);
            setPointObject = XmlQueryNodeSequence.CreateOrReuse(setPointObject, runtime.TextRtfConstruction("RoomTempSetpoint_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence setPointObjectArg = setPointObject;
            XmlQueryItemSequence setPointValue1 = default(XmlQueryItemSequence);
            setPointValue1 = XmlQueryItemSequence.CreateOrReuse(setPointValue1, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg1 = setPointValue1;
            // For the setpoint channel the format "float" goes in the slot after the first empty
            // value. For temperature it comes after the flag. Slot positions differ per channel,
            // so they must be checked against WriteComObj when edited.
            XmlQueryNodeSequence setPointFormat = default(XmlQueryNodeSequence);
            setPointFormat = XmlQueryNodeSequence.CreateOrReuse(setPointFormat, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence setPointFormatArg = setPointFormat;
            XmlQueryItemSequence setPointValue2 = default(XmlQueryItemSequence);
            setPointValue2 = XmlQueryItemSequence.CreateOrReuse(setPointValue2, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg2 = setPointValue2;
            XmlQueryNodeSequence setPointChildren = default(XmlQueryNodeSequence);
            setPointChildren = XmlQueryNodeSequence.CreateOrReuse(setPointChildren);
            XmlQueryNodeSequence setPointChildrenTarget = setPointChildren;
            ElementContentIterator setPointIterator = default(ElementContentIterator);
            // Collects context's child elements whose name is given by atomized-name entries 22
            // and 1, and passes them to WriteComObj. When none match, an empty sequence is passed.
            setPointIterator.Create(context, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
            while (true) {
                if (!setPointIterator.MoveNext()) {
                    break;
                }
                // AddClone copies each match into the sequence. Resetting the target to the same
                // sequence each pass keeps every match in one list.
                setPointChildrenTarget.AddClone(setPointIterator.Current);
                setPointChildrenTarget = setPointChildren;
            }
            XmlQueryNodeSequence setPointChildrenArg = setPointChildren;
            XmlQueryItemSequence setPointValue3 = default(XmlQueryItemSequence);
            setPointValue3 = XmlQueryItemSequence.CreateOrReuse(setPointValue3, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg3 = setPointValue3;
            XmlQueryItemSequence setPointValue4 = default(XmlQueryItemSequence);
            setPointValue4 = XmlQueryItemSequence.CreateOrReuse(setPointValue4, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg4 = setPointValue4;
            XmlQueryItemSequence setPointValue5 = default(XmlQueryItemSequence);
            setPointValue5 = XmlQueryItemSequence.CreateOrReuse(setPointValue5, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg5 = setPointValue5;
            XmlQueryItemSequence setPointValue6 = default(XmlQueryItemSequence);
            setPointValue6 = XmlQueryItemSequence.CreateOrReuse(setPointValue6, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence setPointArg6 = setPointValue6;
            string setPointText = "";
            XmlQueryItemSequence setPointSize = default(XmlQueryItemSequence);
            setPointSize = XmlQueryItemSequence.CreateOrReuse(setPointSize, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime) ));
            WriteComObj(setPointRuntime, setPointApp, setPointIndex, setPointKind, setPointObjectArg, setPointArg1, setPointFormatArg, setPointArg2, setPointChildrenArg, setPointArg3, setPointArg4, setPointArg5, setPointArg6, setPointText, setPointSize);
            XmlQueryRuntime temperatureRuntime = runtime;
            IList<XPathNavigator> temperatureApp = app;
            int temperaturePosition = -1;
            temperaturePosition++;
            double temperatureIndex = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((temperaturePosition >= elementId.Count ? "" : elementId[temperaturePosition].Value))-1)+2);
            XPathNavigator temperatureKind = runtime.TextRtfConstruction("Temperature", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence temperatureObject = default(XmlQueryNodeSequence);
            temperatureObject = XmlQueryNodeSequence.CreateOrReuse(temperatureObject, runtime.TextRtfConstruction("TempRoom_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence temperatureObjectArg = temperatureObject;
            XmlQueryNodeSequence temperatureFlag = default(XmlQueryNodeSequence);
            // Only the temperature channel passes a "true" flag in the slot after the object name.
            // The setpoint channel puts an empty value in that position instead.
            temperatureFlag = XmlQueryNodeSequence.CreateOrReuse(temperatureFlag, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence temperatureFlagArg = temperatureFlag;
            XmlQueryNodeSequence temperatureFormat = default(XmlQueryNodeSequence);
            temperatureFormat = XmlQueryNodeSequence.CreateOrReuse(temperatureFormat, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence temperatureFormatArg = temperatureFormat;
            XmlQueryItemSequence temperatureValue1 = default(XmlQueryItemSequence);
            temperatureValue1 = XmlQueryItemSequence.CreateOrReuse(temperatureValue1, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence temperatureArg1 = temperatureValue1;
            XmlQueryNodeSequence temperatureChildren = default(XmlQueryNodeSequence);
            temperatureChildren = XmlQueryNodeSequence.CreateOrReuse(temperatureChildren);
            XmlQueryNodeSequence temperatureChildrenTarget = temperatureChildren;
            ElementContentIterator temperatureIterator = default(ElementContentIterator);
            // Re-runs the same child-element query for the temperature channel rather than reusing
            // the setpoint sequence. Each WriteComObj call gets its own sequence.
            temperatureIterator.Create(context, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
            while (true) {
                if (!temperatureIterator.MoveNext()) {
                    break;
                }
                temperatureChildrenTarget.AddClone(temperatureIterator.Current);
                temperatureChildrenTarget = temperatureChildren;
            }
            XmlQueryNodeSequence temperatureChildrenArg = temperatureChildren;
            XmlQueryItemSequence temperatureValue2 = default(XmlQueryItemSequence);
            temperatureValue2 = XmlQueryItemSequence.CreateOrReuse(temperatureValue2, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence temperatureArg2 = temperatureValue2;
            XmlQueryItemSequence temperatureValue3 = default(XmlQueryItemSequence);
            temperatureValue3 = XmlQueryItemSequence.CreateOrReuse(temperatureValue3, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence temperatureArg3 = temperatureValue3;
            XmlQueryItemSequence temperatureValue4 = default(XmlQueryItemSequence);
            temperatureValue4 = XmlQueryItemSequence.CreateOrReuse(temperatureValue4, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence temperatureArg4 = temperatureValue4;
            XmlQueryItemSequence temperatureValue5 = default(XmlQueryItemSequence);
            temperatureValue5 = XmlQueryItemSequence.CreateOrReuse(temperatureValue5, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence temperatureArg5 = temperatureValue5;
            string temperatureText = "";
            XmlQueryItemSequence temperatureSize = default(XmlQueryItemSequence);
            temperatureSize = XmlQueryItemSequence.CreateOrReuse(temperatureSize, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime) ));
            WriteComObj(temperatureRuntime, temperatureApp, temperatureIndex, temperatureKind, temperatureObjectArg, temperatureFlagArg, temperatureFormatArg, temperatureArg1, temperatureChildrenArg, temperatureArg2, temperatureArg3, temperatureArg4, temperatureArg5, temperatureText, temperatureSize);
            // HvacSetPointMasterExtraComObjs runs after all three channels are written, with the lists passed in the order elementId,
            // roomId, zoneId rather than zoneId, roomId, elementId.
            HvacSetPointMasterExtraComObjs(runtime, context, elementId, roomId, zoneId, app);
        }
        
        /// <summary>
        /// Writes a GenericInput device. It follows the same attribute and naming pattern as HvacSetPointMaster,
        /// but takes the channel kind, size, type, unit and object name from the caller instead of
        /// fixed strings.
        /// </summary>
        private static void GenericInput(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> zoneId, IList<XPathNavigator> roomId, IList<XPathNavigator> elementId, XPathNavigator name, double size, IList<XPathItem> type, IList<XPathItem> unit, XPathNavigator comobjname) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            XmlQueryOutput idOutput = output;
            int idPosition = -1;
            idPosition++;
            // As in HvacSetPointMaster, an empty elementId writes an empty id.
            idOutput.WriteStringUnchecked(idPosition >= elementId.Count ? "" : elementId[idPosition].Value);
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericInput");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            XmlQueryRuntime firstNameRuntime = runtime;
            IList<XPathNavigator> firstNameApp = app;
            XmlQueryItemSequence firstNameIndex = default(XmlQueryItemSequence);
            XmlQueryItemSequence firstNameIndexReuse = firstNameIndex;
            int firstNamePosition = -1;
            firstNamePosition++;
            // The index is elementId's first item as a number, minus 1, plus 2. A value of "3" gives 4,
            // and a non-numeric value gives NaN.
            firstNameIndex = XmlQueryItemSequence.CreateOrReuse(firstNameIndexReuse, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((firstNamePosition >= elementId.Count ? "" : elementId[firstNamePosition].Value))-1)+2), 1, runtime) ));
            XmlQueryItemSequence firstNameIndexArg = firstNameIndex;
            XmlQueryItemSequence firstNamePart = default(XmlQueryItemSequence);
            firstNamePart = XmlQueryItemSequence.CreateOrReuse(firstNamePart, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime) ));
            WriteChannelText(firstNameRuntime, firstNameApp, firstNameIndexArg, firstNamePart);
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondNameRuntime = runtime;
            IList<XPathNavigator> secondNameApp = app;
            XmlQueryItemSequence secondNameIndex = default(XmlQueryItemSequence);
            XmlQueryItemSequence secondNameIndexReuse = secondNameIndex;
            int secondNamePosition = -1;
            secondNamePosition++;
            secondNameIndex = XmlQueryItemSequence.CreateOrReuse(secondNameIndexReuse, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((secondNamePosition >= elementId.Count ? "" : elementId[secondNamePosition].Value))-1)+2), 1, runtime) ));
            XmlQueryItemSequence secondNameIndexArg = secondNameIndex;
            XmlQueryItemSequence secondNamePart = default(XmlQueryItemSequence);
            secondNamePart = XmlQueryItemSequence.CreateOrReuse(secondNamePart, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime) ));
            WriteChannelText(secondNameRuntime, secondNameApp, secondNameIndexArg, secondNamePart);
            output.WriteEndAttribute();
            XmlQueryRuntime inputRuntime = runtime;
            IList<XPathNavigator> inputApp = app;
            int inputPosition = -1;
            inputPosition++;
            double inputIndex = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((inputPosition >= elementId.Count ? "" : elementId[inputPosition].Value))-1)+2);
            // The caller's name node is passed to WriteComObj in the kind slot, where HvacSetPointMaster passes a fixed text
            // fragment.
            XPathNavigator inputName = name;
            XmlQueryNodeSequence inputObject = default(XmlQueryNodeSequence);
            // comobjname is wrapped as a one-node sequence so it matches the node-sequence
            // parameter of WriteComObj.
            inputObject = XmlQueryNodeSequence.CreateOrReuse(inputObject, comobjname);
            XmlQueryNodeSequence inputObjectArg = inputObject;
            XmlQueryNodeSequence inputFlag = default(XmlQueryNodeSequence);
            // Fixes the flag to "true" here, in the same slot the temperature channel in HvacSetPointMaster uses.
            inputFlag = XmlQueryNodeSequence.CreateOrReuse(inputFlag, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_IndipendentInput.xsl"));
            XmlQueryNodeSequence inputFlagArg = inputFlag;
            // type and unit go straight through to WriteComObj as item lists, in the slots HvacSetPointMaster uses for the
            // format and the child elements.
            IList<XPathItem> inputType = type;
            XmlQueryItemSequence inputValue1 = default(XmlQueryItemSequence);
            inputValue1 = XmlQueryItemSequence.CreateOrReuse(inputValue1, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence inputArg1 = inputValue1;
            IList<XPathItem> inputUnit = unit;
            XmlQueryItemSequence inputValue2 = default(XmlQueryItemSequence);
            inputValue2 = XmlQueryItemSequence.CreateOrReuse(inputValue2, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence inputArg2 = inputValue2;
            XmlQueryItemSequence inputValue3 = default(XmlQueryItemSequence);
            inputValue3 = XmlQueryItemSequence.CreateOrReuse(inputValue3, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence inputArg3 = inputValue3;
            XmlQueryItemSequence inputValue4 = default(XmlQueryItemSequence);
            inputValue4 = XmlQueryItemSequence.CreateOrReuse(inputValue4, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence inputArg4 = inputValue4;
            XmlQueryItemSequence inputValue5 = default(XmlQueryItemSequence);
            inputValue5 = XmlQueryItemSequence.CreateOrReuse(inputValue5, ( XPathItem ) ( XmlILStorageConverter.StringToAtomicValue("", 2, runtime) ));
            XmlQueryItemSequence inputArg5 = inputValue5;
            string inputText = "";
            XmlQueryItemSequence inputSize = default(XmlQueryItemSequence);
            // size is converted to an atomic double unchanged. A NaN or fractional size reaches WriteComObj
            // as given.
            inputSize = XmlQueryItemSequence.CreateOrReuse(inputSize, ( XPathItem ) ( XmlILStorageConverter.DoubleToAtomicValue(size, 1, runtime) ));
            // This call passes no HvacSetPointMasterExtraComObjs step afterwards, so nothing is appended after the input
            // channel.
            WriteComObj(inputRuntime, inputApp, inputIndex, inputName, inputObjectArg, inputFlagArg, inputType, inputArg1, inputUnit, inputArg2, inputArg3, inputArg4, inputArg5, inputText, inputSize);
        }
    }
}
