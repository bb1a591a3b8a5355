/*
 * Writes one channel's four thermostat communication objects through WriteComObj and then passes
 * control to MasterHvacComObjs4To8. All four go into the same runtime output and against the same
 * app list. Each object number is built from the first node of channelNumbers, the per-element
 * count returned by NUM_ELEMENT_COMOBJS and a base of 161, so the channel value drives every
 * number the method produces. Of the single-node inputs, only thirdNode and functionNode are read
 * here: thirdNode decides the preset object's auto value, and functionNode is handed to the two
 * float objects. The remaining inputs, including current and the second and third lists, are
 * passed on unchanged to the next method.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN {
        /// <summary>
        /// Emits the four thermostat communication objects of one channel in a fixed order:
        /// operating mode, preset, measured temperature, working setpoint. Their numbers are
        /// consecutive offsets 0 to 3 from the channel's base, so changing the order or an offset
        /// shifts which object gets which number. Ends by handing the same inputs, in reversed
        /// order, to MasterHvacComObjs4To8.
        /// </summary>
        private static void MasterHvacComObjs0To3(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator functionNode, System.Xml.XPath.XPathNavigator secondNode, System.Xml.XPath.XPathNavigator thirdNode, System.Xml.XPath.XPathNavigator fourthNode, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> channelNumbers, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondList, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> thirdList, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Each of the four blocks below starts by aliasing runtime and app. The aliases are
            // the same references, so all four WriteComObj calls append to one output and receive
            // one app list, in the order the blocks appear.
            System.Xml.Xsl.Runtime.XmlQueryRuntime modeRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> modeApp = app;
            int modeIndex = -1;
            // The index always ends up 0 here, so only the first node of channelNumbers is ever read; the
            // bounds check guards the empty case.
            modeIndex = (modeIndex + 1);
            // Object number = (channel - 1) * NUM_ELEMENT_COMOBJS + 161 + offset, with the channel
            // read from the first node of channelNumbers. Example: channel 3 with 10 objects per element gives
            // (3 - 1) * 10 + 161 + 0 = 181 for the mode object. If channelNumbers is empty the empty string
            // converts to NaN, so the number is NaN rather than an exception.
            double modeNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((modeIndex < channelNumbers.Count) ? channelNumbers[modeIndex].Value : "")) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.NUM_ELEMENT_COMOBJS(runtime))) + 161) + 0);
            // The name reaches WriteComObj as a navigator over a text node made by the runtime,
            // not as a plain string. The preset, temperature and setpoint names are built the same
            // way, each with its own label.
            System.Xml.XPath.XPathNavigator modeName = runtime.TextRtfConstruction("HVACMode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            // Each empty optional slot starts from an unassigned sequence variable and gets its
            // own one-item sequence holding an empty string. The seven built for the mode object
            // are identical in content but are separate sequences, one per slot.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Unused optional arguments of WriteComObj are passed as empty-string atomic values rather than
            // left out, because WriteComObj takes every slot positionally.
            modeSeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg1 = modeSeq1;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg2 = modeSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg3 = modeSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg4 = modeSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg5 = modeSeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg6 = modeSeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            modeSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeArg7 = modeSeq7;
            // Every call passes an empty string as the text argument. It is the only argument
            // given as a plain string rather than as a sequence, a number, a list or a navigator.
            string modeText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSizeSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The size slot carries a number that differs per object: 1 for mode, 8 for preset and
            // 16 for temperature and setpoint. Each call builds its own size sequence, so changing
            // one value affects only that object.
            modeSizeSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeSizeSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeSize = modeSizeSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence modeLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The last argument of WriteComObj is empty here; only the temperature and setpoint calls fill
            // it with a type.
            modeLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(modeLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // The argument order is runtime, app, number, name, seven optional slots, text, size
            // and a final type slot. For the mode object every optional slot is an empty string,
            // so only its number, name and size 1 set it apart from an empty call.
            Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.WriteComObj(modeRuntime, modeApp, modeNumber, modeName, modeArg1, modeArg2, modeArg3, modeArg4, modeArg5, modeArg6, modeArg7, modeText, modeSize, modeLast);
            // Preset repeats the mode pattern with its own aliases and index. Nothing computed for
            // the mode object is reused, not even its number, so the two numbers differ only by
            // the offset added at the end.
            System.Xml.Xsl.Runtime.XmlQueryRuntime presetRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> presetApp = app;
            int presetIndex = -1;
            presetIndex = (presetIndex + 1);
            // Same formula as the mode object with offset 1. Channel 3 with 10 objects per element
            // gives 182. Channel 1 gives 162 whatever NUM_ELEMENT_COMOBJS returns, as long as that
            // value converts to a finite number, because (1 - 1) times a finite count is 0.
            double presetNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((presetIndex < channelNumbers.Count) ? channelNumbers[presetIndex].Value : "")) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.NUM_ELEMENT_COMOBJS(runtime))) + 161) + 1);
            System.Xml.XPath.XPathNavigator presetName = runtime.TextRtfConstruction("HVACPreset", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            // Preset leaves the first three optional slots empty and uses the next two for a name
            // and value pair. The last two optional slots stay empty.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetArg1 = presetSeq1;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetArg2 = presetSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetArg3 = presetSeq3;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence presetParamSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The preset call fills the fourth and fifth slots of WriteComObj with a parameter name and its
            // value instead of empty strings, so these two sequences must stay in that position of
            // the call.
            presetParamSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(presetParamSeq, runtime.TextRtfConstruction("hvac-enable-auto", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence presetParam = presetParamSeq;
            // thirdNode must not be null here, since its Value is read directly with no check.
            // Unlike channelNumbers, which falls back to an empty string, there is no fallback for
            // missing input.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence presetAutoSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Only a value of exactly "1" in thirdNode yields "true". Any other text, including "true", "
            // 1" or an empty value, yields "false" because the comparison is ordinal and exact.
            presetAutoSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(presetAutoSeq, runtime.TextRtfConstruction(((string.Equals(thirdNode.Value, "1") != true) ? "false" : "true"), "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence presetAuto = presetAutoSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetArg4 = presetSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetArg5 = presetSeq5;
            string presetText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSizeSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetSizeSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetSizeSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetSize = presetSizeSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence presetLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            presetLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(presetLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // Because the auto value is computed from thirdNode before this call, the preset
            // object always carries exactly one of two texts, true or false, and never the raw
            // text of thirdNode.
            Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.WriteComObj(presetRuntime, presetApp, presetNumber, presetName, presetArg1, presetArg2, presetArg3, presetParam, presetAuto, presetArg4, presetArg5, presetText, presetSize, presetLast);
            System.Xml.Xsl.Runtime.XmlQueryRuntime temperatureRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> temperatureApp = app;
            int temperatureIndex = -1;
            temperatureIndex = (temperatureIndex + 1);
            // Offset 2, so channel 3 with 10 objects per element gives 183. Each object re-reads
            // channelNumbers and calls NUM_ELEMENT_COMOBJS again. The four numbers therefore come
            // from the same inputs only if NUM_ELEMENT_COMOBJS returns the same value on each
            // call.
            double temperatureNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((temperatureIndex < channelNumbers.Count) ? channelNumbers[temperatureIndex].Value : "")) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.NUM_ELEMENT_COMOBJS(runtime))) + 161) + 2);
            System.Xml.XPath.XPathNavigator temperatureName = runtime.TextRtfConstruction("Temperature", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence temperatureFlagSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The third slot of WriteComObj receives "true" for the temperature and setpoint objects and an
            // empty string for mode and preset, so the flag is set only on the two 16-bit objects.
            temperatureFlagSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(temperatureFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence temperatureFlag = temperatureFlagSeq;
            // Temperature fills the first optional slot after the name with the flag and the third
            // with functionNode. The second slot and the fourth through seventh stay empty.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureArg1 = temperatureSeq1;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence temperatureNodeSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The node in functionNode goes into the fifth slot for both temperature objects. The same
            // navigator is wrapped twice, so anything WriteComObj does to its position affects both calls
            // only if it is the same instance WriteComObj receives.
            temperatureNodeSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(temperatureNodeSeq, functionNode);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence temperatureNode = temperatureNodeSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureArg2 = temperatureSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureArg3 = temperatureSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureArg4 = temperatureSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureArg5 = temperatureSeq5;
            string temperatureText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSizeSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            temperatureSizeSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(temperatureSizeSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence temperatureSize = temperatureSizeSeq;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence temperatureType = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The type "float" travels in the final slot of WriteComObj, which the mode and preset calls
            // leave empty.
            temperatureType = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(temperatureType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // The temperature and setpoint calls differ only in number, name and the name and
            // value pair that setpoint adds in optional slots four and five; temperature leaves
            // those two slots empty. Flag, node, size 16 and the float type are the same in both.
            Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.WriteComObj(temperatureRuntime, temperatureApp, temperatureNumber, temperatureName, temperatureFlag, temperatureArg1, temperatureNode, temperatureArg2, temperatureArg3, temperatureArg4, temperatureArg5, temperatureText, temperatureSize, temperatureType);
            System.Xml.Xsl.Runtime.XmlQueryRuntime setPointRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> setPointApp = app;
            int setPointIndex = -1;
            setPointIndex = (setPointIndex + 1);
            // Offset 3, the last one used in this method, so channel 3 with 10 objects per element
            // gives 184. Each channel spans NUM_ELEMENT_COMOBJS numbers and this method alone uses
            // offsets 0 to 3. That count must therefore be at least 4, or one channel's objects
            // share numbers with the next channel's. With a count of 3, channel 1's setpoint and
            // channel 2's mode both get 164.
            double setPointNumber = ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((setPointIndex < channelNumbers.Count) ? channelNumbers[setPointIndex].Value : "")) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.NUM_ELEMENT_COMOBJS(runtime))) + 161) + 3);
            System.Xml.XPath.XPathNavigator setPointName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            // Same true flag as the temperature object, in the same first optional slot after the
            // name.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointFlagSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            setPointFlagSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(setPointFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointFlag = setPointFlagSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            setPointSeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointSeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointArg1 = setPointSeq1;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointNodeSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // functionNode again fills the third optional slot, the same node the temperature
            // object received. Both float objects therefore point at one source node.
            setPointNodeSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(setPointNodeSeq, functionNode);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointNode = setPointNodeSeq;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointParamSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // setpoint-type sits in the same optional slot as hvac-enable-auto in the preset call,
            // with its value in the slot after it. The setpoint thus follows the preset's name and
            // value layout.
            setPointParamSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(setPointParamSeq, runtime.TextRtfConstruction("setpoint-type", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointParam = setPointParamSeq;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointValueSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Unlike the preset value, which depends on thirdNode, the setpoint value is fixed
            // text. Every channel's setpoint object gets working regardless of input.
            setPointValueSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(setPointValueSeq, runtime.TextRtfConstruction("working", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointValue = setPointValueSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            setPointSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointArg2 = setPointSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            setPointSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointArg3 = setPointSeq3;
            string setPointText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSizeSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            setPointSizeSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointSizeSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSize = setPointSizeSeq;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence setPointType = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            setPointType = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(setPointType, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // Setpoint is written last. Each block fixes its own offset, so object numbers do not
            // depend on call order. Moving this block before temperature would still give offset
            // 3, but the output would no longer list the objects in ascending number order.
            Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.WriteComObj(setPointRuntime, setPointApp, setPointNumber, setPointName, setPointFlag, setPointArg1, setPointNode, setPointParam, setPointValue, setPointArg2, setPointArg3, setPointText, setPointSize, setPointType);
            // Runs only after all four objects have been written to the shared output, so whatever
            // MasterHvacComObjs4To8 emits follows them in document order.
            Zenbeto.KNXApp.Configuration.Transform.PRIVALIN.MasterHvacComObjs4To8(runtime, app, thirdList, secondList, channelNumbers, fourthNode, thirdNode, secondNode, functionNode, current);
        }
    }
}
