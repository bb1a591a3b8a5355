/*
 * Writes the four 16-bit float communication objects of one thermostat set-point channel through
 * WriteComObj, then continues with MasterSetpointComObjs5To7. Each object is built the same way:
 * its number comes from the first entry of numberList, NUM_ELEMENT_COMOBJS and a fixed offset; its
 * name and some options become text nodes; every argument is wrapped in a one-item sequence; and
 * one WriteComObj call is made. The blocks share only the runtime, the app list and the input
 * nodes. WriteComObj is called in object-number order, offset 1 to 4. firstList, secondList,
 * thirdNode and fourthNode are passed through unchanged to the final call.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml.Xsl;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Emits the channel's four set-point communication objects in a fixed order, then hands
        /// the same inputs to MasterSetpointComObjs5To7 with the list and node arguments reversed. The object numbers are
        /// consecutive offsets 1 to 4 from one channel base, so reordering or removing a block
        /// shifts which name lands on which number.
        /// </summary>
        private static void MasterSetpointComObjs1To4(XmlQueryRuntime runtime, XPathNavigator firstNode, XPathNavigator secondNode, XPathNavigator thirdNode, XPathNavigator fourthNode, IList<XPathNavigator> numberList, IList<XPathNavigator> secondList, IList<XPathNavigator> firstList, IList<XPathNavigator> app) {
            XmlQueryOutput output = runtime.Output;
            // Each block takes its own aliases of runtime and app, but they refer to the same
            // objects, so all four WriteComObj calls receive the same runtime and the same app
            // list.
            XmlQueryRuntime setPointRuntime = runtime;
            IList<XPathNavigator> setPointApp = app;
            // The index starts at -1 and is raised to 0 before use. This block, like the three
            // that follow, therefore reads only the first entry of numberList, and any later
            // entries have no effect here.
            int setPointIndex = -1;
            setPointIndex = (setPointIndex + 1);
            double setPointNumber = ((XsltConvert.ToDouble(setPointIndex >= numberList.Count ? "" : numberList[setPointIndex].Value) - 1) 
                        * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 1;
            // TextRtfConstruction wraps the text in a result-tree-fragment node, so the name
            // reaches WriteComObj as a navigator node, not as a C# string.
            XPathNavigator setPointName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
            // Unused optional parameters of WriteComObj are passed as a single empty string rather than an
            // empty sequence, so WriteComObj receives a present but empty value for each of them.
            XmlQueryItemSequence setPointArg5Seq = default(XmlQueryItemSequence);
            // The variable was just set to default, so CreateOrReuse has no sequence to reuse and
            // creates a new one holding the single value. Every sequence argument below is built
            // the same way, each from its own fresh variable.
            setPointArg5Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg5Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg5 = setPointArg5Seq;
            XmlQueryItemSequence setPointArg6Seq = default(XmlQueryItemSequence);
            setPointArg6Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg6Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg6 = setPointArg6Seq;
            XmlQueryNodeSequence setPointArg7Seq = default(XmlQueryNodeSequence);
            // Only the seventh argument carries data from the caller. This first object gets
            // firstNode, while the temperature, programmed and working objects all get secondNode.
            setPointArg7Seq = XmlQueryNodeSequence.CreateOrReuse(setPointArg7Seq, firstNode);
            XmlQueryNodeSequence setPointArg7 = setPointArg7Seq;
            XmlQueryItemSequence setPointArg8Seq = default(XmlQueryItemSequence);
            setPointArg8Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg8Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg8 = setPointArg8Seq;
            XmlQueryItemSequence setPointArg9Seq = default(XmlQueryItemSequence);
            setPointArg9Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg9Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg9 = setPointArg9Seq;
            XmlQueryItemSequence setPointArg10Seq = default(XmlQueryItemSequence);
            setPointArg10Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg10Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg10 = setPointArg10Seq;
            XmlQueryItemSequence setPointArg11Seq = default(XmlQueryItemSequence);
            setPointArg11Seq = XmlQueryItemSequence.CreateOrReuse(setPointArg11Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence setPointArg11 = setPointArg11Seq;
            // The twelfth argument is a plain C# string rather than a sequence, and it is empty
            // for all four objects.
            string setPointArg12 = "";
            XmlQueryItemSequence setPointSizeSeq = default(XmlQueryItemSequence);
            // Every object of this group is declared 16 bits wide with type "float"; size and type
            // are passed separately to WriteComObj and must agree with each other.
            setPointSizeSeq = XmlQueryItemSequence.CreateOrReuse(setPointSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(
                        16, 1, runtime));
            XmlQueryItemSequence setPointSize = setPointSizeSeq;
            XmlQueryNodeSequence setPointType = default(XmlQueryNodeSequence);
            setPointType = XmlQueryNodeSequence.CreateOrReuse(setPointType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            // First of the four calls, at offset 1. Here the fifth, sixth, eighth, ninth, tenth
            // and eleventh arguments are all empty, and only the name, seventh argument, size and
            // type carry values.
            WriteComObj(setPointRuntime, setPointApp, setPointNumber, setPointName, setPointArg5, setPointArg6, setPointArg7, setPointArg8, setPointArg9, setPointArg10, setPointArg11, setPointArg12, setPointSize, setPointType);
            XmlQueryRuntime temperatureRuntime = runtime;
            IList<XPathNavigator> temperatureApp = app;
            int temperatureIndex = -1;
            temperatureIndex = (temperatureIndex + 1);
            // Same formula as the first object with offset 2. With the example values (channel
            // "2", NUM_ELEMENT_COMOBJS 10) it yields 173, and an empty numberList again yields
            // NaN.
            double temperatureNumber = ((XsltConvert.ToDouble(temperatureIndex >= numberList.Count ? "" : numberList[temperatureIndex].Value) - 1) 
                        * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 2;
            // This is the only object of the four whose name is not "SetPoint"; its number depends
            // on offset 2 alone, not on the name.
            XPathNavigator temperatureName = runtime.TextRtfConstruction("Temperature", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence temperatureArg5Seq = default(XmlQueryNodeSequence);
            // Unlike the first object, this one passes the text node "true" as the fifth argument,
            // and so do the programmed and working objects after it, so the fifth argument is
            // empty only for the first object.
            temperatureArg5Seq = XmlQueryNodeSequence.CreateOrReuse(temperatureArg5Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence temperatureArg5 = temperatureArg5Seq;
            XmlQueryItemSequence temperatureArg6Seq = default(XmlQueryItemSequence);
            temperatureArg6Seq = XmlQueryItemSequence.CreateOrReuse(temperatureArg6Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence temperatureArg6 = temperatureArg6Seq;
            XmlQueryNodeSequence temperatureArg7Seq = default(XmlQueryNodeSequence);
            // secondNode again, as for the next two objects; firstNode is read only by the first
            // object above.
            temperatureArg7Seq = XmlQueryNodeSequence.CreateOrReuse(temperatureArg7Seq, secondNode);
            XmlQueryNodeSequence temperatureArg7 = temperatureArg7Seq;
            XmlQueryItemSequence temperatureArg8Seq = default(XmlQueryItemSequence);
            temperatureArg8Seq = XmlQueryItemSequence.CreateOrReuse(temperatureArg8Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence temperatureArg8 = temperatureArg8Seq;
            XmlQueryItemSequence temperatureArg9Seq = default(XmlQueryItemSequence);
            temperatureArg9Seq = XmlQueryItemSequence.CreateOrReuse(temperatureArg9Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence temperatureArg9 = temperatureArg9Seq;
            XmlQueryItemSequence temperatureArg10Seq = default(XmlQueryItemSequence);
            temperatureArg10Seq = XmlQueryItemSequence.CreateOrReuse(temperatureArg10Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence temperatureArg10 = temperatureArg10Seq;
            XmlQueryItemSequence temperatureArg11Seq = default(XmlQueryItemSequence);
            temperatureArg11Seq = XmlQueryItemSequence.CreateOrReuse(temperatureArg11Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence temperatureArg11 = temperatureArg11Seq;
            string temperatureArg12 = "";
            XmlQueryItemSequence temperatureSizeSeq = default(XmlQueryItemSequence);
            temperatureSizeSeq = XmlQueryItemSequence.CreateOrReuse(temperatureSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(
                        16, 1, runtime));
            XmlQueryItemSequence temperatureSize = temperatureSizeSeq;
            XmlQueryNodeSequence temperatureType = default(XmlQueryNodeSequence);
            temperatureType = XmlQueryNodeSequence.CreateOrReuse(temperatureType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            // Second call, at offset 2. Besides name, size and type, only the fifth and seventh
            // arguments are filled here.
            WriteComObj(temperatureRuntime, temperatureApp, temperatureNumber, temperatureName, temperatureArg5, temperatureArg6, temperatureArg7, temperatureArg8, temperatureArg9, temperatureArg10, temperatureArg11, temperatureArg12, temperatureSize, temperatureType);
            XmlQueryRuntime programmedRuntime = runtime;
            IList<XPathNavigator> programmedApp = app;
            int programmedIndex = -1;
            programmedIndex = (programmedIndex + 1);
            // Offset 3 from the channel base. The third and fourth objects share the name
            // "SetPoint" with the first and differ in number and in the "programmed"/"working"
            // value passed to WriteComObj.
            double programmedNumber = ((XsltConvert.ToDouble(programmedIndex >= numberList.Count ? "" : numberList[programmedIndex].Value) - 1) 
                        * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 3;
            // The name node is built anew for this block rather than reused from the first block,
            // even though the text is the same.
            XPathNavigator programmedName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence programmedArg5Seq = default(XmlQueryNodeSequence);
            programmedArg5Seq = XmlQueryNodeSequence.CreateOrReuse(programmedArg5Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence programmedArg5 = programmedArg5Seq;
            XmlQueryNodeSequence programmedArg6Seq = default(XmlQueryNodeSequence);
            // The sixth argument is filled only for this object, with the text "SetPoint". The
            // working object, which otherwise matches this one apart from its number and ninth
            // argument, passes an empty string in this position.
            programmedArg6Seq = XmlQueryNodeSequence.CreateOrReuse(programmedArg6Seq, runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence programmedArg6 = programmedArg6Seq;
            XmlQueryNodeSequence programmedArg7Seq = default(XmlQueryNodeSequence);
            programmedArg7Seq = XmlQueryNodeSequence.CreateOrReuse(programmedArg7Seq, secondNode);
            XmlQueryNodeSequence programmedArg7 = programmedArg7Seq;
            XmlQueryNodeSequence programmedArg8Seq = default(XmlQueryNodeSequence);
            // The eighth argument, "setpoint-type", appears only in the third and fourth objects;
            // the first two pass an empty string there. It is paired with the ninth argument built
            // next.
            programmedArg8Seq = XmlQueryNodeSequence.CreateOrReuse(programmedArg8Seq, runtime.TextRtfConstruction("setpoint-type", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence programmedArg8 = programmedArg8Seq;
            XmlQueryNodeSequence programmedArg9Seq = default(XmlQueryNodeSequence);
            programmedArg9Seq = XmlQueryNodeSequence.CreateOrReuse(programmedArg9Seq, runtime.TextRtfConstruction("programmed", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence programmedArg9 = programmedArg9Seq;
            XmlQueryItemSequence programmedArg10Seq = default(XmlQueryItemSequence);
            programmedArg10Seq = XmlQueryItemSequence.CreateOrReuse(programmedArg10Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence programmedArg10 = programmedArg10Seq;
            XmlQueryItemSequence programmedArg11Seq = default(XmlQueryItemSequence);
            programmedArg11Seq = XmlQueryItemSequence.CreateOrReuse(programmedArg11Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence programmedArg11 = programmedArg11Seq;
            string programmedArg12 = "";
            XmlQueryItemSequence programmedSizeSeq = default(XmlQueryItemSequence);
            programmedSizeSeq = XmlQueryItemSequence.CreateOrReuse(programmedSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(
                        16, 1, runtime));
            XmlQueryItemSequence programmedSize = programmedSizeSeq;
            XmlQueryNodeSequence programmedType = default(XmlQueryNodeSequence);
            programmedType = XmlQueryNodeSequence.CreateOrReuse(programmedType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            // Third call, at offset 3. With the example values (channel "2", NUM_ELEMENT_COMOBJS
            // 10) its number is 174.
            WriteComObj(programmedRuntime, programmedApp, programmedNumber, programmedName, programmedArg5, programmedArg6, programmedArg7, programmedArg8, programmedArg9, programmedArg10, programmedArg11, programmedArg12, programmedSize, programmedType);
            XmlQueryRuntime workingRuntime = runtime;
            IList<XPathNavigator> workingApp = app;
            int workingIndex = -1;
            workingIndex = (workingIndex + 1);
            // Offset 4 completes the run: with channel "2" and NUM_ELEMENT_COMOBJS 10, the four
            // objects get 172, 173, 174 and 175 in turn. As in the other blocks,
            // NUM_ELEMENT_COMOBJS is evaluated again here, once per object.
            double workingNumber = ((XsltConvert.ToDouble(workingIndex >= numberList.Count ? "" : numberList[workingIndex].Value) - 1) 
                        * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 4;
            XPathNavigator workingName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
            XmlQueryNodeSequence workingArg5Seq = default(XmlQueryNodeSequence);
            workingArg5Seq = XmlQueryNodeSequence.CreateOrReuse(workingArg5Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence workingArg5 = workingArg5Seq;
            // The sixth argument stays empty here. This, together with the number and the ninth
            // argument, is what separates the working object from the programmed one.
            XmlQueryItemSequence workingArg6Seq = default(XmlQueryItemSequence);
            workingArg6Seq = XmlQueryItemSequence.CreateOrReuse(workingArg6Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence workingArg6 = workingArg6Seq;
            XmlQueryNodeSequence workingArg7Seq = default(XmlQueryNodeSequence);
            workingArg7Seq = XmlQueryNodeSequence.CreateOrReuse(workingArg7Seq, secondNode);
            XmlQueryNodeSequence workingArg7 = workingArg7Seq;
            XmlQueryNodeSequence workingArg8Seq = default(XmlQueryNodeSequence);
            workingArg8Seq = XmlQueryNodeSequence.CreateOrReuse(workingArg8Seq, runtime.TextRtfConstruction("setpoint-type", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence workingArg8 = workingArg8Seq;
            XmlQueryNodeSequence workingArg9Seq = default(XmlQueryNodeSequence);
            // The ninth argument is the only text that differs in kind between the third and
            // fourth objects: "working" here, "programmed" above.
            workingArg9Seq = XmlQueryNodeSequence.CreateOrReuse(workingArg9Seq, runtime.TextRtfConstruction("working", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            XmlQueryNodeSequence workingArg9 = workingArg9Seq;
            XmlQueryItemSequence workingArg10Seq = default(XmlQueryItemSequence);
            workingArg10Seq = XmlQueryItemSequence.CreateOrReuse(workingArg10Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence workingArg10 = workingArg10Seq;
            XmlQueryItemSequence workingArg11Seq = default(XmlQueryItemSequence);
            workingArg11Seq = XmlQueryItemSequence.CreateOrReuse(workingArg11Seq, XmlILStorageConverter.StringToAtomicValue(
                        "", 2, runtime));
            XmlQueryItemSequence workingArg11 = workingArg11Seq;
            string workingArg12 = "";
            XmlQueryItemSequence workingSizeSeq = default(XmlQueryItemSequence);
            workingSizeSeq = XmlQueryItemSequence.CreateOrReuse(workingSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(
                        16, 1, runtime));
            XmlQueryItemSequence workingSize = workingSizeSeq;
            XmlQueryNodeSequence workingType = default(XmlQueryNodeSequence);
            workingType = XmlQueryNodeSequence.CreateOrReuse(workingType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
            // Fourth and last WriteComObj call, at offset 4. MasterSetpointComObjs5To7 is called
            // only after this call returns, so its objects come after all four of these.
            WriteComObj(workingRuntime, workingApp, workingNumber, workingName, workingArg5, workingArg6, workingArg7, workingArg8, workingArg9, workingArg10, workingArg11, workingArg12, workingSize, workingType);
            // Called once after all four objects are emitted, so its output follows them; the
            // argument order differs from this method's own parameters and must match MasterSetpointComObjs5To7's
            // signature.
            MasterSetpointComObjs5To7(runtime, app, firstList, secondList, numberList, fourthNode, thirdNode, secondNode, firstNode);
        }
    }
}
