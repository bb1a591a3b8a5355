/*
 * Two helpers write configuration output through the shared query runtime. The dimmer helper calls
 * WriteComObj four times, and derives each object number from the block number in the first node
 * of block. The alarm helper walks the element children of a sensors node and writes one sensors
 * element. For each child it resolves the block's associated-room name and its flat sector index,
 * then writes a sensor only when that index falls in a listed area and a listed sector. Both
 * helpers swap runtime output with StartRtfConstruction and EndRtfConstruction, so every start
 * must be closed by its own end, innermost first.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Emits the four control objects of one dimmer block, always in the order step, value,
        /// value status, on/off, each through WriteComObj. Only the first node of block is read; sector and
        /// area are not used here.
        /// </summary>
        private static void DimmerComObjs3To6(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator mode, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> block, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> sector, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> area, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            // output is reassigned through the out parameters of StartRtfConstruction and
            // EndRtfConstruction. Between a start and its end it writes into the fragment; after
            // the end it points back at the enclosing writer.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

            // Object number is (block - 1) * NUM_ELEMENT_COMOBJS + 161 + 3. The four objects use
            // offsets 3 to 6, so they take consecutive numbers within one block's range. For
            // example, if NUM_ELEMENT_COMOBJS returned 10, block 2 gives 1 * 10 + 164 = 174. An
            // empty block list converts "" to NaN, so the number becomes NaN.
            double incDecObject = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble((0 >= block.Count) ? ("") : (block[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 3;
            // The object name is passed as a text fragment, not as a plain string.
            System.Xml.XPath.XPathNavigator incDecName = runtime.TextRtfConstruction("DimIncDec", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecArg1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Arguments 1 to 3 of the step object are empty strings, unlike the status and on/off
            // objects, which pass text fragments in the first two positions.
            incDecArg1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecArg1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecArg2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            incDecArg2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecArg2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecArg3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            incDecArg3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecArg3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence incDecArg4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 4 is a fragment that holds "default" only when mode is "2". Otherwise the
            // fragment is built but stays empty, so WriteComObj always receives a node sequence
            // here.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl", out output);
            if (string.Equals(mode.Value, "2")) {
                output.WriteStringUnchecked("default");
            }
            // Closing the fragment hands the built node to the argument and restores output to the
            // outer writer.
            incDecArg4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(incDecArg4, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence incDecArg5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 5 follows the same mode test and holds "true" only for mode "2". So mode
            // "2" marks the step object, and the value object below uses mode "0" instead.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl", out output);
            if (string.Equals(mode.Value, "2")) {
                output.WriteStringUnchecked("true");
            }
            incDecArg5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(incDecArg5, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecArg6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            incDecArg6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecArg6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecArg7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            incDecArg7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecArg7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string incDecArg8 = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecBits = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width passed for the step object is 4, against 8 for both value objects and 1 for
            // on/off.
            incDecBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(4, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence incDecFormat = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The step object passes an empty string as its format; only the value object passes a
            // format fragment.
            incDecFormat = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(incDecFormat, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // Argument order must match WriteComObj's parameter order: app, number, name, eight
            // arguments, bit width, format.
            WriteComObj(runtime, app, incDecObject, incDecName, incDecArg1, incDecArg2, incDecArg3, incDecArg4, incDecArg5, incDecArg6, incDecArg7, incDecArg8, incDecBits, incDecFormat);

            // Same formula with offset 4, so this number is always one above the step object's
            // number for the same block.
            double valueObject = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble((0 >= block.Count) ? ("") : (block[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 4;
            System.Xml.XPath.XPathNavigator valueName = runtime.TextRtfConstruction("DimValue", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueArg1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueArg1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueArg1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueArg2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueArg2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueArg2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueArg3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueArg3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueArg3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueArg4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl", out output);
            // The value object gets "default" and "true" only when mode is "0". With any mode
            // other than "0" or "2", neither object receives them.
            if (string.Equals(mode.Value, "0")) {
                output.WriteStringUnchecked("default");
            }
            valueArg4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueArg4, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueArg5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl", out output);
            if (string.Equals(mode.Value, "0")) {
                output.WriteStringUnchecked("true");
            }
            valueArg5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueArg5, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueArg6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueArg6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueArg6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueArg7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueArg7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueArg7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string valueArg8 = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueBits = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // 8-bit width paired with the "normalized100" format fragment below.
            valueBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueFormat = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This format is a node sequence, while the other three objects pass an empty atomic
            // string in this position.
            valueFormat = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueFormat, runtime.TextRtfConstruction("normalized100", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl"));
            WriteComObj(runtime, app, valueObject, valueName, valueArg1, valueArg2, valueArg3, valueArg4, valueArg5, valueArg6, valueArg7, valueArg8, valueBits, valueFormat);

            // Offset 5 gives the status object. It reuses the name "DimValue", so it is told apart
            // from the value object only by its number and its arguments.
            double valueStatusObject = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble((0 >= block.Count) ? ("") : (block[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 5;
            System.Xml.XPath.XPathNavigator valueStatusName = runtime.TextRtfConstruction("DimValue", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueStatusArg1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Arguments 1 and 2 here are the fragments "true" and "DimValue", and arguments 3 to 7
            // are empty whatever mode holds. This object does not depend on mode.
            valueStatusArg1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueStatusArg1, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueStatusArg2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            valueStatusArg2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueStatusArg2, runtime.TextRtfConstruction("DimValue", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusArg3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusArg3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusArg3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusArg4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusArg4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusArg4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusArg5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusArg5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusArg5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusArg6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusArg6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusArg6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusArg7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusArg7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusArg7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string valueStatusArg8 = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusBits = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence valueStatusFormat = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            valueStatusFormat = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(valueStatusFormat, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            WriteComObj(runtime, app, valueStatusObject, valueStatusName, valueStatusArg1, valueStatusArg2, valueStatusArg3, valueStatusArg4, valueStatusArg5, valueStatusArg6, valueStatusArg7, valueStatusArg8, valueStatusBits, valueStatusFormat);

            // Offset 6 is the last of the four objects, so a block uses offsets 3 to 6 after its
            // base.
            double onOffObject = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble((0 >= block.Count) ? ("") : (block[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 6;
            System.Xml.XPath.XPathNavigator onOffName = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence onOffArg1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Like the status object, arguments 1 and 2 are fragments ("true" and the object's own
            // name), and mode plays no part.
            onOffArg1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(onOffArg1, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence onOffArg2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            onOffArg2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(onOffArg2, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffArg3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffArg3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffArg3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffArg4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffArg4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffArg4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffArg5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffArg5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffArg5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffArg6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffArg6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffArg6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffArg7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffArg7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffArg7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string onOffArg8 = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffBits = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width 1 for the on/off object.
            onOffBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence onOffFormat = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            onOffFormat = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(onOffFormat, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            WriteComObj(runtime, app, onOffObject, onOffName, onOffArg1, onOffArg2, onOffArg3, onOffArg4, onOffArg5, onOffArg6, onOffArg7, onOffArg8, onOffBits, onOffFormat);
        }
        
        /// <summary>
        /// Writes a sensors element listing the alarm sensors whose installation sector lies in a
        /// selected area and sector. Only runtime, sensors, sector, area and app are read; current,
        /// mode, enabled and extra1 to extra5 are unused. sector and area hold the 1-based numbers
        /// to match. The scratch sequences and navigator declared below are reused across loop
        /// passes.
        /// </summary>
        private static void AlarmSectorSensors(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> sector, System.Xml.XPath.XPathNavigator mode, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> area, System.Xml.XPath.XPathNavigator extra1, System.Xml.XPath.XPathNavigator extra2, System.Xml.XPath.XPathNavigator extra3, System.Xml.XPath.XPathNavigator extra4, System.Xml.XPath.XPathNavigator extra5, System.Xml.XPath.XPathNavigator sensors, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator sensorIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence blockSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.XPath.XPathNavigator navigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence indexSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence roomSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Captures the writer active on entry; the sensors element is written there, and
            // fragment starts and ends below swap output and then restore it.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The sensors wrapper is always written, even when no sensor passes the filters.
            output.WriteStartElement("", "sensors", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteNamespaceDeclarationUnchecked("k", "http://knx.org/xml/project/11");
            output.WriteNamespaceDeclarationUnchecked("s", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd/scripts");
            output.WriteNamespaceDeclarationUnchecked("msxsl", "urn:schemas-microsoft-com:xslt");
            output.WriteNamespaceDeclarationUnchecked("exslt", "http://exslt.org/common");
            // Visits only element children of sensors, in document order; text and other node
            // kinds are skipped.
            sensorIterator.Create(sensors, System.Xml.XPath.XPathNodeType.Element);
            while (sensorIterator.MoveNext()) {
                // Resets blockSequence to empty on each pass, so a sensor with no block attribute
                // never inherits the previous sensor's block.
                blockSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(blockSequence);
                // SyncToNavigator reuses the navigator where it can, so the attribute move below
                // does not disturb the iterator's own position.
                navigator = SyncToNavigator(navigator, sensorIterator.Current);
                // Looks up one attribute by the runtime's atomized names 18 and 9. If it is
                // missing, blockSequence stays empty and the block text used below is "".
                if (navigator.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9))) {
                    blockSequence.AddClone(navigator);
                }
                // This fragment collects the text that WriteBlockAssociatedRoom writes for the
                // block.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
                // WriteBlockAssociatedRoom resolves a name for the block, collected as text. The sensor is handled
                // further only if that name is exactly the associated-room parameter name for the
                // same block, for example Block_3_Associated_Room_Input_1_Bit_Sensor.
                WriteBlockAssociatedRoom(runtime, app, blockSequence);
                // Ending the fragment restores output before the comparison and before any sensor
                // element is written.
                System.Xml.XPath.XPathNavigator sensorName = runtime.EndRtfConstruction(out output);
                // Comparison is an exact string match. An empty block yields
                // "Block__Associated_Room_Input_1_Bit_Sensor", which only matches if that name is
                // produced.
                if (string.Equals(sensorName.Value, ("Block_" + ((0 >= blockSequence.Count) ? ("") : (blockSequence[0].Value)) + "_Associated_Room_Input_1_Bit_Sensor"))) {
                    // Two fragments are nested here. The inner one builds the sector parameter
                    // name, and the outer one captures what WriteParameterValue writes for that name. That written
                    // value is the flat sector index.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
                    // Inner fragment, closed first at 158; its node is the name argument.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
                    output.WriteStringUnchecked("Block_");
                    output.WriteStringUnchecked((0 >= blockSequence.Count) ? ("") : (blockSequence[0].Value));
                    output.WriteStringUnchecked("_Input_1_Bit_Sensor_Installation_Sector");
                    // The inner EndRtfConstruction runs before WriteParameterValue, so the name
                    // fragment is complete and output points at the outer fragment when the value
                    // is written.
                    WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                    // sectorIndex is text and is converted to a number in each comparison. A
                    // non-numeric value becomes NaN, no area matches, and the sensor is skipped.
                    System.Xml.XPath.XPathNavigator sectorIndex = runtime.EndRtfConstruction(out output);
                    // Area check: the zero-based flat index maps to area floor(index /
                    // MAX_ALARM_SECTORS_PER_AREA) + 1. For example, with a maximum of 8, index 11
                    // gives floor(11 / 8) + 1 = 2 and index 0 gives area 1.
                    bool inArea = false;
                    // Any listed area matches; duplicates in area do no harm because the loop
                    // stops at the first match.
                    foreach (System.Xml.XPath.XPathNavigator areaNumber in area) {
                        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(areaNumber.Value) == System.Math.Floor(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sectorIndex.Value) / System.Xml.Xsl.Runtime.XsltConvert.ToDouble(MAX_ALARM_SECTORS_PER_AREA(runtime))) + 1) {
                            inArea = true;
                            break;
                        }
                    }
                    // Sector check runs only after an area match. The sector within the area is
                    // index mod MAX + 1, so with a maximum of 8, index 11 gives 11 mod 8 + 1 = 4.
                    bool inSector = false;
                    if (inArea) {
                        // Area and sector are matched independently: a sensor passes if its area
                        // is anywhere in area and its sector is anywhere in sector, not as a
                        // matched pair.
                        foreach (System.Xml.XPath.XPathNavigator sectorNumber in sector) {
                            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sectorNumber.Value) == (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sectorIndex.Value) % System.Xml.Xsl.Runtime.XsltConvert.ToDouble(MAX_ALARM_SECTORS_PER_AREA(runtime)) + 1)) {
                                inSector = true;
                                break;
                            }
                        }
                    }
                    // Only sensors passing both checks are written; all others leave no output.
                    if (inSector) {
                        // Captures the room id as a fragment so it can be written as an attribute
                        // value and also passed on as a node.
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
                        // WriteParameterValue is applied to the associated-room parameter name, and its result
                        // becomes the room id written on the sensor.
                        WriteParameterValue(runtime, app, sensorName);
                        // Ending this fragment restores output, so the sensor element goes into
                        // the sensors element and not into the captured room id.
                        System.Xml.XPath.XPathNavigator roomId = runtime.EndRtfConstruction(out output);
                        // The attribute must be written right after the element starts, before
                        // GenericInputTemplate adds any content.
                        output.WriteStartElement("", "sensor", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                        output.WriteStartAttributeUnchecked("associated-room-id");
                        // The room id is written as text, so an empty parameter value still writes
                        // an empty attribute.
                        output.WriteStringUnchecked(roomId.Value);
                        output.WriteEndAttributeUnchecked();
                        // GenericInputTemplate receives -1 as its index together with the room and block sequences.
                        // It writes the sensor's content before the element is closed.
                        indexSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(indexSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(-1, 1, runtime));
                        // roomSequence wraps the same fragment node used for the attribute, so the
                        // template sees the same id.
                        roomSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(roomSequence, roomId);
                        GenericInputTemplate(runtime, app, indexSequence, roomSequence, blockSequence);
                        // Closes the sensor element after the template's content, which keeps each
                        // sensor's content nested inside its own element.
                        output.WriteEndElement();
                    }
                }
            }
            // Closes the sensors element opened on the entry writer; every fragment opened inside
            // the loop has been ended by this point.
            output.WriteEndElement();
        }
    }
}
