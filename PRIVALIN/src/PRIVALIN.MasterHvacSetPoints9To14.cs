/*
 * Writes six setpoint objects for one instance, then hands control on to the next method in a
 * chain. Each of MasterHvacSetPoints9To11 and MasterHvacSetPoints12To14 builds an object number
 * from the instance value, the per-element object count and a fixed offset. It then passes each
 * object to WriteComObj with the same runtime and appList, so the six objects reach that output in
 * offset order, 9 to 14. The two methods differ only in preset, mode and parameter order. The
 * navigators and lists pass through both methods to MasterHvacSetPoints15To17, which is called
 * only at the end of MasterHvacSetPoints12To14.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Passed as the second argument of every TextRtfConstruction call in both methods, so
        /// every label, key, preset, mode and type fragment built here uses this same base URI;
        /// changing it changes all of them at once.
        /// </summary>
        private const string ThermoHvacLibraryUri = @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl";
        
        /// <summary>
        /// Builds the first three setpoint objects for the first instance. All three are Heat mode,
        /// with presets Eco, Precom and Comf, at offsets 9 to 11. Then it chains into MasterHvacSetPoints12To14.
        /// </summary>
        private static void MasterHvacSetPoints9To11(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator nav2, XPathNavigator nav3, XPathNavigator nav4, XPathNavigator nav5, IList<XPathNavigator> instances, IList<XPathNavigator> list2, IList<XPathNavigator> list3, IList<XPathNavigator> appList) {
            // The object number is (instance - 1) * NUM_ELEMENT_COMOBJS + 161 + offset, where
            // instance is the string value of the first node in instances. For example, an
            // instance value of "3" and an object count of 40 give (3 - 1) * 40 + 161 + 9 = 250.
            // If instances is empty, the empty string converts to NaN under XPath number rules, so
            // the whole sum is NaN; a non-numeric value gives NaN the same way.
            double objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 9;
            // Each object is passed to WriteComObj with the same shape: the "SetPoint" label, two empty
            // string items, the current context node, and the hvac-preset and hvac-mode key/value
            // pairs. It also gets the size 16 and type "float", which make it a 16-bit float
            // object. Only the offset, preset and mode differ between the calls.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Eco", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Heat", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // The whole expression is evaluated again rather than adding one to the previous
            // number, so instances[0].Value and NUM_ELEMENT_COMOBJS(runtime) are read anew for
            // each object; only the final offset changes, giving 251 with the values traced above.
            objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 10;
            // Same argument layout as the Eco call above, with Precom in place of Eco; it shares
            // appList with that call and is passed to WriteComObj after the object at offset 9.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Precom", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Heat", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // Offset 11 ends this method's run; offset 12 is computed at the start of
            // MasterHvacSetPoints12To14 with the same formula, so no number is skipped or repeated
            // at the hand-over.
            objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 11;
            // Comf with Heat is the last of the three Heat objects; no Off preset is written for
            // Heat here, while MasterHvacSetPoints12To14 does write one for Cool.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Comf", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Heat", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // The navigators and lists go to MasterHvacSetPoints12To14 in reverse order, to match MasterHvacSetPoints12To14's parameter list.
            // Reordering either side without the other would silently swap same-typed arguments.
            MasterHvacSetPoints12To14(runtime, appList, list3, list2, instances, nav5, nav4, nav3, nav2, context);
        }
        
        /// <summary>
        /// Second half of the setpoint chain. It builds three Cool-mode setpoint objects with
        /// presets Off, Eco and Precom, then continues into MasterHvacSetPoints15To17.
        /// </summary>
        private static void MasterHvacSetPoints12To14(XmlQueryRuntime runtime, IList<XPathNavigator> appList, IList<XPathNavigator> list3, IList<XPathNavigator> list2, IList<XPathNavigator> instances, XPathNavigator nav5, XPathNavigator nav4, XPathNavigator nav3, XPathNavigator nav2, XPathNavigator context) {
            // The offsets continue from the ones in MasterHvacSetPoints9To11: 9, 10 and 11 there, then 12, 13 and 14
            // here. Keep the six values consecutive and distinct so that no two setpoints share an
            // object number.
            double objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 12;
            // Switches to Cool mode and starts with the Off preset; with instance "3" and 40
            // objects per element this number is (3 - 1) * 40 + 161 + 12 = 253.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Off", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Cool", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // Offset 13 pairs Eco with Cool, so Eco occurs twice in the chain, at offsets 9 and
            // 13, and the two objects differ only in mode text and object number.
            objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 13;
            // The preset and mode values travel as two separate key/value pairs, "hvac-preset"
            // then "hvac-mode"; swapping the Eco and Cool fragments would put the mode under the
            // preset key.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Eco", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Cool", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // Offset 14 is the highest written by these two methods; if instances is empty, this
            // number and every other one here is NaN, as traced for offset 9.
            objectNumber = ((XsltConvert.ToDouble((instances.Count > 0) ? instances[0].Value : "") - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 14;
            // Precom with Cool mirrors the Precom with Heat object at offset 10. This call comes
            // before the hand-off below, so all six objects are passed to WriteComObj before
            // MasterHvacSetPoints15To17 starts.
            WriteComObj(runtime, appList, objectNumber,
                runtime.TextRtfConstruction("SetPoint", ThermoHvacLibraryUri),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, context),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-preset", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Precom", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("hvac-mode", ThermoHvacLibraryUri)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Cool", ThermoHvacLibraryUri)),
                "",
                XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)),
                XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("float", ThermoHvacLibraryUri)));
            
            // This goes back to the same argument order that MasterHvacSetPoints9To11 uses, because MasterHvacSetPoints15To17 is called like MasterHvacSetPoints9To11
            // and not like MasterHvacSetPoints12To14.
            MasterHvacSetPoints15To17(runtime, context, nav2, nav3, nav4, nav5, instances, list2, list3, appList);
        }
    }
}
