/*
 * Derives, for one numbered output of a block, a set of text values from a size code and stored
 * parameters, and hands them all to WriteComObj in a single call. Each value is built by opening a
 * result-tree fragment on the shared XmlQueryRuntime, writing literal text or a looked-up
 * parameter value into it, and closing it to get a navigator or node sequence. The writer in
 * `output` is replaced through the out argument on every open and close, so opens and closes must
 * nest strictly and each write lands in the innermost open fragment. The size code is first turned
 * into a bit width. That width, with three parameter values read through WriteParameterValue,
 * selects the type name, unit text, function type, function value and encoding, while the object
 * number is computed arithmetically from the block number.
 */
namespace Zenbeto.KNXApp.Configuration.Transform
{
    using System;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Collections.Generic;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN
    {

        /// <summary>
        /// Builds one output channel's entry from a size code, a block number and the parameter
        /// list, then passes the derived values to PRIVALIN.q in a fixed argument order. Each value
        /// below is collected by opening a result-tree fragment on the runtime, writing text into
        /// it and closing it, so every StartRtfConstruction must be matched by exactly one
        /// EndRtfConstruction before the next value is read.
        /// </summary>
        private static void GenericOutputComObj(XmlQueryRuntime runtime, XPathNavigator outputNumber, XPathNavigator sizeCode, IList<XPathNavigator> blockNumber, IList<XPathNavigator> reservedFirst, IList<XPathNavigator> reservedSecond, IList<XPathNavigator> parameters) {
            // The value read from runtime.Output here is overwritten by the very next
            // StartRtfConstruction, so from this point `output` always refers to whichever
            // fragment is currently innermost.
            XmlQueryOutput output = runtime.Output;
            // Every fragment in this method is opened with this same string as its first argument,
            // so any new fragment added below should pass it too.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // The size code maps to a bit width: 0 to 1, 1 to 2, 2 to 4, 3 to 8, 4 to 16, 5 to 24
            // and 6 to 32. The match is an exact string comparison, so a code such as "03" or " 3"
            // matches nothing and leaves this fragment empty.
            if (string.Equals(sizeCode.Value, "0"))
            {
                // Only the first matching branch of this chain writes, so the fragment holds at
                // most one number.
                output.WriteStringUnchecked("1");
            }
            else
            {
                if (string.Equals(sizeCode.Value, "1"))
                {
                    output.WriteStringUnchecked("2");
                }
                else
                {
                    if (string.Equals(sizeCode.Value, "2"))
                    {
                        // Codes 0 to 4 double the width each step, 1, 2, 4, 8 and 16, before the
                        // sequence changes at code 5.
                        output.WriteStringUnchecked("4");
                    }
                    else
                    {
                        if (string.Equals(sizeCode.Value, "3"))
                        {
                            output.WriteStringUnchecked("8");
                        }
                        else
                        {
                            if (string.Equals(sizeCode.Value, "4"))
                            {
                                output.WriteStringUnchecked("16");
                            }
                            else
                            {
                                if (string.Equals(sizeCode.Value, "5"))
                                {
                                    // Code 5 gives 24 rather than continuing the doubling, and the
                                    // later branches test for 24 as a width of its own, so it is
                                    // not an in-between case.
                                    output.WriteStringUnchecked("24");
                                }
                                else
                                {
                                    if (string.Equals(sizeCode.Value, "6"))
                                    {
                                        output.WriteStringUnchecked("32");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            XPathNavigator bitSize = runtime.EndRtfConstruction(out output);

            // Two fragments are opened here. The inner one holds the parameter name and is closed
            // and handed to PRIVALIN.d, which writes into the outer one that becomes format. Closing
            // the outer one first, or calling WriteParameterValue before the inner one is closed, would send WriteParameterValue's
            // output to the wrong fragment.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // The parameter name is assembled from pieces. Block "2" and output "3" give
            // "Block_2_Output_Format_3".
            output.WriteStringUnchecked("Block_");
            // With an empty blockNumber list the block part is an empty string, giving names such
            // as "Block__Output_Format_3". The same guard is repeated for every parameter name in
            // this method.
            output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
            output.WriteStringUnchecked("_Output_Format_");
            // The output number appears only in the format name. The command type, step dimming
            // and unit text names below depend on the block alone.
            output.WriteStringUnchecked(outputNumber.Value);
            // EndRtfConstruction runs while the arguments are evaluated, before
            // WriteParameterValue starts. This closes the name fragment and sets `output` back to
            // the outer fragment, which is where WriteParameterValue's text ends up.
            PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
            // format now holds whatever text WriteParameterValue produced for that name. The later
            // branches compare it as a string against "0" to "15", so a value with extra spaces or
            // leading zeros selects nothing.
            XPathNavigator format = runtime.EndRtfConstruction(out output);

            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // This is the same two-fragment pattern as for format, applied to the name
            // "Block_<n>_Output_Command_Type_1_Bit".
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
            output.WriteStringUnchecked("_Output_Command_Type_1_Bit");
            PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
            // commandType is consulted only when the width is 1, in the function value below. It
            // is still read for every width.
            XPathNavigator commandType = runtime.EndRtfConstruction(out output);

            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // This is the same two-fragment pattern again, for the name
            // "Block_<n>_Output_Step_Dimming".
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
            output.WriteStringUnchecked("_Output_Step_Dimming");
            PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
            // stepDimming is consulted only when the width is 4, where it picks the step value in
            // the function value fragment.
            XPathNavigator stepDimming = runtime.EndRtfConstruction(out output);

            // The object number is (block − 1) × NUM_ELEMENT_COMOBJS + 161, using only the block
            // number. If NUM_ELEMENT_COMOBJS yields 10, block 1 gives 161 and block 3 gives (3 −
            // 1) × 10 + 161 = 181. An empty or non-numeric block number makes the result NaN.
            double comObjectNumber = (XsltConvert.ToDouble(blockNumber.Count > 0 ? blockNumber[0].Value : "") - 1) * XsltConvert.ToDouble(PRIVALIN.NUM_ELEMENT_COMOBJS(runtime)) + 161;
            // The type name is chosen first by width and then by format. A format with no entry
            // for its width leaves this fragment empty.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // Width 1 has the longest table, formats "0" to "15". Any other format text writes
            // nothing.
            if (XsltConvert.ToDouble(bitSize.Value) == 1)
            {
                if (string.Equals(format.Value, "0"))
                {
                    // Each branch writes exactly one name, and the surrounding else-chain stops at
                    // the first match.
                    output.WriteStringUnchecked("OnOff");
                }
                else
                {
                    if (string.Equals(format.Value, "1"))
                    {
                        output.WriteStringUnchecked("TrueFalse");
                    }
                    else
                    {
                        if (string.Equals(format.Value, "2"))
                        {
                            output.WriteStringUnchecked("UpDown");
                        }
                        else
                        {
                            if (string.Equals(format.Value, "3"))
                            {
                                output.WriteStringUnchecked("DimIncDec");
                            }
                            else
                            {
                                if (string.Equals(format.Value, "4"))
                                {
                                    output.WriteStringUnchecked("HVACMode");
                                }
                                else
                                {
                                    if (string.Equals(format.Value, "5"))
                                    {
                                        output.WriteStringUnchecked("EnableAlarm");
                                    }
                                    else
                                    {
                                        if (string.Equals(format.Value, "6"))
                                        {
                                            output.WriteStringUnchecked("Alarm");
                                        }
                                        else
                                        {
                                            if (string.Equals(format.Value, "7"))
                                            {
                                                output.WriteStringUnchecked("StartStop");
                                            }
                                            else
                                            {
                                                if (string.Equals(format.Value, "8"))
                                                {
                                                    output.WriteStringUnchecked("Closed");
                                                }
                                                else
                                                {
                                                    if (string.Equals(format.Value, "9"))
                                                    {
                                                        // Formats 9 to 15 continue the same one-to-one
                                                        // mapping. Formats are compared as whole strings, so
                                                        // "10" is never mistaken for "1".
                                                        output.WriteStringUnchecked("InterComDoor");
                                                    }
                                                    else
                                                    {
                                                        if (string.Equals(format.Value, "10"))
                                                        {
                                                            output.WriteStringUnchecked("InterComAux1");
                                                        }
                                                        else
                                                        {
                                                            if (string.Equals(format.Value, "11"))
                                                            {
                                                                output.WriteStringUnchecked("InterComAux2");
                                                            }
                                                            else
                                                            {
                                                                if (string.Equals(format.Value, "12"))
                                                                {
                                                                    output.WriteStringUnchecked("InterComCallLanding");
                                                                }
                                                                else
                                                                {
                                                                    if (string.Equals(format.Value, "13"))
                                                                    {
                                                                        output.WriteStringUnchecked("InterComAnswering");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (string.Equals(format.Value, "14"))
                                                                        {
                                                                            output.WriteStringUnchecked("InterComPrivacy");
                                                                        }
                                                                        else
                                                                        {
                                                                            if (string.Equals(format.Value, "15"))
                                                                            {
                                                                                output.WriteStringUnchecked("InterComOffice");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Width 2 recognizes only formats "0" and "1".
                if (XsltConvert.ToDouble(bitSize.Value) == 2)
                {
                    if (string.Equals(format.Value, "0"))
                    {
                        output.WriteStringUnchecked("PriorityOnOff");
                    }
                    else
                    {
                        if (string.Equals(format.Value, "1"))
                        {
                            output.WriteStringUnchecked("PriorityUpDown");
                        }
                    }
                }
                else
                {
                    // Width 4 likewise recognizes only formats "0" and "1".
                    if (XsltConvert.ToDouble(bitSize.Value) == 4)
                    {
                        if (string.Equals(format.Value, "0"))
                        {
                            output.WriteStringUnchecked("DimStep");
                        }
                        else
                        {
                            if (string.Equals(format.Value, "1"))
                            {
                                output.WriteStringUnchecked("LouvresStep");
                            }
                        }
                    }
                    else
                    {
                        // Width 8 is the only width whose name is picked by a single conditional
                        // expression, and that expression has a fallback.
                        if (XsltConvert.ToDouble(bitSize.Value) == 8)
                        {
                            // The conditional reads as follows: format "2" or "3" gives
                            // GenericPercent, "4" gives HVACPreset, "5" gives Aperture, and every
                            // other format, including "0", "1" and unknown text, gives
                            // GenericValue. So width 8 always produces a non-empty name.
                            output.WriteStringUnchecked(((!string.Equals(format.Value, "2") && !string.Equals(format.Value, "3")) ? (!string.Equals(format.Value, "4") ? (!string.Equals(format.Value, "5") ? ("GenericValue") : ("Aperture")) : ("HVACPreset")) : ("GenericPercent")));
                        }
                        else
                        {
                            // Width 16 ignores format entirely and always writes GenericValue.
                            if (XsltConvert.ToDouble(bitSize.Value) == 16)
                            {
                                output.WriteStringUnchecked("GenericValue");
                            }
                            else
                            {
                                // Width 24 recognizes formats "0", "1" and "2". Anything else
                                // leaves the name empty.
                                if (XsltConvert.ToDouble(bitSize.Value) == 24)
                                {
                                    if (string.Equals(format.Value, "0"))
                                    {
                                        output.WriteStringUnchecked("TimeOfDay");
                                    }
                                    else
                                    {
                                        if (string.Equals(format.Value, "1"))
                                        {
                                            output.WriteStringUnchecked("Date");
                                        }
                                        else
                                        {
                                            if (string.Equals(format.Value, "2"))
                                            {
                                                output.WriteStringUnchecked("RGBValue");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Width 32 also ignores format and always writes GenericValue.
                                    // No other width writes anything here.
                                    if (XsltConvert.ToDouble(bitSize.Value) == 32)
                                    {
                                        output.WriteStringUnchecked("GenericValue");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The type name is passed to WriteComObj as this navigator directly. The fragments
            // built after it are wrapped in node sequences instead.
            XPathNavigator dataPointType = runtime.EndRtfConstruction(out output);
            // These empty strings fill argument slots of PRIVALIN.q that this output type does not use.
            // Keep the same count and order, because WriteComObj takes its arguments by position.
            XmlQueryItemSequence emptyFirst = XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // Each placeholder is a separate sequence, because passing a default sequence to
            // CreateOrReuse makes it build a new one rather than reuse an existing one.
            XmlQueryItemSequence emptySecond = XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), XmlILStorageConverter.StringToAtomicValue("", 2, runtime));

            // The unit text is written either as a literal or, through a nested fragment, as the
            // value PRIVALIN.d looks up for a per-width parameter name. The same open-inner,
            // close-inner, call-WriteParameterValue order as above applies here.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            // For width 8 the unit depends on format. "0" and "1" read a text parameter by name,
            // "2" and "3" write a literal percent sign, "5" writes a degree sign, and "4" or
            // anything else writes nothing.
            if (XsltConvert.ToDouble(bitSize.Value) == 8)
            {
                if (string.Equals(format.Value, "0"))
                {
                    // Opening this inner fragment replaces `output`, so the three name pieces
                    // below go into the name fragment and not into the unit fragment.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                    output.WriteStringUnchecked("Block_");
                    output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
                    // With block "2" this builds "Block_2_Output_1_Byte_Signed_Value_Text".
                    output.WriteStringUnchecked("_Output_1_Byte_Signed_Value_Text");
                    // Closing the name fragment restores `output` to the unit fragment before
                    // WriteParameterValue writes into it. Every branch that opens an inner
                    // fragment here closes it within the same branch.
                    PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
                }
                else
                {
                    if (string.Equals(format.Value, "1"))
                    {
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                        output.WriteStringUnchecked("Block_");
                        output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
                        output.WriteStringUnchecked("_Output_1_Byte_Unsigned_Value_Text");
                        // Format "1" follows the same pattern with the unsigned text name. Both
                        // branches are kept separate from the literal units below.
                        PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
                    }
                    else
                    {
                        if (string.Equals(format.Value, "2") || string.Equals(format.Value, "3"))
                        {
                            // Formats "2" and "3" share the percent sign, matching their shared
                            // GenericPercent type name above.
                            output.WriteStringUnchecked("%");
                        }
                        else
                        {
                            if (string.Equals(format.Value, "5"))
                            {
                                output.WriteStringUnchecked("°");
                            }
                        }
                    }
                }
            }
            else
            {
                // Widths 16 and 32 each read one text parameter, with no choice by format. Widths
                // 1, 2, 4 and 24 leave the unit fragment empty.
                if (XsltConvert.ToDouble(bitSize.Value) == 16)
                {
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                    output.WriteStringUnchecked("Block_");
                    output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
                    // With block "2" this builds "Block_2_Output_2_Byte_Value_Text".
                    output.WriteStringUnchecked("_Output_2_Byte_Value_Text");
                    PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
                }
                else
                {
                    if (XsltConvert.ToDouble(bitSize.Value) == 32)
                    {
                        runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
                        output.WriteStringUnchecked("Block_");
                        output.WriteStringUnchecked(blockNumber.Count > 0 ? blockNumber[0].Value : "");
                        // The 4-byte name is looked up in the same way as the 2-byte one.
                        output.WriteStringUnchecked("_Output_4_Byte_Value_Text");
                        PRIVALIN.WriteParameterValue(runtime, parameters, runtime.EndRtfConstruction(out output));
                    }
                }
            }
            // Wrapping the fragment as a node sequence lets WriteComObj receive it as a node set. When
            // nothing was written, the fragment is empty rather than missing.
            XmlQueryNodeSequence unitText = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));

            // The function type is set only for widths 1 and 4. Every other width yields an empty
            // node sequence.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            if (XsltConvert.ToDouble(bitSize.Value) == 1)
            {
                output.WriteStringUnchecked("press-release-action");
            }
            else
            {
                if (XsltConvert.ToDouble(bitSize.Value) == 4)
                {
                    output.WriteStringUnchecked("incdec-step");
                }
            }
            // It is wrapped like the unit text, so WriteComObj always receives a node sequence
            // here, even when it is empty.
            XmlQueryNodeSequence functionType = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));

            // The function value reads a different parameter depending on width. Width 1 uses
            // commandType, width 4 uses stepDimming, and other widths write nothing.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            if (XsltConvert.ToDouble(bitSize.Value) == 1)
            {
                // Command types "0" to "4" each map to one name. Any other value leaves the
                // function value empty.
                if (string.Equals(commandType.Value, "0"))
                {
                    output.WriteStringUnchecked("Send0");
                }
                else
                {
                    if (string.Equals(commandType.Value, "1"))
                    {
                        output.WriteStringUnchecked("Send1");
                    }
                    else
                    {
                        if (string.Equals(commandType.Value, "2"))
                        {
                            output.WriteStringUnchecked("Press1_Release0");
                        }
                        else
                        {
                            if (string.Equals(commandType.Value, "3"))
                            {
                                output.WriteStringUnchecked("Press0_Release1");
                            }
                            else
                            {
                                if (string.Equals(commandType.Value, "4"))
                                {
                                    output.WriteStringUnchecked("CyclicSwitch");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For width 4 the step dimming code selects a number. Code 0 gives 255, and from
                // code 1 each step halves the last: 128, 64, 32, 16, 8, 4. For example, "2" gives
                // "64".
                if (XsltConvert.ToDouble(bitSize.Value) == 4)
                {
                    if (string.Equals(stepDimming.Value, "0"))
                    {
                        // Code 0 gives 255 rather than 256, so it breaks the halving pattern that
                        // the other codes follow.
                        output.WriteStringUnchecked("255");
                    }
                    else
                    {
                        if (string.Equals(stepDimming.Value, "1"))
                        {
                            output.WriteStringUnchecked("128");
                        }
                        else
                        {
                            if (string.Equals(stepDimming.Value, "2"))
                            {
                                output.WriteStringUnchecked("64");
                            }
                            else
                            {
                                if (string.Equals(stepDimming.Value, "3"))
                                {
                                    output.WriteStringUnchecked("32");
                                }
                                else
                                {
                                    if (string.Equals(stepDimming.Value, "4"))
                                    {
                                        output.WriteStringUnchecked("16");
                                    }
                                    else
                                    {
                                        if (string.Equals(stepDimming.Value, "5"))
                                        {
                                            output.WriteStringUnchecked("8");
                                        }
                                        else
                                        {
                                            // Code "6" is the last recognized one. Anything beyond
                                            // it writes nothing.
                                            if (string.Equals(stepDimming.Value, "6"))
                                            {
                                                output.WriteStringUnchecked("4");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This is wrapped as a node sequence, the same as the unit and function type.
            XmlQueryNodeSequence functionValue = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));
            // These two are further empty placeholders, built the same way as the earlier pair.
            // They sit after the function value in WriteComObj's argument list.
            XmlQueryItemSequence emptyThird = XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyFourth = XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // This is passed as an empty string, not as a sequence, because that is the type WriteComObj
            // expects in this position.
            string emptyText = "";
            // The bit width is passed to WriteComObj as a node sequence in its own slot, separate from the
            // encoding.
            XmlQueryNodeSequence sizeSequence = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), bitSize);

            // The encoding is chosen by width and format. Widths 2, 4 and 24 never write anything
            // here.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentOutput.xsl", out output);
            if (XsltConvert.ToDouble(bitSize.Value) == 1)
            {
                // At width 1 only format "1" gives an encoding. All other width-1 formats leave it
                // empty.
                if (string.Equals(format.Value, "1"))
                {
                    output.WriteStringUnchecked("bool");
                }
            }
            else
            {
                // At width 8, formats "1" and "3" both map to "signed", and formats "4" and "5"
                // write nothing.
                if (XsltConvert.ToDouble(bitSize.Value) == 8)
                {
                    if (string.Equals(format.Value, "0"))
                    {
                        output.WriteStringUnchecked("unsigned");
                    }
                    else
                    {
                        if (string.Equals(format.Value, "1"))
                        {
                            output.WriteStringUnchecked("signed");
                        }
                        else
                        {
                            if (string.Equals(format.Value, "2"))
                            {
                                output.WriteStringUnchecked("normalized100");
                            }
                            else
                            {
                                if (string.Equals(format.Value, "3"))
                                {
                                    output.WriteStringUnchecked("signed");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Widths 16 and 32 use the same table: "0" gives unsigned, "1" signed and "2"
                    // float.
                    if (XsltConvert.ToDouble(bitSize.Value) == 16)
                    {
                        if (string.Equals(format.Value, "0"))
                        {
                            output.WriteStringUnchecked("unsigned");
                        }
                        else
                        {
                            if (string.Equals(format.Value, "1"))
                            {
                                output.WriteStringUnchecked("signed");
                            }
                            else
                            {
                                if (string.Equals(format.Value, "2"))
                                {
                                    output.WriteStringUnchecked("float");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (XsltConvert.ToDouble(bitSize.Value) == 32)
                        {
                            if (string.Equals(format.Value, "0"))
                            {
                                output.WriteStringUnchecked("unsigned");
                            }
                            else
                            {
                                if (string.Equals(format.Value, "1"))
                                {
                                    output.WriteStringUnchecked("signed");
                                }
                                else
                                {
                                    if (string.Equals(format.Value, "2"))
                                    {
                                        output.WriteStringUnchecked("float");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // encoding is the last fragment opened in this method. After this close, no fragment
            // remains open.
            XmlQueryNodeSequence encoding = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));
            // The argument order must match WriteComObj's signature. The object number, type, unit, function
            // type and value, size and encoding each go in fixed positions, with the empty
            // placeholders between them.
            PRIVALIN.WriteComObj(runtime, parameters, comObjectNumber, dataPointType, emptyFirst, emptySecond, unitText, functionType, functionValue, emptyThird, emptyFourth, emptyText, sizeSequence, encoding);
        }
    }
}
