/*
 * Writes the attributes and communication objects that describe one relay channel into the current
 * output element of an XSL transformation. Relay first sets the id, type and name attributes,
 * filling the name from two WriteChannelText calls, and then emits three WriteComObj entries.
 * Every call gets the same channel number, which is derived from the incoming id. All output goes
 * through the shared runtime.Output writer, so the order of the calls is the order of the result.
 */
#pragma warning disable 1591

namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Only app and idParam are read here. The id comes from the first node of idParam, and an
        /// empty sequence is treated as an empty string rather than as an error.
        /// </summary>
        private static void Relay(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> firstParam, IList<XPathNavigator> secondParam, IList<XPathNavigator> idParam) {
            XmlQueryOutput output = runtime.Output;
            // The attributes are written before the WriteComObj calls so that they belong to the
            // element that is still open on the writer.
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(0 >= idParam.Count ? "" : idParam[0].Value);
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("Relay");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            // The channel number is the id converted with XPath number rules, minus 1 and plus 2.
            // For id "3" that gives 3 - 1 + 2 = 4. An empty or non-numeric id converts to NaN, so
            // the result is also NaN. Both WriteChannelText calls write into the open name
            // attribute, and this first call passes 1 as its second argument.
            WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(0 >= idParam.Count ? "" : idParam[0].Value) - 1d + 2d, 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime)));
            // A literal newline separates the two channel texts, so the name attribute holds two
            // lines.
            output.WriteStringUnchecked("\n");
            // Uses the same channel number as the call above, but passes 2 as its second argument.
            WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(0 >= idParam.Count ? "" : idParam[0].Value) - 1d + 2d, 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime)));
            output.WriteEndAttribute();
            // The first communication object uses the text values "OnOff" and "OnOff_App". The
            // eight optional slots are empty strings, a separate plain argument is an empty
            // string, and the final numeric argument is 1.
            WriteComObj(runtime, app, XsltConvert.ToDouble(0 >= idParam.Count ? "" : idParam[0].Value) - 1d + 2d, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl"), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl")), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime)));
            // Built like the call above, but with the text values "PriorityOnOff" and
            // "Forced_App", and with 2 as the final numeric argument.
            WriteComObj(runtime, app, XsltConvert.ToDouble(0 >= idParam.Count ? "" : idParam[0].Value) - 1d + 2d, runtime.TextRtfConstruction("PriorityOnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl"), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Forced_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl")), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime)));
            // Uses the "OnOff" type again with the label "Info OnOff_App". Unlike the other two
            // calls, it fills two of the optional slots, the first with "true" and the third with
            // "OnOff". The final numeric argument is 1.
            WriteComObj(runtime, app, XsltConvert.ToDouble(0 >= idParam.Count ? "" : idParam[0].Value) - 1d + 2d, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl"), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Info OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl")), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Relay.xsl")), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)), "", XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime)));
        }
    }
}

#pragma warning restore 1591
