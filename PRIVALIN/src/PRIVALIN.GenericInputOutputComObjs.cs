/*
 * Registers two objects through WriteComObj for one independent input/output block.
 * GenericInputOutputFeedbackComObj turns bitSize and typeIndex into a type-name fragment and then
 * into a unit fragment. It registers the first object and hands both fragments to
 * GenericInputOutputCommandComObj, which registers the second. Both object numbers come from the
 * first blockNumber item and NUM_ELEMENT_COMOBJS, at offsets 0 and 1 from a base of 161. Each
 * fragment is built between a StartRtfConstruction and EndRtfConstruction pair on the shared
 * runtime, which swaps the writer in resultSeq1_ItemsOut, so the pairs must close in the reverse
 * of the order they opened.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    
    
    public static partial class PRIVALIN {
        /// <summary>
        /// bitSize and typeIndex choose the data type and the unit, blockNumber supplies the object
        /// numbers and the text names, and app is passed unchanged to every writer call. valueA,
        /// valueB, listA and listB are only forwarded to GenericInputOutputCommandComObj.
        /// </summary>
        private static void GenericInputOutputFeedbackComObj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator typeIndex, System.Xml.XPath.XPathNavigator bitSize, System.Xml.XPath.XPathNavigator valueA, System.Xml.XPath.XPathNavigator valueB, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> blockNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> listB, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> listA, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            // StartRtfConstruction overwrites this value through its out parameter, so text
            // written afterwards lands in a fragment and not in the main output.
            System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq1_ItemsOut = runtime.Output;
            // Opens the fragment that holds only the type name. A combination of bitSize and
            // typeIndex that matches no branch leaves it empty, and the empty name still reaches
            // WriteComObj.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
            // bitSize is compared as a number after XPath-style conversion, so "1" and "1.0" both
            // match, while an empty or non-numeric value converts to NaN and matches no branch at
            // all.
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 1)) {
                // typeIndex is compared as an exact ordinal string, so "0" matches but " 0" or
                // "00" does not. For example, bitSize 1 with typeIndex 0 writes OnOff as the whole
                // type name.
                if (String.Equals(typeIndex.Value, "0")) {
                    resultSeq1_ItemsOut.WriteStringUnchecked("OnOff");
                }
                else {
                    if (String.Equals(typeIndex.Value, "1")) {
                        resultSeq1_ItemsOut.WriteStringUnchecked("TrueFalse");
                    }
                    else {
                        if (String.Equals(typeIndex.Value, "2")) {
                            resultSeq1_ItemsOut.WriteStringUnchecked("HVACMode");
                        }
                        else {
                            if (String.Equals(typeIndex.Value, "3")) {
                                resultSeq1_ItemsOut.WriteStringUnchecked("EnableAlarm");
                            }
                            else {
                                if (String.Equals(typeIndex.Value, "4")) {
                                    resultSeq1_ItemsOut.WriteStringUnchecked("Alarm");
                                }
                                else {
                                    if (String.Equals(typeIndex.Value, "5")) {
                                        resultSeq1_ItemsOut.WriteStringUnchecked("Occupied");
                                    }
                                    else {
                                        if (String.Equals(typeIndex.Value, "6")) {
                                            // Index 6 is the last 1-bit case; index 7 or above
                                            // leaves the name empty, and 1-bit blocks never get a
                                            // unit.
                                            resultSeq1_ItemsOut.WriteStringUnchecked("Closed");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                // The 8-, 16- and 32-bit groups reuse the names "UnsignedValue" and "SignedValue",
                // so the type name alone does not give the size. bitSize is also passed to WriteComObj
                // alongside it.
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 8)) {
                    // 8-bit indexes 0 to 5 each map to a name, and any other index gives an empty
                    // name.
                    if (String.Equals(typeIndex.Value, "0")) {
                        resultSeq1_ItemsOut.WriteStringUnchecked("UnsignedValue");
                    }
                    else {
                        if (String.Equals(typeIndex.Value, "1")) {
                            resultSeq1_ItemsOut.WriteStringUnchecked("SignedValue");
                        }
                        else {
                            if (String.Equals(typeIndex.Value, "2")) {
                                resultSeq1_ItemsOut.WriteStringUnchecked("Percent");
                            }
                            else {
                                if (String.Equals(typeIndex.Value, "3")) {
                                    resultSeq1_ItemsOut.WriteStringUnchecked("AlgebricPercent");
                                }
                                else {
                                    if (String.Equals(typeIndex.Value, "4")) {
                                        resultSeq1_ItemsOut.WriteStringUnchecked("HVACPreset");
                                    }
                                    else {
                                        if (String.Equals(typeIndex.Value, "5")) {
                                            resultSeq1_ItemsOut.WriteStringUnchecked("Aperture");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // 16-bit blocks accept only indexes 0 to 2.
                    if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 16)) {
                        if (String.Equals(typeIndex.Value, "0")) {
                            resultSeq1_ItemsOut.WriteStringUnchecked("UnsignedValue");
                        }
                        else {
                            if (String.Equals(typeIndex.Value, "1")) {
                                resultSeq1_ItemsOut.WriteStringUnchecked("SignedValue");
                            }
                            else {
                                if (String.Equals(typeIndex.Value, "2")) {
                                    resultSeq1_ItemsOut.WriteStringUnchecked("FloatingPointValue");
                                }
                            }
                        }
                    }
                    else {
                        // 24-bit blocks also accept only indexes 0 to 2. None of their names
                        // appear under another size, and these blocks get neither a unit nor a
                        // text name below.
                        if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 24)) {
                            if (String.Equals(typeIndex.Value, "0")) {
                                resultSeq1_ItemsOut.WriteStringUnchecked("TimeOfDay");
                            }
                            else {
                                if (String.Equals(typeIndex.Value, "1")) {
                                    resultSeq1_ItemsOut.WriteStringUnchecked("Date");
                                }
                                else {
                                    if (String.Equals(typeIndex.Value, "2")) {
                                        resultSeq1_ItemsOut.WriteStringUnchecked("RGBValue");
                                    }
                                }
                            }
                        }
                        else {
                            // For example, bitSize 32 with typeIndex 2 yields FloatingPointValue,
                            // the same fragment as bitSize 16 with typeIndex 2.
                            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 32)) {
                                if (String.Equals(typeIndex.Value, "0")) {
                                    resultSeq1_ItemsOut.WriteStringUnchecked("UnsignedValue");
                                }
                                else {
                                    if (String.Equals(typeIndex.Value, "1")) {
                                        resultSeq1_ItemsOut.WriteStringUnchecked("SignedValue");
                                    }
                                    else {
                                        if (String.Equals(typeIndex.Value, "2")) {
                                            resultSeq1_ItemsOut.WriteStringUnchecked("FloatingPointValue");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // eltValue_0 holds the type name. It is passed to WriteComObj as the object name and again as
            // the type, and it is passed on to GenericInputOutputCommandComObj.
            System.Xml.XPath.XPathNavigator eltValue_0 = runtime.EndRtfConstruction(out resultSeq1_ItemsOut);
            // The unit fragment is filled in for only some cases. 8-bit percent types (2 and 3)
            // get "%", and 8-bit type 5 gets "°". 8-bit types 0 and 1, and all 16- and 32-bit
            // blocks, register a text object through WriteParameterValue instead. 1- and 24-bit blocks leave the
            // unit empty.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
            // The unit chain tests bitSize again, separately from the type chain above, so the two
            // chains must agree on which indexes each size accepts. For example, 8-bit index 4
            // gets a type name but no unit and no text name.
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 8)) {
                if (String.Equals(typeIndex.Value, "0")) {
                    // Copies of runtime and app are taken before the nested fragment is opened,
                    // and WriteParameterValue receives these copies.
                    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime0 = runtime;
                    System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app0 = app;
                    // This nested StartRtfConstruction replaces resultSeq1_ItemsOut with a writer
                    // for the text name. The matching EndRtfConstruction inside the
                    // WriteParameterValue call restores the unit fragment's writer, so the name
                    // does not end up in the unit fragment.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
                    resultSeq1_ItemsOut.WriteStringUnchecked("Block_");
                    System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq1_ItemsOut0 = resultSeq1_ItemsOut;
                    // pos0 starts at -1 and is stepped once, so it is 0 and only the first
                    // blockNumber item is read.
                    int pos0 = -1;
                    pos0 = (pos0 + 1);
                    // When blockNumber is empty, the bounds check writes an empty string, so the
                    // name becomes "Block__CombinedObj_1_Byte_Signed_Value_Text" with a doubled
                    // underscore.
                    resultSeq1_ItemsOut0.WriteStringUnchecked(((pos0 >= blockNumber.Count) ? "" : blockNumber[pos0].Value));
                    // The suffix follows the block number directly, with no padding or separator
                    // of its own.
                    resultSeq1_ItemsOut.WriteStringUnchecked("_CombinedObj_1_Byte_Signed_Value_Text");
                    // The text name is "Block_<n><suffix>", for example
                    // "Block_3_CombinedObj_1_Byte_Signed_Value_Text" for block 3, and WriteParameterValue receives
                    // it as a finished fragment.
                    WriteParameterValue(runtime0, app0, runtime.EndRtfConstruction(out resultSeq1_ItemsOut));
                }
                else {
                    // Builds the name the same way as index 0 but with a different suffix, so both
                    // branches must change together if the naming pattern changes.
                    if (String.Equals(typeIndex.Value, "1")) {
                        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
                        System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app1 = app;
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
                        resultSeq1_ItemsOut.WriteStringUnchecked("Block_");
                        System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq1_ItemsOut1 = resultSeq1_ItemsOut;
                        int pos1 = -1;
                        pos1 = (pos1 + 1);
                        resultSeq1_ItemsOut1.WriteStringUnchecked(((pos1 >= blockNumber.Count) ? "" : blockNumber[pos1].Value));
                        resultSeq1_ItemsOut.WriteStringUnchecked("_CombinedObj_1_Byte_Unsigned_Value_Text");
                        WriteParameterValue(runtime1, app1, runtime.EndRtfConstruction(out resultSeq1_ItemsOut));
                    }
                    else {
                        // Indexes 2 and 3 share the percent sign, which is written straight into
                        // the unit fragment and not into a nested one.
                        if ((String.Equals(typeIndex.Value, "2") || String.Equals(typeIndex.Value, "3"))) {
                            resultSeq1_ItemsOut.WriteStringUnchecked("%");
                        }
                        else {
                            // Index 4 and any other unmatched 8-bit index fall through, and the
                            // unit fragment stays empty.
                            if (String.Equals(typeIndex.Value, "5")) {
                                resultSeq1_ItemsOut.WriteStringUnchecked("°");
                            }
                        }
                    }
                }
            }
            else {
                // Every 16-bit block registers the same "_CombinedObj_2_Byte_Value_Text" name,
                // even for an index with no type name, because this branch does not test
                // typeIndex.
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 16)) {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
                    System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app2 = app;
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
                    resultSeq1_ItemsOut.WriteStringUnchecked("Block_");
                    System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq1_ItemsOut2 = resultSeq1_ItemsOut;
                    int pos2 = -1;
                    pos2 = (pos2 + 1);
                    resultSeq1_ItemsOut2.WriteStringUnchecked(((pos2 >= blockNumber.Count) ? "" : blockNumber[pos2].Value));
                    resultSeq1_ItemsOut.WriteStringUnchecked("_CombinedObj_2_Byte_Value_Text");
                    WriteParameterValue(runtime2, app2, runtime.EndRtfConstruction(out resultSeq1_ItemsOut));
                }
                else {
                    // As with 16 bits, the 32-bit text name depends on the size alone.
                    if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bitSize.Value) == 32)) {
                        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
                        System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app3 = app;
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl", out resultSeq1_ItemsOut);
                        resultSeq1_ItemsOut.WriteStringUnchecked("Block_");
                        System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq1_ItemsOut3 = resultSeq1_ItemsOut;
                        int pos3 = -1;
                        pos3 = (pos3 + 1);
                        resultSeq1_ItemsOut3.WriteStringUnchecked(((pos3 >= blockNumber.Count) ? "" : blockNumber[pos3].Value));
                        resultSeq1_ItemsOut.WriteStringUnchecked("_CombinedObj_4_Byte_Value_Text");
                        WriteParameterValue(runtime3, app3, runtime.EndRtfConstruction(out resultSeq1_ItemsOut));
                    }
                }
            }
            // Closes the unit fragment and restores the original writer. This must come only after
            // every nested fragment above has been closed.
            System.Xml.XPath.XPathNavigator eltValue_1 = runtime.EndRtfConstruction(out resultSeq1_ItemsOut);
            // Object number = (first blockNumber value - 1) * NUM_ELEMENT_COMOBJS + 161 + 0. For
            // block 1 this gives 161 for any finite NUM_ELEMENT_COMOBJS value, and an empty
            // blockNumber list turns "" into NaN, so the number becomes NaN. This call differs
            // from the one in GenericInputOutputCommandComObj in the "true" fragment and the
            // repeated type name in the second and third slots, where the second object passes
            // empty values.
            WriteComObj(runtime, app, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((blockNumber.Count == 0) ? "" : blockNumber[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 0, eltValue_0, new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInputOutput.xsl")), new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(eltValue_0), new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(eltValue_1), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(bitSize), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
            // GenericInputOutputCommandComObj runs only after the first object is registered. It receives the finished type and
            // unit fragments, so the second object gets the same data type and unit as the first.
            GenericInputOutputCommandComObj(runtime, eltValue_1, eltValue_0, app, listA, listB, blockNumber, valueB, valueA, bitSize, typeIndex);
        }
        
        /// <summary>
        /// Registers the second object of an independent input/output block. It passes the type
        /// name into the same position GenericInputOutputFeedbackComObj uses for its own name, and the unit fragment as the unit.
        /// </summary>
        private static void GenericInputOutputCommandComObj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator unit, System.Xml.XPath.XPathNavigator type, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> listA, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> listB, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> blockNumber, System.Xml.XPath.XPathNavigator valueB, System.Xml.XPath.XPathNavigator valueA, System.Xml.XPath.XPathNavigator bitSize, System.Xml.XPath.XPathNavigator typeIndex) {
            // In this parameter list the unit comes before the type, so the caller passes
            // eltValue_1 ahead of eltValue_0. Swapping them would give the second object the unit
            // as its name.
            System.Xml.Xsl.Runtime.XmlQueryOutput resultSeq_ItemsOut = runtime.Output;
            // The second object uses the same base as the one in GenericInputOutputFeedbackComObj plus 1. For example, block 3
            // with 2 objects per block gives 166. Both calls must keep the same formula, or a
            // block's two objects stop being adjacent.
            WriteComObj(runtime, app, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((blockNumber.Count == 0) ? "" : blockNumber[0].Value)) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 1, type, new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(unit), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", new System.Xml.Xsl.Runtime.XmlQueryNodeSequence(bitSize), new System.Xml.Xsl.Runtime.XmlQueryItemSequence(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
        }
    }
}
