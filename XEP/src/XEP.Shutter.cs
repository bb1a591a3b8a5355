namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class XEP {
        
        // Function Shutter
        private static void Shutter(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> first, IList<XPathNavigator> second, IList<XPathNavigator> ids) {
            string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Shutter.xsl";
            XmlQueryOutput output = runtime.Output;
            string id = ((ids.Count > 0) ? ids[0].Value : "");
            // The channel number is id + 1, so an id of "3" gives 4. An empty or non-numeric id
            // gives NaN, and NaN is passed to every call below.
            double position = XsltConvert.ToDouble(id) - 1d + 2d;
            Func<double, XmlQueryItemSequence> number = value => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(value, 1, runtime));
            Func<XmlQueryItemSequence> emptyText = () => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // Create Attribute
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(id);
            output.WriteEndAttribute();
            // Create Attribute
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("RollingShutter");
            output.WriteEndAttribute();
            // Create Attribute
            output.WriteStartAttributeLocalName("name");
            WriteChannelText(runtime, app, number(position), number(1d));
            output.WriteStringUnchecked("\n");
            WriteChannelText(runtime, app, number(position), number(2d));
            output.WriteEndAttribute();
            // StartRtfConstruction replaces output with a fragment writer, so
            // WriteChannelParameter writes into rtf, not into the entry. EndRtfConstruction hands
            // the previous output back.
            runtime.StartRtfConstruction(baseUri, out output);
            WriteChannelParameter(runtime, app, position, number(3d));
            XPathNavigator rtf = runtime.EndRtfConstruction(out output);
            // Each call builds a new fragment that holds the text only when the value in rtf
            // converts to 0. For any other value, including NaN from empty text, the fragment is
            // empty, so "default" and "true" reach the up/down object only when that parameter is
            // 0.
            Func<string, XmlQueryNodeSequence> whenZero = text => {
                XmlQueryOutput rtfOutput;
                runtime.StartRtfConstruction(baseUri, out rtfOutput);
                if (XsltConvert.ToDouble(rtf.Value) == 0d) {
                    rtfOutput.WriteStringUnchecked(text);
                }
                return XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out rtfOutput));
            };
            // Invoke Function
            WriteComObj(runtime, app, position, runtime.TextRtfConstruction("UpDown", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Move UpDown_App", baseUri)), emptyText(), emptyText(), emptyText(), emptyText(), whenZero("default"), whenZero("true"), emptyText(), emptyText(), "", number(1d));
            // Invoke Function
            WriteComObj(runtime, app, position, runtime.TextRtfConstruction("StopMove", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("StepStop UpDown_App", baseUri)), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), "", number(1d));
            // Invoke Function
            WriteComObj(runtime, app, position, runtime.TextRtfConstruction("PriorityUpDown", baseUri), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Forced_App", baseUri)), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), emptyText(), "", number(2d));
        }
    }
}
