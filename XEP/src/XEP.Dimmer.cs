/*
 * Writes the attributes and communication objects for one dimmer element through the XSLT runtime,
 * then passes the remaining work to DimmerDimAndStatusComObjs. The element id text is converted by
 * XSLT number rules, and every position passed on is that number plus one. Output from
 * WriteChannelParameter is captured in a temporary result-tree fragment. That fragment decides
 * whether the OnOff object gets its "default" and "true" values, and it is also handed to the
 * final call. Output is redirected into fragments and back several times, so the start and end
 * calls must stay paired and in order.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    using System.Collections;
    using System.CodeDom.Compiler;
    
    
    public static partial class XEP {
        
        /// <summary>
        ///Writes the attributes of a dimmer function followed by its OnOff and PriorityOnOff objects
        ///</summary>
        /// <param name="runtime">XmlQueryRuntime class for the function</param>
        /// <param name="app">nodes passed in as a parameter</param>
        /// <param name="zoneId">nodes passed in as a parameter</param>
        /// <param name="roomId">nodes passed in as a parameter</param>
        /// <param name="elementId">nodes passed in as a parameter</param>
        private static void  Dimmer(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> zoneId, IList<XPathNavigator> roomId, IList<XPathNavigator> elementId) {
            // output is reassigned through the out parameters of the fragment calls below, so each
            // StartRtfConstruction must be matched by EndRtfConstruction before anything is
            // written to the element again.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            // An empty elementId gives an empty id rather than throwing.
            output.WriteStringUnchecked(((elementId.Count > 0) ? elementId[0].Value : ""));
            output.WriteEndAttribute();
            // The type attribute is always the fixed text Dimmer, whatever the inputs hold.
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("Dimmer");
            output.WriteEndAttribute();
            // The name attribute text is made of two WriteChannelText results for the same
            // position, called with 1 and then 2 as the last argument.
            output.WriteStartAttributeLocalName("name");
            // The position is the numeric value of elementId[0] plus one, computed as (x - 1) + 2. For
            // example, "5" gives 6. Empty or non-numeric text converts to NaN under XSLT rules,
            // and NaN propagates through the arithmetic.
            WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((elementId.Count > 0) ? elementId[0].Value : "")) - 1d) + 2d, 1, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime)))));
            // The newline separates the two texts inside the attribute value; for element id 5,
            // both calls receive position 6.
            output.WriteStringUnchecked("\n");
            WriteChannelText(runtime, app, XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((elementId.Count > 0) ? elementId[0].Value : "")) - 1d) + 2d, 1, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime)))));
            // The name attribute stays open across both WriteChannelText calls, so their output lands inside it.
            output.WriteEndAttribute();
            // Opens a temporary fragment so that WriteChannelParameter's output for position
            // elementId + 1, with 3 as its last argument, is captured instead of being written
            // into the element.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl", out output);
            WriteChannelParameter(runtime, app, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((elementId.Count > 0) ? elementId[0].Value : "")) - 1d) + 2d), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue(3d, 1, runtime)))));
            // level holds the fragment text and is read by both tests below and by DimmerDimAndStatusComObjs at the end.
            System.Xml.XPath.XPathNavigator level = runtime.EndRtfConstruction(out output);
            // Uses the same elementId[0] + 1 formula, so the OnOff and PriorityOnOff calls receive equal
            // positions.
            double onOffPosition = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((elementId.Count > 0) ? elementId[0].Value : "")) - 1d) + 2d;
            // The name and app arguments for OnOff are text fragments built directly from fixed
            // strings rather than from captured output.
            System.Xml.XPath.XPathNavigator onOffName = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl");
            XmlQueryNodeSequence onOffApp = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.TextRtfConstruction("OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl"));
            // Each flag is built as its own fragment that holds the word only when level converts
            // to exactly 1 and is empty otherwise. Empty or non-numeric level text converts to
            // NaN, which never equals 1, so both flags stay empty in that case.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl", out output);
            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(level.Value) == 1d) {
                output.WriteStringUnchecked("default");
            }
            XmlQueryNodeSequence defaultValue = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl", out output);
            // This is the same test as above, so for level 1 this fragment holds true, and for a
            // level of 0 or 2 it is empty.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(level.Value) == 1d) {
                output.WriteStringUnchecked("true");
            }
            XmlQueryNodeSequence trueValue = XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.EndRtfConstruction(out output));
            // The OnOff object receives empty strings for every other optional argument, the two
            // flag fragments in their slots, an empty string, and a final number 1.
            WriteComObj(runtime, app, onOffPosition, onOffName, onOffApp, XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime))))
                        , defaultValue, trueValue, XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime)))));
            // PriorityOnOff uses the same position but the Forced_App text, leaves both flag slots
            // empty, and ends with the number 2 instead of 1.
            WriteComObj(runtime, app, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((elementId.Count > 0) ? elementId[0].Value : "")) - 1d) + 2d), runtime.TextRtfConstruction("PriorityOnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl"), XmlQueryNodeSequence.CreateOrReuse(default(XmlQueryNodeSequence), runtime.TextRtfConstruction("Forced_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Dimmer.xsl")), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                        XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", XmlQueryItemSequence.CreateOrReuse(default(XmlQueryItemSequence), ((XPathItem) (XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime)))));
            // zoneId and roomId are used only here, passed in the opposite order from this
            // method's own parameters, together with the level fragment computed above.
            DimmerDimAndStatusComObjs(runtime, level, elementId, roomId, zoneId, app);
        }
    }
}
