using System;
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
namespace Zenbeto.KNXApp.Configuration.Transform {
    public static partial class XEP {
        /// <summary>
        /// Writes the function's attributes and then its actions. Attributes must be written before
        /// any child content is emitted, so the three attribute blocks have to stay ahead of the
        /// RTF and action blocks.
        /// </summary>
        private static void VenetianBlind(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> i, IList<XPathNavigator> j, IList<XPathNavigator> k) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            {
                XmlQueryOutput q0 = output;
                // The id comes from the first node of k as text. When k is empty, the attribute is
                // written empty instead of failing.
                q0.WriteStringUnchecked((0 < k.Count) ? k[0].Value : "");
            }
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("VenetianBlind");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime q1 = runtime;
                IList<XPathNavigator> q2 = app;
                // The index is k's value minus 1 plus 2, a net +1. For example, "4" gives 5. The
                // same expression is repeated at every call below, so all of them get the same
                // number.
                XmlQueryItemSequence q4 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2, 1, runtime));
                XmlQueryItemSequence q5 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                // The second number here is 1 and the one at the next call is 2. Both calls write
                // into the still-open name attribute, which makes up the two parts of the name.
                XEP.WriteChannelText(q1, q2, q4, q5);
            }
            // The newline goes inside the name attribute and is the only separator between its two
            // parts.
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime q7 = runtime;
                IList<XPathNavigator> q8 = app;
                XmlQueryItemSequence q10 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2, 1, runtime));
                XmlQueryItemSequence q11 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
                XEP.WriteChannelText(q7, q8, q10, q11);
            }
            output.WriteEndAttribute();
            XPathNavigator q25;
            {
                // StartRtfConstruction redirects output, so what WriteChannelParameter writes lands in the fragment
                // q25 rather than in the result. EndRtfConstruction at 47 hands output back.
                // Writing to the outer output between these calls would go to the wrong place.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                XmlQueryRuntime q20 = runtime;
                IList<XPathNavigator> q21 = app;
                double q23 = XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2;
                XmlQueryItemSequence q24 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(3, 1, runtime));
                XEP.WriteChannelParameter(q20, q21, q23, q24);
                // q25 is read twice below to decide the default and enabled flags. It is also
                // passed on to VenetianBlindPriorityComObj at the end, so it must stay alive until then.
                q25 = runtime.EndRtfConstruction(out output);
                XmlQueryRuntime q26 = runtime;
                IList<XPathNavigator> q27 = app;
                double q29 = XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2;
                // The first action is the up/down one. It is the only one of the three whose two
                // node arguments are built from q25. The stop and louvre-step calls pass empty
                // strings in those positions.
                XPathNavigator q31 = runtime.TextRtfConstruction("UpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                XmlQueryNodeSequence q32 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Move UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence q33 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q34 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q35 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q36 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryNodeSequence q37 = null;
                XmlQueryNodeSequence q38 = null;
                {
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                    // The fragment gets "default" only when q25 converts to the number zero.
                    // Otherwise it stays empty, and the action is not marked as default.
                    if ((XsltConvert.ToDouble(q25.Value)==0)) {
                        output.WriteStringUnchecked("default");
                    }
                    q37 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                }
                {
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl", out output);
                    // The same zero test yields "true" here, so the default marker and this flag
                    // are always set together or not at all.
                    if ((XsltConvert.ToDouble(q25.Value)==0)) {
                        output.WriteStringUnchecked("true");
                    }
                    q38 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                }
                XmlQueryItemSequence q53 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q54 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                string q56 = "";
                XmlQueryItemSequence q57 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                // The argument order is fixed by position: runtime, app, index, action name,
                // command text, four strings, two node sets, two strings, a string and a number.
                // Keep the same order in all three calls.
                XEP.WriteComObj(q26, q27, q29, q31, q32, q33, q34, q35, q36, q37, q38, q53, q54, q56, q57);
            }
            {
                XmlQueryRuntime q58 = runtime;
                IList<XPathNavigator> q59 = app;
                double q61 = XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2;
                XPathNavigator q63 = runtime.TextRtfConstruction("StopMove", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                // Stop and louvre-step share the same command text and differ only in the action
                // name.
                XmlQueryNodeSequence q64 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("StepStop UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence q65 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q66 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q67 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q68 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q69 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q70 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q71 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q72 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                string q76 = "";
                XmlQueryItemSequence q77 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                // These three calls run in a fixed order, and the actions are written in that
                // order: up/down, stop, then louvre step.
                XEP.WriteComObj(q58, q59, q61, q63, q64, q65, q66, q67, q68, q69, q70, q71, q72, q76, q77);
            }
            {
                XmlQueryRuntime q78 = runtime;
                IList<XPathNavigator> q79 = app;
                double q81 = XsltConvert.ToDouble((0 < k.Count) ? k[0].Value : "") - 1 + 2;
                XPathNavigator q83 = runtime.TextRtfConstruction("LouvresStep", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl");
                XmlQueryNodeSequence q84 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("StepStop UpDown_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Venetian.xsl"));
                XmlQueryItemSequence q85 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q86 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q87 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q88 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q89 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q90 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q91 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                XmlQueryItemSequence q92 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                string q96 = "";
                XmlQueryItemSequence q97 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
                XEP.WriteComObj(q78, q79, q81, q83, q84, q85, q86, q87, q88, q89, q90, q91, q92, q96, q97);
            }
            // VenetianBlindPriorityComObj runs last, after all actions are written. It receives q25 and the input lists in
            // reverse order: k, j, i, app.
            XEP.VenetianBlindPriorityComObj(runtime, q25, k, j, i, app);
        }
    }
}
