/*
 * Writes one venetian blind element's attributes and action objects into the XSLT runtime's
 * current output. The first node of elementId, read as text, becomes the id attribute, and
 * converted to a number it becomes the channel index given to every helper. After the id, type and
 * two-part name attributes are written, a channel parameter is captured into a temporary fragment,
 * mode. That fragment decides two flags on the first of three WriteComObj calls and is then passed
 * to VenetianBlindPriorityComObj. The local output writer is swapped each time a fragment is
 * started or ended, so every StartRtfConstruction must be matched by its EndRtfConstruction before
 * output is used again.
 */
using System;
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
namespace Zenbeto.KNXApp.Configuration.Transform {
    public static partial class XEP {
        /// <summary>
        /// app reaches every helper call, while zoneId and roomId are used only by the final
        /// VenetianBlindPriorityComObj call. When elementId is empty, the id is written empty and
        /// the channel index becomes NaN. The XPath number conversion of an empty string is NaN,
        /// and NaN - 1 + 2 stays NaN.
        /// </summary>
        private static void VenetianBlind(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> zoneId, IList<XPathNavigator> roomId, IList<XPathNavigator> elementId) {
            // output is reassigned through the out parameters of StartRtfConstruction and
            // EndRtfConstruction, so after each pair it points back at the result writer, and any
            // write through it goes to whichever writer is current.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            {
                XmlQueryOutput idOutput = output;
                // The id comes from the first node of elementId as text. When elementId is empty, the attribute is
                // written empty instead of failing.
                idOutput.WriteStringUnchecked((0 < elementId.Count) ? elementId[0].Value : "");
            }
            output.WriteEndAttribute();
            // The type attribute is a fixed literal and does not depend on any input.
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("VenetianBlind");
            output.WriteEndAttribute();
            // The name attribute stays open until the WriteEndAttribute below. Whatever both
            // WriteChannelText calls write to the runtime output, plus the newline between them,
            // therefore forms this single attribute value.
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime firstNameRuntime = runtime;
                IList<XPathNavigator> firstNameApp = app;
                // The index is elementId's value minus 1 plus 2, a net +1. For example, "4" gives 5. The
                // same expression is repeated at every call below, so all of them get the same
                // number.
                XmlQueryItemSequence firstNameChannelIndex = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2, 1, runtime));
                // This call passes part number 1. The second call below is identical except that
                // it passes 2, so the two parts come from the same channel index.
                XmlQueryItemSequence firstNamePart = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                XEP.WriteChannelText(firstNameRuntime, firstNameApp, firstNameChannelIndex, firstNamePart);
            }
            // The newline separates the two parts inside the same attribute value.
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime secondNameRuntime = runtime;
                IList<XPathNavigator> secondNameApp = app;
                XmlQueryItemSequence secondNameChannelIndex = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2, 1, runtime));
                XmlQueryItemSequence secondNamePart = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
                XEP.WriteChannelText(secondNameRuntime, secondNameApp, secondNameChannelIndex, secondNamePart);
            }
            output.WriteEndAttribute();
            // mode is declared outside the block because it must still be in scope for the final
            // VenetianBlindPriorityComObj call.
            XPathNavigator mode;
            {
                // StartRtfConstruction redirects output, so what WriteChannelParameter writes lands in the fragment
                // mode rather than in the result. EndRtfConstruction at 47 hands output back.
                // Writing to the outer output between these calls would go to the wrong place.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                XmlQueryRuntime modeRuntime = runtime;
                IList<XPathNavigator> modeApp = app;
                // Unlike the sequences given to WriteChannelText, WriteChannelParameter and
                // WriteComObj take the channel index as a plain double, computed by the same
                // expression.
                double modeChannelIndex = XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2;
                // Parameter number 3 of the channel is the one whose written value ends up in
                // mode.
                XmlQueryItemSequence modeParameterIndex = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(3, 1, runtime));
                XEP.WriteChannelParameter(modeRuntime, modeApp, modeChannelIndex, modeParameterIndex);
                // mode is read twice below to decide the default and enabled flags. It is also
                // passed on to VenetianBlindPriorityComObj at the end, so it must stay alive until then.
                mode = runtime.EndRtfConstruction(out output);
                XmlQueryRuntime upDownRuntime = runtime;
                IList<XPathNavigator> upDownApp = app;
                double upDownChannelIndex = XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2;
                // The first action is the up/down one. It is the only one of the three whose two
                // node arguments are built from mode. The stop and louvre-step calls pass empty
                // strings in those positions.
                XPathNavigator upDownName = runtime.TextRtfConstruction("UpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                // TextRtfConstruction returns a text fragment directly and takes no out writer, so
                // it needs no matching end call, unlike the two flag fragments below.
                XmlQueryNodeSequence upDownComObjName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Move UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence upDownIsFeedback = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence upDownType = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence upDownAssociatedCommand = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence upDownUnit = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // Both start as null and are always assigned in the two blocks below, even when
                // their fragment is left empty.
                XmlQueryNodeSequence upDownDefault = null;
                XmlQueryNodeSequence upDownTrue = null;
                {
                    // This fragment starts only after the mode fragment has been ended, so each
                    // redirection of output is closed before the next one opens.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                    // The fragment gets "default" only when mode converts to the number zero.
                    // Otherwise it stays empty, and the action is not marked as default.
                    if ((XsltConvert.ToDouble(mode.Value)==0)) {
                        output.WriteStringUnchecked("default");
                    }
                    upDownDefault = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                }
                {
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                    // This is the same test as the block above, so upDownDefault and upDownTrue
                    // are either both filled or both empty. For example, mode text "0" gives
                    // "default" and "true". Mode text "1", or an empty mode that converts to NaN,
                    // gives two empty fragments, since NaN never equals 0.
                    if ((XsltConvert.ToDouble(mode.Value)==0)) {
                        output.WriteStringUnchecked("true");
                    }
                    upDownTrue = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                }
                XmlQueryItemSequence upDownSecondMetaName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence upDownSecondMetaValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // Factor is passed as a plain empty string and size as the number 1, and all three
                // actions use these same values.
                string upDownFactor = "";
                XmlQueryItemSequence upDownSize = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                // Each action builds its own fresh sequences with CreateOrReuse(null, ...). None
                // are shared between the three WriteComObj calls, so changing one action's
                // arguments leaves the others unaffected.
                XEP.WriteComObj(upDownRuntime, upDownApp, upDownChannelIndex, upDownName, upDownComObjName, upDownIsFeedback, upDownType, upDownAssociatedCommand, upDownUnit, upDownDefault, upDownTrue, upDownSecondMetaName, upDownSecondMetaValue, upDownFactor, upDownSize);
            }
            {
                XmlQueryRuntime stopRuntime = runtime;
                IList<XPathNavigator> stopApp = app;
                double stopChannelIndex = XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2;
                XPathNavigator stopName = runtime.TextRtfConstruction("StopMove", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                // Stop and louvre-step both use the object name "StepStop UpDown_App". They differ
                // only in their action name, StopMove versus LouvresStep.
                XmlQueryNodeSequence stopComObjName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("StepStop UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence stopIsFeedback = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopType = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopAssociatedCommand = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopUnit = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // These eight string arguments and the factor are all empty for stop and for
                // louvre-step alike, so only the two names distinguish the two calls.
                XmlQueryItemSequence stopMetaName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopMetaValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopSecondMetaName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence stopSecondMetaValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                string stopFactor = "";
                XmlQueryItemSequence stopSize = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                XEP.WriteComObj(stopRuntime, stopApp, stopChannelIndex, stopName, stopComObjName, stopIsFeedback, stopType, stopAssociatedCommand, stopUnit, stopMetaName, stopMetaValue, stopSecondMetaName, stopSecondMetaValue, stopFactor, stopSize);
            }
            {
                XmlQueryRuntime louvresStepRuntime = runtime;
                IList<XPathNavigator> louvresStepApp = app;
                double louvresStepChannelIndex = XsltConvert.ToDouble((0 < elementId.Count) ? elementId[0].Value : "") - 1 + 2;
                // Apart from this action name, louvre-step is built exactly like the stop action
                // above.
                XPathNavigator louvresStepName = runtime.TextRtfConstruction("LouvresStep", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                XmlQueryNodeSequence louvresStepComObjName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("StepStop UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence louvresStepIsFeedback = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepType = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepAssociatedCommand = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepUnit = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepMetaName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepMetaValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepSecondMetaName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence louvresStepSecondMetaValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                string louvresStepFactor = "";
                XmlQueryItemSequence louvresStepSize = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                // This is the third and last action object, written before the priority step that
                // follows.
                XEP.WriteComObj(louvresStepRuntime, louvresStepApp, louvresStepChannelIndex, louvresStepName, louvresStepComObjName, louvresStepIsFeedback, louvresStepType, louvresStepAssociatedCommand, louvresStepUnit, louvresStepMetaName, louvresStepMetaValue, louvresStepSecondMetaName, louvresStepSecondMetaValue, louvresStepFactor, louvresStepSize);
            }
            // VenetianBlindPriorityComObj runs last, after all actions are written. It receives mode and the input lists in
            // reverse order: elementId, roomId, zoneId, app.
            XEP.VenetianBlindPriorityComObj(runtime, mode, elementId, roomId, zoneId, app);
        }
    }
}
