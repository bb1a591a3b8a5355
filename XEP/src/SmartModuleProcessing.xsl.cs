/*
 * Builds communication-object entries for two device functions by filling fixed argument slots and
 * passing each set to WriteComObj in the same partial class. One method does a four-item
 * thermostat status group and the other does a single blind priority item. Both take the query
 * runtime, a context node, a positions list and an apps list. Every entry gets its position from
 * the first positions entry shifted by one, and the apps list is passed through as is. Names and
 * filled text slots are text result-tree fragments in node sequences, and the remaining slots get
 * empty atomic string items.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Adds four thermostat items in a fixed order: setpoint, preset, humidity, then heat/cool
        /// mode. Each item is one call to WriteComObj, so reordering the calls reorders what WriteComObj receives.
        /// Every item reads its position from the same first entry of positions. The apps list is
        /// handed to WriteComObj unchanged each time.
        /// </summary>
        private static void HvacMasterStatusComObjs(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator autoMode, IList<XPathNavigator> positions, IList<XPathNavigator> secondList, IList<XPathNavigator> thirdList, IList<XPathNavigator> apps) {
            XmlQueryOutput output = runtime.Output;
            // The setpoint item comes first. Its runtime and apps locals are plain aliases of the
            // parameters, so WriteComObj gets the caller's own runtime and apps list, not copies.
            XmlQueryRuntime setpointRuntime = runtime;
            IList<XPathNavigator> setpointApps = apps;
            // The index starts at -1 and is raised to 0 before use, so only positions[0] is ever
            // read. The bounds test keeps an empty positions list from throwing and gives empty
            // text instead.
            int setpointIndex = -1;
            setpointIndex = (setpointIndex + 1);
            // The position is the first entry's number minus one plus two, a net shift of one. For
            // example, the text "3" becomes 3 - 1 + 2 = 4. If positions is empty, XPath number
            // conversion of the empty text gives NaN, and NaN passes through the arithmetic
            // unchanged.
            double setpointPosition = ((XsltConvert.ToDouble((((setpointIndex < positions.Count)) ? positions[setpointIndex].Value : "")) - 1) + 2);
            // The names passed to WriteComObj are built as text result-tree fragments, not plain strings, so
            // WriteComObj receives them as navigators.
            XPathNavigator setpointName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl");
            // CreateOrReuse is handed a null seed here, so it builds a fresh one-item sequence. No
            // sequence is shared between slots or between the four calls.
            XmlQueryNodeSequence setpointArg5Seq = default(XmlQueryNodeSequence);
            setpointArg5Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg5Seq, runtime.TextRtfConstruction("RoomTempSetpointValue_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence setpointArg5 = setpointArg5Seq;
            XmlQueryNodeSequence setpointArg6Seq = default(XmlQueryNodeSequence);
            // Slot six holds the text true for all four thermostat items. The blind item leaves
            // this slot as an empty atomic item.
            setpointArg6Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg6Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence setpointArg6 = setpointArg6Seq;
            XmlQueryNodeSequence setpointArg7Seq = default(XmlQueryNodeSequence);
            // Slot seven holds the text float for setpoint and humidity. The preset and mode items
            // put an empty atomic item here, so the slot may be a node sequence or an item
            // sequence depending on the entry.
            setpointArg7Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg7Seq, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence setpointArg7 = setpointArg7Seq;
            XmlQueryItemSequence setpointArg8Seq = default(XmlQueryItemSequence);
            // Each slot without a value still gets a one-item sequence with empty text. This keeps
            // every WriteComObj call at the same fifteen arguments in the same order.
            setpointArg8Seq = XmlQueryItemSequence.CreateOrReuse(setpointArg8Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence setpointArg8 = setpointArg8Seq;
            XmlQueryNodeSequence setpointArg9Seq = default(XmlQueryNodeSequence);
            // Starts as an empty sequence and is filled only by the loop below. If current has no
            // matching children, WriteComObj receives an empty sequence for this argument.
            setpointArg9Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg9Seq);
            XmlQueryNodeSequence setpointArg9Target = setpointArg9Seq;
            ElementContentIterator setpointChildren = default(ElementContentIterator);
            // Walks the element children of current whose local name and namespace match the
            // runtime's atomized names at slots 22 and 1. The iterator is a struct, so it is
            // created in place from its default value.
            setpointChildren.Create(current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
            while (true) {
                if ((setpointChildren.MoveNext() == false)) {
                    break;
                }
                // Children are cloned into the sequence in document order. Duplicates are kept, so
                // every matching child reaches WriteComObj.
                setpointArg9Target.AddClone(setpointChildren.Current);
                setpointArg9Target = setpointArg9Seq;
            }
            // Slot nine is the only one in the method filled from the input document. Every other
            // slot for setpoint is a literal text or an empty item.
            XmlQueryNodeSequence setpointArg9 = setpointArg9Seq;
            XmlQueryNodeSequence setpointArg10Seq = default(XmlQueryNodeSequence);
            // Slots ten and eleven carry a pair of texts here. The preset item uses the same two
            // slots with its own first text and a computed second one, and humidity and mode leave
            // both slots empty.
            setpointArg10Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg10Seq, runtime.TextRtfConstruction("setpoint-type", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence setpointArg10 = setpointArg10Seq;
            XmlQueryNodeSequence setpointArg11Seq = default(XmlQueryNodeSequence);
            setpointArg11Seq = XmlQueryNodeSequence.CreateOrReuse(setpointArg11Seq, runtime.TextRtfConstruction("working", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence setpointArg11 = setpointArg11Seq;
            XmlQueryItemSequence setpointArg12Seq = default(XmlQueryItemSequence);
            // Slots twelve and thirteen are empty items for every thermostat entry.
            setpointArg12Seq = XmlQueryItemSequence.CreateOrReuse(setpointArg12Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence setpointArg12 = setpointArg12Seq;
            XmlQueryItemSequence setpointArg13Seq = default(XmlQueryItemSequence);
            setpointArg13Seq = XmlQueryItemSequence.CreateOrReuse(setpointArg13Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence setpointArg13 = setpointArg13Seq;
            // Slot fourteen is a plain string rather than a sequence, and every call in this class
            // passes it empty.
            string setpointArg14 = "";
            XmlQueryItemSequence setpointArg15 = default(XmlQueryItemSequence);
            // The last argument is one double-valued atomic item. It is 16 here and for humidity,
            // 8 for preset, 1 for mode and 2 for the blind item. Changing it changes only that
            // entry's final argument.
            setpointArg15 = XmlQueryItemSequence.CreateOrReuse(setpointArg15, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
            // This first call must stay ahead of the preset, humidity and mode calls, because the
            // calls run in this order and nothing between them is reordered.
            WriteComObj(setpointRuntime, setpointApps, setpointPosition, setpointName, setpointArg5, setpointArg6, setpointArg7, setpointArg8, setpointArg9, setpointArg10, setpointArg11, setpointArg12, setpointArg13, setpointArg14, setpointArg15);
            XmlQueryRuntime presetRuntime = runtime;
            IList<XPathNavigator> presetApps = apps;
            // The index again resolves to 0, so preset gets exactly the same position as setpoint.
            // The existing per-item index does not step through positions.
            int presetIndex = -1;
            presetIndex = (presetIndex + 1);
            double presetPosition = ((XsltConvert.ToDouble((((presetIndex < positions.Count)) ? positions[presetIndex].Value : "")) - 1) + 2);
            XPathNavigator presetName = runtime.TextRtfConstruction("HVACPreset", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence presetArg5Seq = default(XmlQueryNodeSequence);
            // Slot five holds a per-item text that differs for each of the four entries, while the
            // name slot holds the item's own short name.
            presetArg5Seq = XmlQueryNodeSequence.CreateOrReuse(presetArg5Seq, runtime.TextRtfConstruction("HVAC Mode Status_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence presetArg5 = presetArg5Seq;
            XmlQueryNodeSequence presetArg6Seq = default(XmlQueryNodeSequence);
            presetArg6Seq = XmlQueryNodeSequence.CreateOrReuse(presetArg6Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence presetArg6 = presetArg6Seq;
            XmlQueryItemSequence presetArg7Seq = default(XmlQueryItemSequence);
            // Unlike setpoint, preset leaves slot seven empty and puts its name text again into
            // slot eight.
            presetArg7Seq = XmlQueryItemSequence.CreateOrReuse(presetArg7Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence presetArg7 = presetArg7Seq;
            XmlQueryNodeSequence presetArg8Seq = default(XmlQueryNodeSequence);
            presetArg8Seq = XmlQueryNodeSequence.CreateOrReuse(presetArg8Seq, runtime.TextRtfConstruction("HVACPreset", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence presetArg8 = presetArg8Seq;
            XmlQueryItemSequence presetArg9Seq = default(XmlQueryItemSequence);
            presetArg9Seq = XmlQueryItemSequence.CreateOrReuse(presetArg9Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence presetArg9 = presetArg9Seq;
            XmlQueryNodeSequence presetArg10Seq = default(XmlQueryNodeSequence);
            presetArg10Seq = XmlQueryNodeSequence.CreateOrReuse(presetArg10Seq, runtime.TextRtfConstruction("hvac-enable-auto", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence presetArg10 = presetArg10Seq;
            XmlQueryNodeSequence presetArg11Seq = default(XmlQueryNodeSequence);
            // The second text of the pair depends on the autoMode node. Its value is converted
            // with XPath number rules, so "1" or "1.0" yields true, and "2", "0", empty or
            // non-numeric text yields false. Only this slot reads autoMode.
            presetArg11Seq = XmlQueryNodeSequence.CreateOrReuse(presetArg11Seq, runtime.TextRtfConstruction(((((XsltConvert.ToDouble(autoMode.Value) == 1)) ? "true" : "false")), "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence presetArg11 = presetArg11Seq;
            XmlQueryItemSequence presetArg12Seq = default(XmlQueryItemSequence);
            // Slots twelve and thirteen stay empty, matching the setpoint layout after the pair.
            presetArg12Seq = XmlQueryItemSequence.CreateOrReuse(presetArg12Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence presetArg12 = presetArg12Seq;
            XmlQueryItemSequence presetArg13Seq = default(XmlQueryItemSequence);
            presetArg13Seq = XmlQueryItemSequence.CreateOrReuse(presetArg13Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence presetArg13 = presetArg13Seq;
            string presetArg14 = "";
            XmlQueryItemSequence presetArg15 = default(XmlQueryItemSequence);
            presetArg15 = XmlQueryItemSequence.CreateOrReuse(presetArg15, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
            // The second call uses the preset locals, so the setpoint sequences built above play
            // no part in it.
            WriteComObj(presetRuntime, presetApps, presetPosition, presetName, presetArg5, presetArg6, presetArg7, presetArg8, presetArg9, presetArg10, presetArg11, presetArg12, presetArg13, presetArg14, presetArg15);
            XmlQueryRuntime humidityRuntime = runtime;
            IList<XPathNavigator> humidityApps = apps;
            int humidityIndex = -1;
            humidityIndex = (humidityIndex + 1);
            // Humidity again reads positions[0], so all four thermostat entries share one position
            // value.
            double humidityPosition = ((XsltConvert.ToDouble((((humidityIndex < positions.Count)) ? positions[humidityIndex].Value : "")) - 1) + 2);
            XPathNavigator humidityName = runtime.TextRtfConstruction("Humidity", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence humidityArg5Seq = default(XmlQueryNodeSequence);
            humidityArg5Seq = XmlQueryNodeSequence.CreateOrReuse(humidityArg5Seq, runtime.TextRtfConstruction("Relative Humidity Value_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence humidityArg5 = humidityArg5Seq;
            XmlQueryNodeSequence humidityArg6Seq = default(XmlQueryNodeSequence);
            humidityArg6Seq = XmlQueryNodeSequence.CreateOrReuse(humidityArg6Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence humidityArg6 = humidityArg6Seq;
            XmlQueryNodeSequence humidityArg7Seq = default(XmlQueryNodeSequence);
            humidityArg7Seq = XmlQueryNodeSequence.CreateOrReuse(humidityArg7Seq, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence humidityArg7 = humidityArg7Seq;
            XmlQueryItemSequence humidityArg8Seq = default(XmlQueryItemSequence);
            humidityArg8Seq = XmlQueryItemSequence.CreateOrReuse(humidityArg8Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence humidityArg8 = humidityArg8Seq;
            XmlQueryNodeSequence humidityArg9Seq = default(XmlQueryNodeSequence);
            // Slot nine holds a literal percent-sign text here instead of the children of current,
            // so humidity does not depend on the context node at all.
            humidityArg9Seq = XmlQueryNodeSequence.CreateOrReuse(humidityArg9Seq, runtime.TextRtfConstruction("%", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence humidityArg9 = humidityArg9Seq;
            XmlQueryItemSequence humidityArg10Seq = default(XmlQueryItemSequence);
            // Slots ten through thirteen are all empty items for humidity, so it has no text pair
            // like setpoint and preset.
            humidityArg10Seq = XmlQueryItemSequence.CreateOrReuse(humidityArg10Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence humidityArg10 = humidityArg10Seq;
            XmlQueryItemSequence humidityArg11Seq = default(XmlQueryItemSequence);
            humidityArg11Seq = XmlQueryItemSequence.CreateOrReuse(humidityArg11Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence humidityArg11 = humidityArg11Seq;
            XmlQueryItemSequence humidityArg12Seq = default(XmlQueryItemSequence);
            humidityArg12Seq = XmlQueryItemSequence.CreateOrReuse(humidityArg12Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence humidityArg12 = humidityArg12Seq;
            XmlQueryItemSequence humidityArg13Seq = default(XmlQueryItemSequence);
            humidityArg13Seq = XmlQueryItemSequence.CreateOrReuse(humidityArg13Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence humidityArg13 = humidityArg13Seq;
            string humidityArg14 = "";
            XmlQueryItemSequence humidityArg15 = default(XmlQueryItemSequence);
            humidityArg15 = XmlQueryItemSequence.CreateOrReuse(humidityArg15, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
            // The third call passes the same final number as setpoint, 16, with the humidity
            // locals.
            WriteComObj(humidityRuntime, humidityApps, humidityPosition, humidityName, humidityArg5, humidityArg6, humidityArg7, humidityArg8, humidityArg9, humidityArg10, humidityArg11, humidityArg12, humidityArg13, humidityArg14, humidityArg15);
            XmlQueryRuntime modeRuntime = runtime;
            IList<XPathNavigator> modeApps = apps;
            int modeIndex = -1;
            modeIndex = (modeIndex + 1);
            // Mode is the last thermostat entry and shares the same position as the other three.
            double modePosition = ((XsltConvert.ToDouble((((modeIndex < positions.Count)) ? positions[modeIndex].Value : "")) - 1) + 2);
            XPathNavigator modeName = runtime.TextRtfConstruction("HVACMode", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence modeArg5Seq = default(XmlQueryNodeSequence);
            // Only the name, slot five and slot six carry text for mode.
            modeArg5Seq = XmlQueryNodeSequence.CreateOrReuse(modeArg5Seq, runtime.TextRtfConstruction("HeatCool Mode Status_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence modeArg5 = modeArg5Seq;
            XmlQueryNodeSequence modeArg6Seq = default(XmlQueryNodeSequence);
            modeArg6Seq = XmlQueryNodeSequence.CreateOrReuse(modeArg6Seq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence modeArg6 = modeArg6Seq;
            XmlQueryItemSequence modeArg7Seq = default(XmlQueryItemSequence);
            // Slots seven through thirteen are all empty items, so mode is the sparsest of the
            // four thermostat calls.
            modeArg7Seq = XmlQueryItemSequence.CreateOrReuse(modeArg7Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg7 = modeArg7Seq;
            XmlQueryItemSequence modeArg8Seq = default(XmlQueryItemSequence);
            modeArg8Seq = XmlQueryItemSequence.CreateOrReuse(modeArg8Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg8 = modeArg8Seq;
            XmlQueryItemSequence modeArg9Seq = default(XmlQueryItemSequence);
            modeArg9Seq = XmlQueryItemSequence.CreateOrReuse(modeArg9Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg9 = modeArg9Seq;
            XmlQueryItemSequence modeArg10Seq = default(XmlQueryItemSequence);
            modeArg10Seq = XmlQueryItemSequence.CreateOrReuse(modeArg10Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg10 = modeArg10Seq;
            XmlQueryItemSequence modeArg11Seq = default(XmlQueryItemSequence);
            modeArg11Seq = XmlQueryItemSequence.CreateOrReuse(modeArg11Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg11 = modeArg11Seq;
            XmlQueryItemSequence modeArg12Seq = default(XmlQueryItemSequence);
            modeArg12Seq = XmlQueryItemSequence.CreateOrReuse(modeArg12Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg12 = modeArg12Seq;
            XmlQueryItemSequence modeArg13Seq = default(XmlQueryItemSequence);
            modeArg13Seq = XmlQueryItemSequence.CreateOrReuse(modeArg13Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence modeArg13 = modeArg13Seq;
            string modeArg14 = "";
            XmlQueryItemSequence modeArg15 = default(XmlQueryItemSequence);
            modeArg15 = XmlQueryItemSequence.CreateOrReuse(modeArg15, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
            // The last call ends the method; the output local fetched at the top is not written to
            // here, so all output goes through WriteComObj.
            WriteComObj(modeRuntime, modeApps, modePosition, modeName, modeArg5, modeArg6, modeArg7, modeArg8, modeArg9, modeArg10, modeArg11, modeArg12, modeArg13, modeArg14, modeArg15);
        }
        
        /// <summary>
        /// Adds the single forced-position item of a blind function. It uses the same position rule
        /// and the same call shape into WriteComObj as the thermostat items in HvacMasterStatusComObjs.
        /// </summary>
        private static void VenetianBlindPriorityComObj(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathNavigator> positions, IList<XPathNavigator> secondList, IList<XPathNavigator> thirdList, IList<XPathNavigator> apps) {
            XmlQueryOutput output = runtime.Output;
            // As in the thermostat method, the runtime and apps locals are aliases of the
            // parameters and are passed unchanged.
            XmlQueryRuntime priorityRuntime = runtime;
            IList<XPathNavigator> priorityApps = apps;
            int priorityIndex = -1;
            // The index again resolves to 0, so the blind item reads the first positions entry. An
            // empty list gives empty text and then NaN.
            priorityIndex = (priorityIndex + 1);
            // The position uses the same shift of one as the thermostat items, so a first entry of
            // "5" gives 5 - 1 + 2 = 6.
            double priorityPosition = ((XsltConvert.ToDouble((((priorityIndex < positions.Count)) ? positions[priorityIndex].Value : "")) - 1) + 2);
            // The name slot holds the blind item's own short name, built as a text fragment just
            // as the thermostat names are.
            XPathNavigator priorityName = runtime.TextRtfConstruction("PriorityUpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
            XmlQueryNodeSequence priorityArg5Seq = default(XmlQueryNodeSequence);
            // Slot five is the only slot after the name that carries text. Slot six is an empty
            // item here, whereas every thermostat entry puts true in it.
            priorityArg5Seq = XmlQueryNodeSequence.CreateOrReuse(priorityArg5Seq, runtime.TextRtfConstruction("Forced_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
            XmlQueryNodeSequence priorityArg5 = priorityArg5Seq;
            XmlQueryItemSequence priorityArg6Seq = default(XmlQueryItemSequence);
            priorityArg6Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg6Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg6 = priorityArg6Seq;
            XmlQueryItemSequence priorityArg7Seq = default(XmlQueryItemSequence);
            // Slots seven through thirteen are each a fresh one-item sequence with empty text, so
            // the call keeps the full fifteen-argument shape.
            priorityArg7Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg7Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg7 = priorityArg7Seq;
            XmlQueryItemSequence priorityArg8Seq = default(XmlQueryItemSequence);
            priorityArg8Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg8Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg8 = priorityArg8Seq;
            XmlQueryItemSequence priorityArg9Seq = default(XmlQueryItemSequence);
            priorityArg9Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg9Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg9 = priorityArg9Seq;
            XmlQueryItemSequence priorityArg10Seq = default(XmlQueryItemSequence);
            priorityArg10Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg10Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg10 = priorityArg10Seq;
            XmlQueryItemSequence priorityArg11Seq = default(XmlQueryItemSequence);
            priorityArg11Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg11Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg11 = priorityArg11Seq;
            XmlQueryItemSequence priorityArg12Seq = default(XmlQueryItemSequence);
            priorityArg12Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg12Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg12 = priorityArg12Seq;
            XmlQueryItemSequence priorityArg13Seq = default(XmlQueryItemSequence);
            priorityArg13Seq = XmlQueryItemSequence.CreateOrReuse(priorityArg13Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            XmlQueryItemSequence priorityArg13 = priorityArg13Seq;
            // Slot fourteen is the same empty plain string passed by every thermostat call.
            string priorityArg14 = "";
            XmlQueryItemSequence priorityArg15 = default(XmlQueryItemSequence);
            // The final number for this entry is 2, the only value that differs from all four
            // thermostat entries.
            priorityArg15 = XmlQueryItemSequence.CreateOrReuse(priorityArg15, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime)));
            // This single call is the only work the blind method does; no context-node children
            // are read, so current does not affect the result.
            WriteComObj(priorityRuntime, priorityApps, priorityPosition, priorityName, priorityArg5, priorityArg6, priorityArg7, priorityArg8, priorityArg9, priorityArg10, priorityArg11, priorityArg12, priorityArg13, priorityArg14, priorityArg15);
        }
    }
}
