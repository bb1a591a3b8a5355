/*
 * Writes one relay block into the current XSLT output through the XmlQueryRuntime writer: it sets
 * the id, type and name attributes on the element already open, then adds four entries through
 * WriteComObj. The name is built from two parameter values. Each value is looked up by
 * WriteParameterValue using a key that is assembled as a temporary result tree fragment. The
 * numbers of the four entries come from the block number. They use the formula (block - 1) *
 * NUM_ELEMENT_COMOBJS + 161 + offset, where the offset runs from 0 to 3.
 */
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;

namespace Zenbeto.KNXApp.Configuration.Transform {
	public static partial class PRIVALIN {

		/// <summary>
		/// Only the first node of blockNumber is read; every use falls back to an empty string when
		/// the list is empty.
		/// </summary>
		private static void RelayTemplate(XmlQueryRuntime	runtime,
			IList<XPathNavigator>	app,
			IList<XPathNavigator>	i,
			IList<XPathNavigator>	j,
			IList<XPathNavigator>	blockNumber) {
			// This local is reassigned through the out parameters of the fragment calls below, so
			// later writes go to whichever writer is current at that point.
			XmlQueryOutput output = runtime.Output;
			// Attributes must all be written before WriteComObj adds any content, so this order cannot move
			// below the WriteComObj calls.
			output.WriteStartAttributeLocalName("id");
			// An empty blockNumber gives an empty id rather than an error.
			output.WriteStringUnchecked((0 < blockNumber.Count ? blockNumber[0].Value : ""));
			output.WriteEndAttribute();
			output.WriteStartAttributeLocalName("type");
			output.WriteStringUnchecked("Relay");
			output.WriteEndAttribute();
			// The name attribute stays open across both fragment builds, so both looked-up values
			// land inside it.
			output.WriteStartAttributeLocalName("name");
			// This redirects output to a fresh fragment writer; the key text written next goes
			// into that fragment, not into the attribute.
			runtime.StartRtfConstruction(
				"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl",
				out output);
			output.WriteStringUnchecked("Block_");
			output.WriteStringUnchecked((0 < blockNumber.Count ? blockNumber[0].Value : ""));
			// For block 3 the finished key reads Block_3_Name_Relay_Line_1.
			output.WriteStringUnchecked("_Name_Relay_Line_1");
			// EndRtfConstruction closes the key fragment and hands the attribute writer back
			// through output before WriteParameterValue writes the looked-up value into the name
			// attribute.
			WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
			// A newline separates the first and second looked-up values inside the single name
			// attribute.
			output.WriteStringUnchecked("\n");
			// The same start, key, end sequence repeats for the second value, this time with the
			// Line_2 suffix.
			runtime.StartRtfConstruction(
				"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl",
				out output);
			output.WriteStringUnchecked("Block_");
			output.WriteStringUnchecked((0 < blockNumber.Count ? blockNumber[0].Value : ""));
			output.WriteStringUnchecked("_Name_Relay_Line_2");
			WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
			// This closes name only after both values have been written; closing it earlier would
			// leave the second value outside the attribute.
			output.WriteEndAttribute();
			WriteComObj(
				runtime,
				app,
				(XsltConvert.ToDouble((0 < blockNumber.Count ? blockNumber[0].Value : "")) -
					1) *
					XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 0,
				runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl"),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				"",
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
			// This entry uses offset 1, giving 170 for the same example, and otherwise passes the
			// same arguments as the first entry apart from its label.
			WriteComObj(
				runtime,
				app,
				(XsltConvert.ToDouble((0 < blockNumber.Count ? blockNumber[0].Value : "")) -
					1) *
					XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 1,
				runtime.TextRtfConstruction("Lock", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl"),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				"",
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
			// This entry uses offset 2. It is the only one that passes 2 instead of 1 in the
			// numeric argument near the end of the list.
			WriteComObj(
				runtime,
				app,
				(XsltConvert.ToDouble((0 < blockNumber.Count ? blockNumber[0].Value : "")) -
					1) *
					XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 2,
				runtime.TextRtfConstruction("PriorityOnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl"),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				"",
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
			// This entry uses offset 3, giving 172 in the example. It repeats the OnOff label of
			// the first entry, but fills the next two arguments with text fragments "true" and
			// "OnOff" instead of empty strings.
			WriteComObj(
				runtime,
				app,
				(XsltConvert.ToDouble((0 < blockNumber.Count ? blockNumber[0].Value : "")) -
					1) *
					XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 3,
				runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl"),
				XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl")),
				XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Relay.xsl")),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)),
				"",
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)),
				XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
		}
	}
}
