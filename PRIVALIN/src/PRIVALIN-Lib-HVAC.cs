#pragma warning disable 1591

namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class PRIVALIN {
        
        
        /// <summary>
        /// Emits three cooling setpoint objects for one thermostat channel by calling WriteComObj once per
        /// preset. Only the first channel number, functionNode, application and runtime are used.
        /// The other node and list parameters are not read. Output goes to runtime's current writer
        /// in the order economy, pre-comfort, comfort.
        /// </summary>
        private static void MasterHvacSetPoints21To23(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator functionNode, global::System.Xml.XPath.XPathNavigator secondNode, global::System.Xml.XPath.XPathNavigator thirdNode, global::System.Xml.XPath.XPathNavigator fourthNode, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> channelNumbers, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> secondList, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> thirdList, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> application) {
            // The writer is fetched but not used directly. All output is written inside WriteComObj.
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Each block copies runtime and application into its own locals. These are the same
            // references, so every WriteComObj call gets the caller's runtime and application
            // list.
            global::System.Xml.Xsl.Runtime.XmlQueryRuntime ecoRuntime = runtime;
            global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> ecoApplication = application;
            // The index starts at -1 and is then stepped to 0, so every block reads only
            // channelNumbers[0]. Any further entries in the list have no effect on the numbers.
            int ecoIndex = -1;
            ecoIndex = ((int)(ecoIndex + 1));
            double ecoBase = (((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((ecoIndex >= channelNumbers.Count) ? "" : channelNumbers[ecoIndex].Value)) - 1) 
                        * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161);
            // The economy object sits 21 past the base: base 161 gives 182, and base 241 gives
            // 262. The three presets use offsets 21, 22 and 23, so their numbers are always three
            // consecutive values from the same base.
            double ecoNumber = (ecoBase + 21);
            // TextRtfConstruction wraps the literal text as a navigator node. All three objects
            // pass the same name text, so only the preset argument tells their records apart.
            global::System.Xml.XPath.XPathNavigator ecoName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoFlagSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // The flag is the text "true" carried as a one-node sequence rather than a boolean.
            // How it is read is left to WriteComObj.
            ecoFlagSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoFlag = ecoFlagSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence ecoDefaultSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            // The default is an empty string atom. WriteComObj therefore receives a one-item sequence rather
            // than an empty sequence.
            ecoDefaultSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ecoDefaultSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence ecoDefault = ecoDefaultSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoNodeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // functionNode is wrapped as a one-node sequence so that WriteComObj can take it in the same
            // form as its other node-sequence arguments.
            ecoNodeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoNodeSeq, functionNode);
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoNode = ecoNodeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoPresetTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // The preset-type and mode-type texts are identical in all three blocks. Among the
            // descriptive arguments only the preset text changes (Eco, Precom, Comf), and the mode
            // text stays Cool each time.
            ecoPresetTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoPresetTypeSeq, runtime.TextRtfConstruction("hvac-preset", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoPresetType = ecoPresetTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoPresetSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            ecoPresetSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoPresetSeq, runtime.TextRtfConstruction("Eco", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoPreset = ecoPresetSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoModeTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            ecoModeTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoModeTypeSeq, runtime.TextRtfConstruction("hvac-mode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoModeType = ecoModeTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoModeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            ecoModeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoModeSeq, runtime.TextRtfConstruction("Cool", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoMode = ecoModeSeq;
            // Unlike most arguments, the text argument is a plain string, not a sequence. It is
            // empty for all three objects.
            string ecoText = "";
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence ecoSizeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            // The size is the number 16, wrapped as a one-item atomic sequence. Every block passes
            // the same value.
            ecoSizeSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ecoSizeSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence ecoSize = ecoSizeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoFormatSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // Every block also passes the format text "float", so all three objects share the same
            // size and format and differ only in number and preset.
            ecoFormatSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ecoFormatSeq, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence ecoFormat = ecoFormatSeq;
            // The argument order must match WriteComObj's signature exactly. Most arguments are sequences of
            // the same type, so swapping two would still compile.
            WriteComObj(ecoRuntime, ecoApplication, ecoNumber, ecoName, ecoFlag, ecoDefault, ecoNode, ecoPresetType, ecoPreset, ecoModeType, ecoMode, ecoText, ecoSize, ecoFormat);
            // The pre-comfort block repeats the economy steps with fresh locals and changes only
            // the offset and the preset text. A change to the base formula or to a shared argument
            // has to be made in all three blocks. Otherwise the three records stop matching and
            // their numbers no longer sit next to each other.
            global::System.Xml.Xsl.Runtime.XmlQueryRuntime precomRuntime = runtime;
            global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> precomApplication = application;
            int precomIndex = -1;
            precomIndex = ((int)(precomIndex + 1));
            // The base is computed exactly as in the economy block. NUM_ELEMENT_COMOBJS is called
            // again here instead of reusing the earlier result, so the three numbers are adjacent
            // only if it returns the same value each time.
            double precomBase = (((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((precomIndex >= channelNumbers.Count) ? "" : channelNumbers[precomIndex].Value)) - 1) 
                        * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161);
            // The offset is one above economy: base 161 gives 183, and base 241 gives 263.
            double precomNumber = (precomBase + 22);
            global::System.Xml.XPath.XPathNavigator precomName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomFlagSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomFlagSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomFlag = precomFlagSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence precomDefaultSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            precomDefaultSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(precomDefaultSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence precomDefault = precomDefaultSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomNodeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomNodeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomNodeSeq, functionNode);
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomNode = precomNodeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomPresetTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomPresetTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomPresetTypeSeq, runtime.TextRtfConstruction("hvac-preset", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomPresetType = precomPresetTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomPresetSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // This preset text is the only descriptive argument that differs from the economy
            // block.
            precomPresetSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomPresetSeq, runtime.TextRtfConstruction("Precom", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomPreset = precomPresetSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomModeTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomModeTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomModeTypeSeq, runtime.TextRtfConstruction("hvac-mode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomModeType = precomModeTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomModeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomModeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomModeSeq, runtime.TextRtfConstruction("Cool", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomMode = precomModeSeq;
            string precomText = "";
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence precomSizeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            precomSizeSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(precomSizeSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence precomSize = precomSizeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomFormatSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            precomFormatSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(precomFormatSeq, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence precomFormat = precomFormatSeq;
            // The second call, so the pre-comfort record is written after the economy record on
            // the runtime's current writer.
            WriteComObj(precomRuntime, precomApplication, precomNumber, precomName, precomFlag, precomDefault, precomNode, precomPresetType, precomPreset, precomModeType, precomMode, precomText, precomSize, precomFormat);
            // The comfort block is the third copy of the same steps, again with its own locals and
            // only the offset and preset text changed.
            global::System.Xml.Xsl.Runtime.XmlQueryRuntime comfRuntime = runtime;
            global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> comfApplication = application;
            int comfIndex = -1;
            comfIndex = ((int)(comfIndex + 1));
            // Same base formula again, read from channelNumbers[0], with a third call to
            // NUM_ELEMENT_COMOBJS. An empty channel list again yields NaN here.
            double comfBase = (((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((comfIndex >= channelNumbers.Count) ? "" : channelNumbers[comfIndex].Value)) - 1) 
                        * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161);
            // This is the highest of the three offsets: base 161 gives 184, and base 241 gives
            // 264.
            double comfNumber = (comfBase + 23);
            global::System.Xml.XPath.XPathNavigator comfName = runtime.TextRtfConstruction("SetPoint", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfFlagSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfFlagSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfFlag = comfFlagSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence comfDefaultSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            comfDefaultSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(comfDefaultSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence comfDefault = comfDefaultSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfNodeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfNodeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfNodeSeq, functionNode);
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfNode = comfNodeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfPresetTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfPresetTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfPresetTypeSeq, runtime.TextRtfConstruction("hvac-preset", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfPresetType = comfPresetTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfPresetSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            // The comfort preset text. The name, flag, default, node, types, mode, text, size and
            // format match the other two blocks exactly.
            comfPresetSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfPresetSeq, runtime.TextRtfConstruction("Comf", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfPreset = comfPresetSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfModeTypeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfModeTypeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfModeTypeSeq, runtime.TextRtfConstruction("hvac-mode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfModeType = comfModeTypeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfModeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfModeSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfModeSeq, runtime.TextRtfConstruction("Cool", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfMode = comfModeSeq;
            string comfText = "";
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence comfSizeSeq = new global::System.Xml.Xsl.Runtime.XmlQueryItemSequence();
            comfSizeSeq = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(comfSizeSeq, ((global::System.Xml.XPath.XPathItem)(global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime))));
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence comfSize = comfSizeSeq;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfFormatSeq = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
            comfFormatSeq = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(comfFormatSeq, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence comfFormat = comfFormatSeq;
            // The last call writes the comfort record after the other two. The method returns
            // nothing, so its whole effect is these three WriteComObj calls in this fixed order.
            WriteComObj(comfRuntime, comfApplication, comfNumber, comfName, comfFlag, comfDefault, comfNode, comfPresetType, comfPreset, comfModeType, comfMode, comfText, comfSize, comfFormat);
        }
    }
}
#pragma warning restore 1591
