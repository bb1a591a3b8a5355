/*
 * Builds one RGB dimmer entry on the runtime's shared output writer. Every numeric argument comes
 * from one value: the first id node converted to a double and raised by one. The attributes are
 * written first, with the name attribute assembled from two WriteChannelText calls. The attribute
 * is closed before the two WriteComObj calls, so their output follows the attribute list. The set
 * and status calls share the number, the "RGBValue" type and a width of 24. They differ in name
 * text and in where the "default", "true" and second "RGBValue" values sit.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    
    
    public static partial class XEP {
        /// <summary>
        /// Writes the id, type and name attributes of an RGB dimmer entry on the element that is
        /// already open, then calls WriteComObj twice: once for the colour-set object and once for the
        /// colour-status object. Only the first node of idNodes is ever read. When idNodes is
        /// empty, the id falls back to the empty string.
        /// </summary>
        private static void RgbDimmer(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> firstNodes, IList<XPathNavigator> secondNodes, IList<XPathNavigator> idNodes) {
            // Every write below goes through this one writer, so the order of calls in this method
            // is the order of the output it produces.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            XmlQueryOutput idOutput = output;
            // Starting at -1 and adding one gives index 0, so the lookup reads the first id node;
            // the same pattern is repeated before every later id lookup in this method.
            int idIndex = -1;
            idIndex += 1;
            // The id node's text goes into the attribute as it stands; only the numbers derived
            // from it later pass through a numeric conversion.
            idOutput.WriteStringUnchecked(idIndex < idNodes.Count ? idNodes[idIndex].Value : "");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            // The type value is fixed text and does not depend on any input list.
            output.WriteStringUnchecked("RGBDimmer");
            output.WriteEndAttribute();
            // Everything WriteChannelText writes between here and WriteEndAttribute goes into the value of the
            // name attribute. Both parts must therefore come out as text, since the attribute is
            // still open.
            output.WriteStartAttributeLocalName("name");
            XmlQueryRuntime nameRuntime1 = runtime;
            IList<XPathNavigator> nameApp1 = app;
            // The reuse variable copies a default value, so CreateOrReuse receives nothing to
            // reuse and builds a fresh sequence for this number.
            XmlQueryItemSequence nameNumberSeq1 = default(XmlQueryItemSequence);
            XmlQueryItemSequence nameNumberReuse1 = nameNumberSeq1;
            int nameIdIndex1 = -1;
            nameIdIndex1 += 1;
            // The number passed to WriteChannelText is the id minus 1 plus 2, which is the id plus one. For
            // example, id "7" gives 8. A missing or non-numeric id converts to NaN, and the NaN
            // carries through the arithmetic unchanged.
            nameNumberSeq1 = XmlQueryItemSequence.CreateOrReuse(nameNumberReuse1, XmlILStorageConverter.DoubleToAtomicValue(((XsltConvert.ToDouble((nameIdIndex1 < idNodes.Count ? idNodes[nameIdIndex1].Value : "")) - 1) + 2), 1, runtime));
            XmlQueryItemSequence nameNumber1 = nameNumberSeq1;
            XmlQueryItemSequence namePart1 = default(XmlQueryItemSequence);
            // The second number handed to WriteChannelText is 1 here and 2 for the second name
            // part; it is the only argument that differs between the two calls.
            namePart1 = XmlQueryItemSequence.CreateOrReuse(namePart1, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            WriteChannelText(nameRuntime1, nameApp1, nameNumber1, namePart1);
            // This newline is written inside the still-open name attribute, so the value reads as
            // the first channel text, a line break, then the second channel text.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime nameRuntime2 = runtime;
            IList<XPathNavigator> nameApp2 = app;
            XmlQueryItemSequence nameNumberSeq2 = default(XmlQueryItemSequence);
            XmlQueryItemSequence nameNumberReuse2 = nameNumberSeq2;
            int nameIdIndex2 = -1;
            nameIdIndex2 += 1;
            // The same id-plus-one computation is repeated, so both name parts receive the same
            // number; with id "7", both calls get 8.
            nameNumberSeq2 = XmlQueryItemSequence.CreateOrReuse(nameNumberReuse2, XmlILStorageConverter.DoubleToAtomicValue(((XsltConvert.ToDouble((nameIdIndex2 < idNodes.Count ? idNodes[nameIdIndex2].Value : "")) - 1) + 2), 1, runtime));
            XmlQueryItemSequence nameNumber2 = nameNumberSeq2;
            XmlQueryItemSequence namePart2 = default(XmlQueryItemSequence);
            // Passing 2 here, against 1 above, is what separates the second name part from the
            // first.
            namePart2 = XmlQueryItemSequence.CreateOrReuse(namePart2, XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
            WriteChannelText(nameRuntime2, nameApp2, nameNumber2, namePart2);
            // The attribute must be closed before WriteComObj runs. After this point, no more attribute text
            // can be added to the entry.
            output.WriteEndAttribute();
            XmlQueryRuntime setRuntime = runtime;
            IList<XPathNavigator> setApp = app;
            int setIdIndex = -1;
            setIdIndex += 1;
            // The set object's number is the same id-plus-one value, kept as a plain double rather
            // than a sequence; with id "3" it is 4, matching the name parts and the status call.
            double setNumber = ((XsltConvert.ToDouble((setIdIndex < idNodes.Count ? idNodes[setIdIndex].Value : "")) - 1) + 2);
            // TextRtfConstruction wraps the string in a result-tree fragment whose single text
            // node holds it, with the second argument as its base URI.
            XPathNavigator setType = runtime.TextRtfConstruction("RGBValue", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl");
            XmlQueryNodeSequence setNameSeq = default(XmlQueryNodeSequence);
            // The set name is built as a text-node sequence, like the type, and is the value that
            // tells this object apart from the status object.
            setNameSeq = XmlQueryNodeSequence.CreateOrReuse(setNameSeq, runtime.TextRtfConstruction("RGB_Value_Set_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence setName = setNameSeq;
            XmlQueryItemSequence setEmptySeq1 = default(XmlQueryItemSequence);
            // Each empty-string slot is built as its own new sequence rather than shared, so
            // WriteComObj receives a separate object for every empty argument.
            setEmptySeq1 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty1 = setEmptySeq1;
            XmlQueryItemSequence setEmptySeq2 = default(XmlQueryItemSequence);
            setEmptySeq2 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty2 = setEmptySeq2;
            XmlQueryItemSequence setEmptySeq3 = default(XmlQueryItemSequence);
            setEmptySeq3 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty3 = setEmptySeq3;
            XmlQueryItemSequence setEmptySeq4 = default(XmlQueryItemSequence);
            setEmptySeq4 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty4 = setEmptySeq4;
            XmlQueryNodeSequence setDefaultSeq = default(XmlQueryNodeSequence);
            // Unlike the empty slots, which are atomic strings, "default" is passed as a text
            // node, in the same form as the type and name.
            setDefaultSeq = XmlQueryNodeSequence.CreateOrReuse(setDefaultSeq, runtime.TextRtfConstruction("default", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence setDefault = setDefaultSeq;
            XmlQueryNodeSequence setFlagSeq = default(XmlQueryNodeSequence);
            // The "true" flag is also a text node; in this call it comes right after "default".
            setFlagSeq = XmlQueryNodeSequence.CreateOrReuse(setFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence setFlag = setFlagSeq;
            XmlQueryItemSequence setEmptySeq5 = default(XmlQueryItemSequence);
            setEmptySeq5 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty5 = setEmptySeq5;
            XmlQueryItemSequence setEmptySeq6 = default(XmlQueryItemSequence);
            setEmptySeq6 = XmlQueryItemSequence.CreateOrReuse(setEmptySeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence setEmpty6 = setEmptySeq6;
            // The text argument is a plain string and is empty in both WriteComObj calls.
            string setText = "";
            XmlQueryItemSequence setBits = default(XmlQueryItemSequence);
            // The width 24 is passed as a numeric sequence, and the status call passes the same
            // value.
            setBits = XmlQueryItemSequence.CreateOrReuse(setBits, XmlILStorageConverter.DoubleToAtomicValue(24, 1, runtime));
            // WriteComObj takes its arguments by position. In this call, the "default" and "true" values sit
            // in the ninth and tenth value slots. The status call below places them differently,
            // so reordering either list changes the meaning of what WriteComObj writes.
            WriteComObj(setRuntime, setApp, setNumber, setType, setName, setEmpty1, setEmpty2, setEmpty3, setEmpty4, setDefault, setFlag, setEmpty5, setEmpty6, setText, setBits);
            XmlQueryRuntime statusRuntime = runtime;
            IList<XPathNavigator> statusApp = app;
            int statusIdIndex = -1;
            statusIdIndex += 1;
            // The status object recomputes the same id-plus-one number from the first id node, so
            // both objects always carry equal numbers.
            double statusNumber = ((XsltConvert.ToDouble((statusIdIndex < idNodes.Count ? idNodes[statusIdIndex].Value : "")) - 1) + 2);
            XPathNavigator statusType = runtime.TextRtfConstruction("RGBValue", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl");
            XmlQueryNodeSequence statusNameSeq = default(XmlQueryNodeSequence);
            // The status name differs from the set name only in its middle word, so the set name
            // and the status name both end in the same suffix.
            statusNameSeq = XmlQueryNodeSequence.CreateOrReuse(statusNameSeq, runtime.TextRtfConstruction("RGB_Value_Status_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence statusName = statusNameSeq;
            XmlQueryNodeSequence statusFlagSeq = default(XmlQueryNodeSequence);
            // In the status call, "true" goes directly after the name, in the slot where the set
            // call has its first empty string.
            statusFlagSeq = XmlQueryNodeSequence.CreateOrReuse(statusFlagSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence statusFlag = statusFlagSeq;
            XmlQueryItemSequence statusEmptySeq1 = default(XmlQueryItemSequence);
            statusEmptySeq1 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty1 = statusEmptySeq1;
            XmlQueryNodeSequence statusValueTypeSeq = default(XmlQueryNodeSequence);
            // A second "RGBValue" text node sits two slots after the flag; the set call has an
            // empty string in that position.
            statusValueTypeSeq = XmlQueryNodeSequence.CreateOrReuse(statusValueTypeSeq, runtime.TextRtfConstruction("RGBValue", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_RGBDimmer.xsl"));
            XmlQueryNodeSequence statusValueType = statusValueTypeSeq;
            XmlQueryItemSequence statusEmptySeq2 = default(XmlQueryItemSequence);
            statusEmptySeq2 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty2 = statusEmptySeq2;
            XmlQueryItemSequence statusEmptySeq3 = default(XmlQueryItemSequence);
            statusEmptySeq3 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty3 = statusEmptySeq3;
            XmlQueryItemSequence statusEmptySeq4 = default(XmlQueryItemSequence);
            statusEmptySeq4 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty4 = statusEmptySeq4;
            XmlQueryItemSequence statusEmptySeq5 = default(XmlQueryItemSequence);
            statusEmptySeq5 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty5 = statusEmptySeq5;
            XmlQueryItemSequence statusEmptySeq6 = default(XmlQueryItemSequence);
            statusEmptySeq6 = XmlQueryItemSequence.CreateOrReuse(statusEmptySeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence statusEmpty6 = statusEmptySeq6;
            string statusText = "";
            XmlQueryItemSequence statusBits = default(XmlQueryItemSequence);
            // The status object uses the same width of 24 as the set object.
            statusBits = XmlQueryItemSequence.CreateOrReuse(statusBits, XmlILStorageConverter.DoubleToAtomicValue(24, 1, runtime));
            // Runs after the set call, so the status object's output follows the set object's. Its
            // list has no "default" value: the flag, an empty string and the value type come
            // first, followed by five empty strings, the text and the width.
            WriteComObj(statusRuntime, statusApp, statusNumber, statusType, statusName, statusFlag, statusEmpty1, statusValueType, statusEmpty2, statusEmpty3, statusEmpty4, statusEmpty5, statusEmpty6, statusText, statusBits);
        }
    }
}
