/*
 * Emits four kinds of configuration block onto an element the caller has already opened in
 * runtime.Output: a master HVAC setpoint, a generic input, a generic output and a combined
 * input/output. Each template writes id, type and a two-line name. It then reads block parameters
 * by building a key such as "Block_<id>_..." in a text fragment and letting WriteParameterValue
 * write the value into an enclosing fragment, whose string value is then tested. Codes read this
 * way are mapped to unit letters, size names or bit widths, and the results go to a per-kind
 * communication-object writer. StartRtfConstruction redirects output and EndRtfConstruction
 * restores the previous writer, so starts and ends must stay paired and nested for text to land
 * where intended.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Writes id, type "HVACSetPointMaster" and the two-line name, then derives the setpoint
        /// units and passes them to MasterSetpointComObjs1To4. The attributes go first because they must precede any
        /// content written to the element.
        /// </summary>
        private static void MasterSetpointTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> appNodes, IList<XPathNavigator> current, IList<XPathNavigator> context, IList<XPathNavigator> blockId) {
            // output starts as the writer for the block element. Each StartRtfConstruction below
            // reassigns it through the out parameter, and each EndRtfConstruction gives back the
            // enclosing writer, so this local tracks the writer currently in use.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            // An empty blockId gives an empty id. The same expression feeds every key below, so
            // keys then read "Block__..." with nothing between the underscores.
            output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("HVACSetPointMaster");
            output.WriteEndAttribute();
            // The name attribute stays open across both lookups, so the two WriteParameterValue
            // results and the newline between them become one attribute value, for example "Line
            // one\nLine two".
            output.WriteStartAttributeLocalName("name");
            {
                // These locals only carry the same runtime and application nodes into
                // WriteParameterValue; the pattern repeats for each lookup below.
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                // The lookup key is built as a text fragment and handed to WriteParameterValue together with the
                // application nodes. For example, id "7" gives
                // "Block_7_Name_Master_Setpoint_Line_1".
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Master_Setpoint_Line_1");
                // EndRtfConstruction hands output back to the name attribute writer before WriteParameterValue is
                // called, so runtime output during WriteParameterValue belongs to the attribute.
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Master_Setpoint_Line_2");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // The attribute is closed before the parameter reads start, so later element output is
            // content rather than part of the name.
            output.WriteEndAttribute();
            // This outer fragment stays open while the key is built and WriteParameterValue runs. Anything WriteParameterValue emits
            // is therefore captured into feedbackUnit instead of the document, and its string
            // value is what the comparisons below test.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                // The inner fragment holds only the key
                // "Block_<id>_Master_Setpoint_Feedbacks_Unit". It is closed inside the call's
                // argument list, so WriteParameterValue writes into the outer fragment opened just
                // above.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Master_Setpoint_Feedbacks_Unit");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // feedbackUnit.Value is the raw feedback-unit code, or empty if WriteParameterValue
            // wrote nothing.
            XPathNavigator feedbackUnit = runtime.EndRtfConstruction(out output);
            // Same capture pattern, this time for the regulation mode code.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Functioning_Setpoint_Regulation_Mode");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // regulationMode is closed before WriteComObj, so the communication object below goes
            // to the element writer and not into a fragment.
            XPathNavigator regulationMode = runtime.EndRtfConstruction(out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                WriteComObj(lookupRuntime, lookupApp, ((((XsltConvert.ToDouble(((0 >= blockId.Count) ? "" : blockId[0].Value)) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 0), runtime.TextRtfConstruction("HVACMode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))));
            }
            // Regulation-mode codes start at 1: 1 is C, 2 is K, 3 is F and 4 is STEP. Any other
            // value, including "0" or empty, leaves this fragment empty.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
            {
                // modeRuntime is the runtime later handed to MasterSetpointComObjs1To4.
                XmlQueryRuntime modeRuntime = runtime;
                // string.Equals is an exact ordinal match, so values such as " 1" or "01" do not
                // count as "1".
                if (string.Equals(regulationMode.Value, "1")) {
                    output.WriteStringUnchecked("C");
                }
                else if (string.Equals(regulationMode.Value, "2")) {
                    output.WriteStringUnchecked("K");
                }
                else if (string.Equals(regulationMode.Value, "3")) {
                    output.WriteStringUnchecked("F");
                }
                else if (string.Equals(regulationMode.Value, "4")) {
                    output.WriteStringUnchecked("STEP");
                }
                // Closing here returns output to the element writer before the feedback-letter
                // fragment opens.
                XPathNavigator regulationUnit = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl", out output);
                {
                    // Feedback codes start at 0, unlike the mode table: 0 is C, 1 is K, 2 is F,
                    // and anything else is empty. For example, mode "2" with feedback "2" gives
                    // regulationUnit "K" and feedback letter "F".
                    if (string.Equals(feedbackUnit.Value, "0")) {
                        output.WriteStringUnchecked("C");
                    }
                    else if (string.Equals(feedbackUnit.Value, "1")) {
                        output.WriteStringUnchecked("K");
                    }
                    else if (string.Equals(feedbackUnit.Value, "2")) {
                        output.WriteStringUnchecked("F");
                    }
                    // C# evaluates arguments left to right. EndRtfConstruction therefore closes
                    // the feedback-unit fragment and points output back at the element writer
                    // before MasterSetpointComObjs1To4 is entered. MasterSetpointComObjs1To4 receives both the mapped letters and the raw codes.
                    MasterSetpointComObjs1To4(modeRuntime, regulationUnit, runtime.EndRtfConstruction(out output), regulationMode, feedbackUnit, blockId, context, current, appNodes);
                }
            }
        }
        
        /// <summary>
        /// Same layout for a "GenericInput" block: size code, size name, a format looked up per
        /// size name, and the bit width, all passed to GenericInputComObj. Unlike its siblings, current here is a
        /// list of XPathItem.
        /// </summary>
        private static void GenericInputTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> appNodes, IList<XPathItem> current, IList<XPathNavigator> context, IList<XPathNavigator> blockId) {
            // Same attribute pattern as MasterSetpointTemplate: the caller must already have
            // opened the element, and id, type and name are written before any content.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericInput");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Input_Line_1");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // Newline inside the name attribute between the two name lines.
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Input_Line_2");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // The name attribute closes before the size and format reads start.
            output.WriteEndAttribute();
            // The outer fragment captures whatever WriteParameterValue writes for the
            // "_Input_Size" key.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Input_Size");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // inputSize holds the raw size code, which is tested twice below: once for the size
            // name and once for the bit width.
            XPathNavigator inputSize = runtime.EndRtfConstruction(out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
            {
                // Size codes 0 to 4 map to 1_Bit, 1_Byte, 2_Byte, 3_Byte and 4_Byte. Other values
                // give an empty name.
                if (string.Equals(inputSize.Value, "0")) {
                    output.WriteStringUnchecked("1_Bit");
                }
                else if (string.Equals(inputSize.Value, "1")) {
                    output.WriteStringUnchecked("1_Byte");
                }
                else if (string.Equals(inputSize.Value, "2")) {
                    output.WriteStringUnchecked("2_Byte");
                }
                else if (string.Equals(inputSize.Value, "3")) {
                    output.WriteStringUnchecked("3_Byte");
                }
                else if (string.Equals(inputSize.Value, "4")) {
                    output.WriteStringUnchecked("4_Byte");
                }
                // Closing the name fragment gives back the element writer before the format lookup
                // opens its own pair of fragments.
                XPathNavigator inputSizeName = runtime.EndRtfConstruction(out output);
                {
                    // formatRuntime is the runtime passed on to GenericInputComObj.
                    XmlQueryRuntime formatRuntime = runtime;
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                    {
                        XmlQueryRuntime lookupRuntime = runtime;
                        IList<XPathNavigator> lookupApp = appNodes;
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                        output.WriteStringUnchecked("Block_");
                        output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                        output.WriteStringUnchecked("_Input_Format_");
                        // The format key depends on the size name, so each size has its own format
                        // parameter. For example, id "5" with size code "2" reads
                        // "Block_5_Input_Format_2_Byte". An unknown size leaves the key ending in
                        // "_Input_Format_".
                        output.WriteStringUnchecked(inputSizeName.Value);
                        WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
                    }
                    // inputFormat is whatever WriteParameterValue wrote for the size-specific
                    // format key.
                    XPathNavigator inputFormat = runtime.EndRtfConstruction(out output);
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
                    {
                        // The bit width uses the same codes as the name: 0 gives 1, 1 gives 8, 2
                        // gives 16, 3 gives 24 and 4 gives 32. So "2_Byte" pairs with "16", and
                        // unknown codes give an empty width.
                        if (string.Equals(inputSize.Value, "0")) {
                            output.WriteStringUnchecked("1");
                        }
                        else if (string.Equals(inputSize.Value, "1")) {
                            output.WriteStringUnchecked("8");
                        }
                        else if (string.Equals(inputSize.Value, "2")) {
                            output.WriteStringUnchecked("16");
                        }
                        else if (string.Equals(inputSize.Value, "3")) {
                            output.WriteStringUnchecked("24");
                        }
                        else if (string.Equals(inputSize.Value, "4")) {
                            output.WriteStringUnchecked("32");
                        }
                        // The width fragment is closed while the arguments are evaluated, so
                        // output is back on the element writer when GenericInputComObj starts. It
                        // receives the format, the width, the size name and the raw code.
                        GenericInputComObj(formatRuntime, inputFormat, runtime.EndRtfConstruction(out output), inputSizeName, inputSize, blockId, context, current, appNodes);
                    }
                }
            }
        }
        
        /// <summary>
        /// The "GenericOutput" block has a seven-code size table and no format or bit-width step.
        /// GenericOutputComObj receives only the size name and the raw code.
        /// </summary>
        private static void GenericOutputTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> appNodes, IList<XPathNavigator> current, IList<XPathNavigator> context, IList<XPathNavigator> blockId) {
            // Same attribute pattern again, with type "GenericOutput" and keys built from "Output"
            // instead of "Input".
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericOutput");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Output_Line_1");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // Newline between the two output name lines inside the name attribute.
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_Output_Line_2");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // The attribute closes before the size read, as in the other templates.
            output.WriteEndAttribute();
            // The outer fragment captures the raw output size code written for the "_Output_Size"
            // key.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Output_Size");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // outputSize is mapped only once, to a name; no format key or bit width is derived for
            // outputs.
            XPathNavigator outputSize = runtime.EndRtfConstruction(out output);
            {
                // sizeRuntime is the runtime handed to GenericOutputComObj.
                XmlQueryRuntime sizeRuntime = runtime;
                
                // The size-name fragment opened here stays open through the table below and is
                // closed in GenericOutputComObj's argument list.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                // Output size codes differ from the input and combined tables: 0 = 1_Bit, 1 =
                // 2_Bit, 2 = 4_Bit, then 3 to 6 = 1_Byte to 4_Byte. So code "1" means 2_Bit here
                // but 1_Byte in GenericInputTemplate and GenericInputOutputTemplate. Anything else gives an empty name.
                if (string.Equals(outputSize.Value, "0")) {
                    output.WriteStringUnchecked("1_Bit");
                }
                else if (string.Equals(outputSize.Value, "1")) {
                    output.WriteStringUnchecked("2_Bit");
                }
                else if (string.Equals(outputSize.Value, "2")) {
                    output.WriteStringUnchecked("4_Bit");
                }
                else if (string.Equals(outputSize.Value, "3")) {
                    output.WriteStringUnchecked("1_Byte");
                }
                else if (string.Equals(outputSize.Value, "4")) {
                    output.WriteStringUnchecked("2_Byte");
                }
                else if (string.Equals(outputSize.Value, "5")) {
                    output.WriteStringUnchecked("3_Byte");
                }
                else if (string.Equals(outputSize.Value, "6")) {
                    output.WriteStringUnchecked("4_Byte");
                }
                // The size-name fragment closes as an argument, restoring output before GenericOutputComObj runs.
                GenericOutputComObj(sizeRuntime, runtime.EndRtfConstruction(out output), outputSize, blockId, context, current, appNodes);
            }
        }
        
        /// <summary>
        /// Builds a "GenericInputOutput" block the same way as GenericInputTemplate, but with
        /// "_CombinedObj_" keys and GenericInputOutputFeedbackComObj as the writer. Its size table
        /// uses codes 0 to 4, like the input table, not the seven-code output table. Here current
        /// is a list of XPathNavigator, whereas GenericInputTemplate takes XPathItem.
        /// </summary>
        private static void GenericInputOutputTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> appNodes, IList<XPathNavigator> current, IList<XPathNavigator> context, IList<XPathNavigator> blockId) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericInputOutput");
            output.WriteEndAttribute();
            // The two name lines come from "_Name_CombinedObj_Line_1" and
            // "_Name_CombinedObj_Line_2", joined by a newline inside this attribute.
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_CombinedObj_Line_1");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_Name_CombinedObj_Line_2");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // The name attribute closes before the size and format reads.
            output.WriteEndAttribute();
            // The outer fragment captures the raw code for the "_CombinedObj_Size" key.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
            {
                XmlQueryRuntime lookupRuntime = runtime;
                IList<XPathNavigator> lookupApp = appNodes;
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                output.WriteStringUnchecked("Block_");
                output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                output.WriteStringUnchecked("_CombinedObj_Size");
                WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
            }
            // objectSize is tested twice below, for the size name and for the bit width.
            XPathNavigator objectSize = runtime.EndRtfConstruction(out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
            {
                // Codes 0 to 4 give 1_Bit, 1_Byte, 2_Byte, 3_Byte and 4_Byte; any other value
                // leaves the name empty.
                if (string.Equals(objectSize.Value, "0")) {
                    output.WriteStringUnchecked("1_Bit");
                }
                else if (string.Equals(objectSize.Value, "1")) {
                    output.WriteStringUnchecked("1_Byte");
                }
                else if (string.Equals(objectSize.Value, "2")) {
                    output.WriteStringUnchecked("2_Byte");
                }
                else if (string.Equals(objectSize.Value, "3")) {
                    output.WriteStringUnchecked("3_Byte");
                }
                else if (string.Equals(objectSize.Value, "4")) {
                    output.WriteStringUnchecked("4_Byte");
                }
                // Closing the name fragment gives back the element writer before the format lookup
                // starts.
                XPathNavigator objectSizeName = runtime.EndRtfConstruction(out output);
                {
                    // formatRuntime is passed to GenericInputOutputFeedbackComObj.
                    XmlQueryRuntime formatRuntime = runtime;
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                    {
                        XmlQueryRuntime lookupRuntime = runtime;
                        IList<XPathNavigator> lookupApp = appNodes;
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                        output.WriteStringUnchecked("Block_");
                        output.WriteStringUnchecked(((0 >= blockId.Count) ? "" : blockId[0].Value));
                        output.WriteStringUnchecked("_CombinedObj_Format_");
                        // The format key carries the size name. For example, id "4" with code "1"
                        // reads "Block_4_CombinedObj_Format_1_Byte", and an unknown code leaves
                        // the key ending in "_CombinedObj_Format_".
                        output.WriteStringUnchecked(objectSizeName.Value);
                        WriteParameterValue(lookupRuntime, lookupApp, runtime.EndRtfConstruction(out output));
                    }
                    // objectFormat is the value WriteParameterValue wrote for that size-specific
                    // key.
                    XPathNavigator objectFormat = runtime.EndRtfConstruction(out output);
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out output);
                    {
                        // The widths follow the same codes as the name. For example, code "3"
                        // gives "3_Byte" with width "24", and an unmatched code gives an empty
                        // width.
                        if (string.Equals(objectSize.Value, "0")) {
                            output.WriteStringUnchecked("1");
                        }
                        else if (string.Equals(objectSize.Value, "1")) {
                            output.WriteStringUnchecked("8");
                        }
                        else if (string.Equals(objectSize.Value, "2")) {
                            output.WriteStringUnchecked("16");
                        }
                        else if (string.Equals(objectSize.Value, "3")) {
                            output.WriteStringUnchecked("24");
                        }
                        else if (string.Equals(objectSize.Value, "4")) {
                            output.WriteStringUnchecked("32");
                        }
                        // As in GenericInputTemplate, the width fragment is closed during argument evaluation, so
                        // output is back on the element writer when GenericInputOutputFeedbackComObj starts.
                        GenericInputOutputFeedbackComObj(formatRuntime, objectFormat, runtime.EndRtfConstruction(out output), objectSizeName, objectSize, blockId, context, current, appNodes);
                    }
                }
            }
        }
    }
}
