/*
 * Writes scene and notification elements in the KNXApp schema namespace, driven by application
 * parameter values that WriteParameterValue looks up by name. Each method builds a name such as
 * "Scene_<id>_Enabling" from the id in args[0] (an empty id when args is empty) inside a
 * result-tree fragment. It captures the looked-up value in a second fragment and tests it before
 * writing anything real. When the test passes, it writes the element and its attributes, then
 * calls WriteComObj with a numeric index derived from the id. StartRtfConstruction and
 * EndRtfConstruction redirect the shared runtime output and hand back the writer to use, so every
 * start must be matched by an end in nested order.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Writes one scene element for the id in args[0] only when the parameter
        /// Scene_&lt;id&gt;_Enabling reads exactly "1"; otherwise nothing reaches the output. The
        /// element gets id, name, index and enable-learn attributes and then the content written by
        /// WriteComObj.
        /// </summary>
        private static void WriteScene(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> args) {
            // This first writer is replaced at once by the out argument of StartRtfConstruction;
            // each Start/End call reassigns output to the current destination, so every later
            // write must use the freshly assigned variable.
            XmlQueryOutput output = runtime.Output;
            // Two nested result-tree fragments are opened: the inner one builds the parameter
            // name, the outer one captures what WriteParameterValue writes for it, so the value can be tested before
            // anything reaches the real output.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
            output.WriteStringUnchecked("Scene_");
            output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
            output.WriteStringUnchecked("_Enabling");
            // Closing the inner fragment hands the built name, e.g. "Scene_3_Enabling", to WriteParameterValue; WriteParameterValue's
            // output lands in the outer fragment, not in the file.
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // Closing the outer fragment returns the captured value and restores the writer that
            // was active before it. The comparison is an exact string match, so values such as "
            // 1" or "true" leave the scene out.
            if (string.Equals(runtime.EndRtfConstruction(out output).Value, "1")) {
                output.WriteStartElement("", "scene", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
                // The id attribute copies the text of args[0] as given, with no numeric
                // conversion.
                output.WriteStartAttributeUnchecked("id");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteEndAttributeUnchecked();
                // The name attribute is the Name_Line_1 value, a newline, then the Name_Line_2
                // value. Each inner fragment only builds a parameter name; once it closes, output
                // points back at the attribute, so WriteParameterValue writes straight into it.
                output.WriteStartAttributeUnchecked("name");
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
                output.WriteStringUnchecked("Scene_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Name_Line_1");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                // The separator is written unconditionally, so a scene whose second line is empty
                // still ends its name with "\n".
                output.WriteStringUnchecked("\n");
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
                output.WriteStringUnchecked("Scene_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Name_Line_2");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                output.WriteEndAttributeUnchecked();
                // The index attribute takes the raw text of Scene_<id>_Index; it is not related to
                // the parameterIndex computed below.
                output.WriteStartAttributeUnchecked("index");
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
                output.WriteStringUnchecked("Scene_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Index");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("enable-learn");
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl", out output);
                output.WriteStringUnchecked("Scene_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Learn_Enabling");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                output.WriteEndAttributeUnchecked();
                // The id is turned into a number and shifted into the block starting at 125, e.g.
                // scene 3 gives 3 - 1 + 125 = 127. Under XPath number rules a non-numeric or empty
                // id yields NaN, which is passed on unchanged.
                double parameterIndex = XsltConvert.ToDouble(args.Count == 0 ? "" : args[0].Value) - 1d + 125d;
                // The object type is passed as a text node holding "Scene", not as a plain string.
                XPathNavigator objectType = runtime.TextRtfConstruction("Scene", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Scenes.xsl");
                // WriteComObj takes fixed positional arguments; the empty values fill slots a scene does not
                // use, so their count and order must match WriteComObj's parameter list.
                XmlQueryItemSequence emptyValue1 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue4 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue5 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue6 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue7 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // This slot is a plain string rather than a sequence, so it must keep its position
                // between the sequence arguments.
                string emptyText = "";
                XmlQueryItemSequence emptyValue8 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence emptyValue9 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // Called while the scene element is still open, so whatever WriteComObj writes becomes
                // content of that element.
                WriteComObj(runtime, app, parameterIndex, objectType, emptyValue1, emptyValue2, emptyValue3, emptyValue4, emptyValue5, emptyValue6, emptyValue7, emptyText, emptyValue8, emptyValue9);
                // Closes the scene element opened above; it must follow WriteComObj so the com
                // object output stays inside the element.
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes one notification element for the id in args[0], but only when it is enabled and
        /// WriteComObjGroupAddresses produces some text for it; otherwise nothing is written.
        /// </summary>
        private static void WriteNotification(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> args) {
            XmlQueryOutput output = runtime.Output;
            // The outer fragment opened here receives what WriteParameterValue writes for the
            // enabling parameter.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
            // Same nested capture as for scenes: the inner fragment names the parameter, the outer
            // one holds WriteParameterValue's result for the "1" test.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
            output.WriteStringUnchecked("Notification_");
            output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
            output.WriteStringUnchecked("_Enabling");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // Stays false when the notification is not enabled, so the early return below covers
            // both the disabled case and the case with no group addresses.
            bool hasConditions = false;
            if (string.Equals(runtime.EndRtfConstruction(out output).Value, "1")) {
                // This fragment captures WriteComObjGroupAddresses' output, so the group addresses
                // are only tested here and never written to the file at this point.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
                // WriteComObjGroupAddresses gets the id shifted into the block starting at 145, e.g. notification 2 gives
                // 146; the same offset is used for WriteComObj below.
                XmlQueryItemSequence conditionIndex = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(args.Count == 0 ? "" : args[0].Value) - 1d + 145d, 1, runtime));
                WriteComObjGroupAddresses(runtime, app, conditionIndex);
                // Any non-empty text written by WriteComObjGroupAddresses counts as having conditions; its content is not
                // inspected.
                hasConditions = runtime.EndRtfConstruction(out output).Value.Length > 0;
            }
            // Every fragment opened so far has been closed at this point, so returning leaves the
            // runtime output as it was on entry.
            if (!hasConditions) {
                return;
            }
            // The display-conditions value is captured the same way, because it is tested up to
            // three times when the attributes below are written.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
            output.WriteStringUnchecked("Notification_");
            output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
            output.WriteStringUnchecked("_Display_Conditions");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // Closing the outer fragment restores the real output, so the element below is written
            // to the file and not into a fragment.
            XPathNavigator displayConditions = runtime.EndRtfConstruction(out output);
            output.WriteStartElement("", "notification", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
            output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
            output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
            output.WriteStartAttributeUnchecked("id");
            output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
            output.WriteEndAttributeUnchecked();
            // The display-text value depends on the display-conditions value: "0" uses the 0-to-1
            // single-variation text, "1" the 1-to-0 single-variation text and "2" the 0-to-1
            // double-variation text. Any other value still writes the attribute, but leaves it
            // empty.
            output.WriteStartAttributeUnchecked("display-text");
            if (string.Equals(displayConditions.Value, "0")) {
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
                output.WriteStringUnchecked("Notification_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Text_From_0_To_1_Single_Variation");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            }
            else if (string.Equals(displayConditions.Value, "1")) {
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
                output.WriteStringUnchecked("Notification_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Text_From_1_To_0_Single_Variation");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            }
            else if (string.Equals(displayConditions.Value, "2")) {
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
                output.WriteStringUnchecked("Notification_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Text_From_0_To_1_Double_Variation");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            }
            output.WriteEndAttributeUnchecked();
            // Only the double-variation case ("2") fills display-text-exit, with the 1-to-0 text.
            // For "0" and "1" the attribute is written empty rather than left out.
            output.WriteStartAttributeUnchecked("display-text-exit");
            if (string.Equals(displayConditions.Value, "2")) {
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl", out output);
                output.WriteStringUnchecked("Notification_");
                output.WriteStringUnchecked(args.Count == 0 ? "" : args[0].Value);
                output.WriteStringUnchecked("_Text_From_1_To_0_Double_Variation");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            }
            output.WriteEndAttributeUnchecked();
            // edge restates the display-conditions value as "0-1", "1-0" or "both". An
            // unrecognised value gives an empty edge attribute.
            output.WriteStartAttributeUnchecked("edge");
            if (string.Equals(displayConditions.Value, "0")) {
                output.WriteStringUnchecked("0-1");
            }
            else if (string.Equals(displayConditions.Value, "1")) {
                output.WriteStringUnchecked("1-0");
            }
            else if (string.Equals(displayConditions.Value, "2")) {
                output.WriteStringUnchecked("both");
            }
            output.WriteEndAttributeUnchecked();
            // This is the same value passed to WriteComObjGroupAddresses above, but as a plain
            // double instead of an atomic sequence.
            double parameterIndex = XsltConvert.ToDouble(args.Count == 0 ? "" : args[0].Value) - 1d + 145d;
            // The object type is a text node holding "OnOff", where scenes pass "Scene".
            XPathNavigator objectType = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl");
            // Unlike scenes, notifications pass a "true" node and a numeric 1 in their slots of WriteComObj,
            // with the object type "OnOff"; the positions must match WriteComObj's parameters.
            XmlQueryNodeSequence trueValue = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Notifications.xsl"));
            XmlQueryItemSequence emptyValue1 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyValue2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyValue3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyValue4 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyValue5 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence emptyValue6 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string emptyText = "";
            // The 1 is stored as a double atomic value (type code 1), whereas the empty slots hold
            // strings (type code 2).
            XmlQueryItemSequence oneValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime));
            XmlQueryItemSequence emptyValue7 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // Called before the element is closed, so WriteComObj's output becomes content of the
            // notification element.
            WriteComObj(runtime, app, parameterIndex, objectType, trueValue, emptyValue1, emptyValue2, emptyValue3, emptyValue4, emptyValue5, emptyValue6, emptyText, oneValue, emptyValue7);
            // Closes the notification element after WriteComObj has written its content into it.
            output.WriteEndElement();
        }
    }
}
