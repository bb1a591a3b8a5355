/*
 * Writes XML for two kinds of numbered entries through the query runtime's current output writer:
 * a notification element, and the attributes and communication objects of an on/off light. Each
 * method reads the entry number from the first node of a node list, uses "" when that list is
 * empty, and converts it to a double to get a shifted slot number. That slot number is passed to
 * shared helpers (WriteChannelParameter, WriteChannelFunction, WriteChannelText, WriteComObj),
 * which write into whatever output is current when they are called. Notification briefly redirects
 * output into temporary text fragments so it can inspect values before writing anything. Because
 * output is written in sequence, the order of calls decides the order of attributes and child
 * objects.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Collections.Generic;

namespace Zenbeto.KNXApp.Configuration.Transform {
	public static partial class XEP {
		
		/// <summary>
		/// Writes one notification element for the entry whose number is the first node of index.
		/// The element is written only if WriteChannelFunction produces non-empty text (the channel is in use), or
		/// DEBUG_COMOBJ is true. With an empty index every read of it falls back to "", so the id
		/// attribute is empty.
		/// </summary>
		private static void Notification(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> index) {
			// The local output is reassigned by every StartRtfConstruction and EndRtfConstruction
			// call below. It must always be the writer returned by the most recent of these calls,
			// or content lands in the wrong tree.
			XmlQueryOutput output = runtime.Output;
			int indexPos = -1;
			indexPos++;
			// Worked example: a first index node of "3" gives 3 - 1 + 59 = 61, which becomes the
			// slot used by every helper call here. An empty index converts "" to NaN under XPath
			// number rules, so the slot is NaN.
			double textIndex = XsltConvert.ToDouble(indexPos >= index.Count ? "" : index[indexPos].Value) - 1d + 59d;
			// The edge code is built as a separate text fragment, so it can be compared as a
			// string several times below. "2" is the number of the entry's parameter that holds
			// the code.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl", out output);
			XmlQueryRuntime edgeRuntime = runtime;
			IList<XPathNavigator> edgeApp = app;
			double edgeIndex = textIndex;
			// The sequence starts as default (null), so CreateOrReuse allocates a new one to hold
			// the default text.
			XmlQueryNodeSequence edgeDefault = default(XmlQueryNodeSequence);
			edgeDefault = XmlQueryNodeSequence.CreateOrReuse(edgeDefault, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl"));
			WriteChannelParameter(edgeRuntime, edgeApp, edgeIndex, edgeDefault);
			// Ending the fragment restores output to the enclosing writer. The edge navigator's
			// Value is the whole text the parameter helper wrote, or the default when nothing else
			// applies.
			XPathNavigator edge = runtime.EndRtfConstruction(out output);
			// WriteChannelFunction writes into a second fragment that is only measured, never copied to the output.
			// Its length decides whether the notification exists at all.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl", out output);
			WriteChannelFunction(runtime, app, textIndex);
			// These caches start as default so each CreateOrReuse below allocates fresh. They are
			// declared before the test so both branches of the display-text choice can use them.
			int idPos;
			XmlQueryItemSequence enterIndexSeq = default(XmlQueryItemSequence);
			XmlQueryNodeSequence enterTextSeq = default(XmlQueryNodeSequence);
			XmlQueryItemSequence exitIndexSeq = default(XmlQueryItemSequence);
			XmlQueryNodeSequence exitTextSeq = default(XmlQueryNodeSequence);
			XmlQueryItemSequence exitAttrIndexSeq = default(XmlQueryItemSequence);
			XmlQueryNodeSequence exitAttrTextSeq = default(XmlQueryNodeSequence);
			XmlQueryItemSequence emptySeq1 = default(XmlQueryItemSequence);
			XmlQueryNodeSequence trueSeq = default(XmlQueryNodeSequence);
			XmlQueryItemSequence emptySeq2 = default(XmlQueryItemSequence), emptySeq3 = default(XmlQueryItemSequence), emptySeq4 = default(XmlQueryItemSequence), emptySeq5 = default(XmlQueryItemSequence), emptySeq6 = default(XmlQueryItemSequence), emptySeq7 = default(XmlQueryItemSequence), emptySeq8 = default(XmlQueryItemSequence), oneSeq = default(XmlQueryItemSequence);
			// EndRtfConstruction both closes the measured fragment and switches output back, so
			// the function text is discarded and the element below goes to the real output. A true
			// DEBUG_COMOBJ value forces the element even when that text is empty.
			if (runtime.EndRtfConstruction(out output).Value.Length > 0 || XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime))) {
				// The msxsl namespace declaration is emitted on every notification element.
				output.WriteStartElement("", "notification", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
				output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
				output.WriteStartAttributeUnchecked("id");
				XmlQueryOutput idOutput = output;
				idPos = -1;
				idPos++;
				// The id is the raw text of the first index node, not the shifted slot, so index
				// "3" gives id="3".
				idOutput.WriteStringUnchecked(idPos >= index.Count ? "" : index[idPos].Value);
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("display-text");
				// The edge is compared numerically here but as a string at the later checks.
				// Values 0 and 2 read text selector "0"; value 1 reads selector "1". Any other
				// value leaves display-text present but empty.
				if ((XsltConvert.ToDouble(edge.Value) == 0d || XsltConvert.ToDouble(edge.Value) == 2d)) {
					XmlQueryRuntime enterRuntime = runtime;
					IList<XPathNavigator> enterApp = app;
					// WriteChannelText takes its slot as an item sequence, so the double slot is
					// wrapped as a single atomic value.
					enterIndexSeq = XmlQueryItemSequence.CreateOrReuse(enterIndexSeq, XmlILStorageConverter.DoubleToAtomicValue(textIndex, 1, runtime));
					XmlQueryItemSequence enterIndex = enterIndexSeq;
					enterTextSeq = XmlQueryNodeSequence.CreateOrReuse(enterTextSeq, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl"));
					WriteChannelText(enterRuntime, enterApp, enterIndex, enterTextSeq);
				} else {
					// Only reached when the edge is neither 0 nor 2.
					if ((XsltConvert.ToDouble(edge.Value) == 1d)) {
						XmlQueryRuntime exitRuntime = runtime;
						IList<XPathNavigator> exitApp = app;
						exitIndexSeq = XmlQueryItemSequence.CreateOrReuse(exitIndexSeq, XmlILStorageConverter.DoubleToAtomicValue(textIndex, 1, runtime));
						XmlQueryItemSequence exitIndex = exitIndexSeq;
						exitTextSeq = XmlQueryNodeSequence.CreateOrReuse(exitTextSeq, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl"));
						WriteChannelText(exitRuntime, exitApp, exitIndex, exitTextSeq);
					}
				}
				output.WriteEndAttributeUnchecked();
				// Only the "2" edge adds a second text, read with selector "1". So edge "2" yields
				// display-text from selector "0" and display-text-exit from selector "1".
				if (string.Equals(edge.Value, "2")) {
					output.WriteStartAttributeUnchecked("display-text-exit");
					XmlQueryRuntime exitAttrRuntime = runtime;
					IList<XPathNavigator> exitAttrApp = app;
					exitAttrIndexSeq = XmlQueryItemSequence.CreateOrReuse(exitAttrIndexSeq, XmlILStorageConverter.DoubleToAtomicValue(textIndex, 1, runtime));
					XmlQueryItemSequence exitAttrIndex = exitAttrIndexSeq;
					exitAttrTextSeq = XmlQueryNodeSequence.CreateOrReuse(exitAttrTextSeq, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl"));
					WriteChannelText(exitAttrRuntime, exitAttrApp, exitAttrIndex, exitAttrTextSeq);
					output.WriteEndAttributeUnchecked();
				}
				// The attribute maps the edge: "0" becomes "0-1", "1" becomes "1-0", and "2"
				// becomes "both". Any other text yields an empty edge attribute, which is still
				// written.
				output.WriteStartAttributeUnchecked("edge");
				if (string.Equals(edge.Value, "0")) {
					output.WriteStringUnchecked("0-1");
				} else {
					if (string.Equals(edge.Value, "1")) {
						output.WriteStringUnchecked("1-0");
					} else {
						if (string.Equals(edge.Value, "2")) {
							output.WriteStringUnchecked("both");
						}
					}
				}
				output.WriteEndAttributeUnchecked();
				// The notification's object is described by WriteComObj, using the same shifted slot, type
				// "OnOff", the fixed "true" flag, empty optional arguments and mode 1. The
				// argument order must match WriteComObj's parameter list.
				XmlQueryRuntime objRuntime = runtime;
				IList<XPathNavigator> objApp = app;
				double objIndex = textIndex;
				// The type argument is passed as a single text navigator, while the remaining
				// arguments are sequences.
				XPathNavigator objType = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl");
				// The first optional argument sits in WriteComObj's name position, so this object
				// gets an empty name. The "true" flag follows it.
				emptySeq1 = XmlQueryItemSequence.CreateOrReuse(emptySeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg1 = emptySeq1;
				trueSeq = XmlQueryNodeSequence.CreateOrReuse(trueSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Notifications.xsl"));
				XmlQueryNodeSequence objArg2 = trueSeq;
				emptySeq2 = XmlQueryItemSequence.CreateOrReuse(emptySeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg3 = emptySeq2;
				emptySeq3 = XmlQueryItemSequence.CreateOrReuse(emptySeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg4 = emptySeq3;
				emptySeq4 = XmlQueryItemSequence.CreateOrReuse(emptySeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg5 = emptySeq4;
				emptySeq5 = XmlQueryItemSequence.CreateOrReuse(emptySeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg6 = emptySeq5;
				emptySeq6 = XmlQueryItemSequence.CreateOrReuse(emptySeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg7 = emptySeq6;
				emptySeq7 = XmlQueryItemSequence.CreateOrReuse(emptySeq7, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg8 = emptySeq7;
				emptySeq8 = XmlQueryItemSequence.CreateOrReuse(emptySeq8, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
				XmlQueryItemSequence objArg9 = emptySeq8;
				// The plain string argument is empty for this object.
				string objText = "";
				// Mode value 1 is passed as a one-item double sequence.
				oneSeq = XmlQueryItemSequence.CreateOrReuse(oneSeq, XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime));
				WriteComObj(objRuntime, objApp, objIndex, objType, objArg1, objArg2, objArg3, objArg4, objArg5, objArg6, objArg7, objArg8, objArg9, objText, oneSeq);
				// Closes the notification element, so whatever WriteComObj wrote becomes its child
				// content.
				output.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Writes the attributes and child objects of an on/off light function for the entry whose
		/// number is the first node of number; parameter1 and parameter2 are not read. The
		/// attributes must be written before WriteComObj adds any child content.
		/// </summary>
		private static void LightOnOff(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> parameter1, IList<XPathNavigator> parameter2, IList<XPathNavigator> number) {
			// Writes directly into the caller's open element, so that element must still accept
			// attributes when this method starts.
			XmlQueryOutput output = runtime.Output;
			output.WriteStartAttributeLocalName("id");
			XmlQueryOutput idOutput = output;
			int idPos = -1;
			idPos++;
			// The id is the raw first node of number. An empty list writes an empty id.
			idOutput.WriteStringUnchecked(idPos >= number.Count ? "" : number[idPos].Value);
			output.WriteEndAttribute();
			// The type attribute is always the fixed text "Light".
			output.WriteStartAttributeLocalName("type");
			output.WriteStringUnchecked("Light");
			output.WriteEndAttribute();
			// The name attribute joins two channel texts for the same slot with a newline: line
			// selector 1, then line selector 2.
			output.WriteStartAttributeLocalName("name");
			XmlQueryRuntime nameRuntime1 = runtime;
			IList<XPathNavigator> nameApp1 = app;
			XmlQueryItemSequence nameIndexSeq1 = default(XmlQueryItemSequence);
			XmlQueryItemSequence nameIndexSeqPrev1 = nameIndexSeq1;
			int namePos1 = -1;
			namePos1++;
			// Worked example: number "4" gives 4 - 1 + 2 = 5. The same expression is recomputed
			// for each helper call below, so every call uses slot 5.
			nameIndexSeq1 = XmlQueryItemSequence.CreateOrReuse(nameIndexSeqPrev1, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(namePos1 >= number.Count ? "" : number[namePos1].Value) - 1d + 2d, 1, runtime));
			XmlQueryItemSequence nameIndex1 = nameIndexSeq1;
			XmlQueryItemSequence nameLineSeq1 = default(XmlQueryItemSequence);
			nameLineSeq1 = XmlQueryItemSequence.CreateOrReuse(nameLineSeq1, XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime));
			WriteChannelText(nameRuntime1, nameApp1, nameIndex1, nameLineSeq1);
			// The newline is written inside the still-open name attribute, between the two texts.
			output.WriteStringUnchecked("\n");
			XmlQueryRuntime nameRuntime2 = runtime;
			IList<XPathNavigator> nameApp2 = app;
			XmlQueryItemSequence nameIndexSeq2 = default(XmlQueryItemSequence);
			XmlQueryItemSequence nameIndexSeqPrev2 = nameIndexSeq2;
			int namePos2 = -1;
			namePos2++;
			nameIndexSeq2 = XmlQueryItemSequence.CreateOrReuse(nameIndexSeqPrev2, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(namePos2 >= number.Count ? "" : number[namePos2].Value) - 1d + 2d, 1, runtime));
			XmlQueryItemSequence nameIndex2 = nameIndexSeq2;
			XmlQueryItemSequence nameLineSeq2 = default(XmlQueryItemSequence);
			nameLineSeq2 = XmlQueryItemSequence.CreateOrReuse(nameLineSeq2, XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime));
			WriteChannelText(nameRuntime2, nameApp2, nameIndex2, nameLineSeq2);
			// All attributes end here. The three WriteComObj calls that follow add child content,
			// which is why they must come after this point.
			output.WriteEndAttribute();
			// First object: type "OnOff", name "OnOff_App", eight empty optional arguments, an
			// empty string and mode 1.
			XmlQueryRuntime onOffRuntime = runtime;
			IList<XPathNavigator> onOffApp = app;
			int onOffPos = -1;
			onOffPos++;
			double onOffIndex = XsltConvert.ToDouble(onOffPos >= number.Count ? "" : number[onOffPos].Value) - 1d + 2d;
			XPathNavigator onOffType = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl");
			XmlQueryNodeSequence onOffNameSeq = default(XmlQueryNodeSequence);
			onOffNameSeq = XmlQueryNodeSequence.CreateOrReuse(onOffNameSeq, runtime.TextRtfConstruction("OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl"));
			XmlQueryNodeSequence onOffName = onOffNameSeq;
			XmlQueryItemSequence onOffSeq1 = default(XmlQueryItemSequence);
			onOffSeq1 = XmlQueryItemSequence.CreateOrReuse(onOffSeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg1 = onOffSeq1;
			XmlQueryItemSequence onOffSeq2 = default(XmlQueryItemSequence);
			onOffSeq2 = XmlQueryItemSequence.CreateOrReuse(onOffSeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg2 = onOffSeq2;
			XmlQueryItemSequence onOffSeq3 = default(XmlQueryItemSequence);
			onOffSeq3 = XmlQueryItemSequence.CreateOrReuse(onOffSeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg3 = onOffSeq3;
			XmlQueryItemSequence onOffSeq4 = default(XmlQueryItemSequence);
			onOffSeq4 = XmlQueryItemSequence.CreateOrReuse(onOffSeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg4 = onOffSeq4;
			XmlQueryItemSequence onOffSeq5 = default(XmlQueryItemSequence);
			onOffSeq5 = XmlQueryItemSequence.CreateOrReuse(onOffSeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg5 = onOffSeq5;
			XmlQueryItemSequence onOffSeq6 = default(XmlQueryItemSequence);
			onOffSeq6 = XmlQueryItemSequence.CreateOrReuse(onOffSeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg6 = onOffSeq6;
			XmlQueryItemSequence onOffSeq7 = default(XmlQueryItemSequence);
			onOffSeq7 = XmlQueryItemSequence.CreateOrReuse(onOffSeq7, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg7 = onOffSeq7;
			XmlQueryItemSequence onOffSeq8 = default(XmlQueryItemSequence);
			onOffSeq8 = XmlQueryItemSequence.CreateOrReuse(onOffSeq8, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence onOffArg8 = onOffSeq8;
			string onOffText = "";
			XmlQueryItemSequence onOffModeSeq = default(XmlQueryItemSequence);
			// Mode 1, which is the same mode the notification object and the info object below
			// use.
			onOffModeSeq = XmlQueryItemSequence.CreateOrReuse(onOffModeSeq, XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime));
			WriteComObj(onOffRuntime, onOffApp, onOffIndex, onOffType, onOffName, onOffArg1, onOffArg2, onOffArg3, onOffArg4, onOffArg5, onOffArg6, onOffArg7, onOffArg8, onOffText, onOffModeSeq);
			// Second object, on the same slot: type "PriorityOnOff", name "Forced_App", empty
			// optional arguments and mode 2.
			XmlQueryRuntime priorityRuntime = runtime;
			IList<XPathNavigator> priorityApp = app;
			int priorityPos = -1;
			priorityPos++;
			double priorityIndex = XsltConvert.ToDouble(priorityPos >= number.Count ? "" : number[priorityPos].Value) - 1d + 2d;
			XPathNavigator priorityType = runtime.TextRtfConstruction("PriorityOnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl");
			XmlQueryNodeSequence priorityNameSeq = default(XmlQueryNodeSequence);
			priorityNameSeq = XmlQueryNodeSequence.CreateOrReuse(priorityNameSeq, runtime.TextRtfConstruction("Forced_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl"));
			XmlQueryNodeSequence priorityName = priorityNameSeq;
			XmlQueryItemSequence prioritySeq1 = default(XmlQueryItemSequence);
			prioritySeq1 = XmlQueryItemSequence.CreateOrReuse(prioritySeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg1 = prioritySeq1;
			XmlQueryItemSequence prioritySeq2 = default(XmlQueryItemSequence);
			prioritySeq2 = XmlQueryItemSequence.CreateOrReuse(prioritySeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg2 = prioritySeq2;
			XmlQueryItemSequence prioritySeq3 = default(XmlQueryItemSequence);
			prioritySeq3 = XmlQueryItemSequence.CreateOrReuse(prioritySeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg3 = prioritySeq3;
			XmlQueryItemSequence prioritySeq4 = default(XmlQueryItemSequence);
			prioritySeq4 = XmlQueryItemSequence.CreateOrReuse(prioritySeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg4 = prioritySeq4;
			XmlQueryItemSequence prioritySeq5 = default(XmlQueryItemSequence);
			prioritySeq5 = XmlQueryItemSequence.CreateOrReuse(prioritySeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg5 = prioritySeq5;
			XmlQueryItemSequence prioritySeq6 = default(XmlQueryItemSequence);
			prioritySeq6 = XmlQueryItemSequence.CreateOrReuse(prioritySeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg6 = prioritySeq6;
			XmlQueryItemSequence prioritySeq7 = default(XmlQueryItemSequence);
			prioritySeq7 = XmlQueryItemSequence.CreateOrReuse(prioritySeq7, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg7 = prioritySeq7;
			XmlQueryItemSequence prioritySeq8 = default(XmlQueryItemSequence);
			prioritySeq8 = XmlQueryItemSequence.CreateOrReuse(prioritySeq8, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence priorityArg8 = prioritySeq8;
			string priorityText = "";
			XmlQueryItemSequence priorityModeSeq = default(XmlQueryItemSequence);
			// Mode 2 is used only by this object in this method.
			priorityModeSeq = XmlQueryItemSequence.CreateOrReuse(priorityModeSeq, XmlILStorageConverter.DoubleToAtomicValue(2d, 1, runtime));
			WriteComObj(priorityRuntime, priorityApp, priorityIndex, priorityType, priorityName, priorityArg1, priorityArg2, priorityArg3, priorityArg4, priorityArg5, priorityArg6, priorityArg7, priorityArg8, priorityText, priorityModeSeq);
			// Third object, on the same slot: type "OnOff" with name "Info OnOff_App". Unlike the
			// first two, it fills positional arguments with "true" and "OnOff" instead of empty
			// strings.
			XmlQueryRuntime infoRuntime = runtime;
			IList<XPathNavigator> infoApp = app;
			int infoPos = -1;
			infoPos++;
			double infoIndex = XsltConvert.ToDouble(infoPos >= number.Count ? "" : number[infoPos].Value) - 1d + 2d;
			XPathNavigator infoType = runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl");
			XmlQueryNodeSequence infoNameSeq = default(XmlQueryNodeSequence);
			infoNameSeq = XmlQueryNodeSequence.CreateOrReuse(infoNameSeq, runtime.TextRtfConstruction("Info OnOff_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl"));
			XmlQueryNodeSequence infoName = infoNameSeq;
			// "true" takes the argument position right after the name, which is the same position
			// the notification object's flag uses.
			XmlQueryNodeSequence infoTrueSeq = default(XmlQueryNodeSequence);
			infoTrueSeq = XmlQueryNodeSequence.CreateOrReuse(infoTrueSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl"));
			XmlQueryNodeSequence infoTrue = infoTrueSeq;
			XmlQueryItemSequence infoSeq1 = default(XmlQueryItemSequence);
			infoSeq1 = XmlQueryItemSequence.CreateOrReuse(infoSeq1, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg1 = infoSeq1;
			// "OnOff" goes two positions after the flag, with an empty argument between them. The
			// order must follow WriteComObj's parameter list.
			XmlQueryNodeSequence infoOnOffSeq = default(XmlQueryNodeSequence);
			infoOnOffSeq = XmlQueryNodeSequence.CreateOrReuse(infoOnOffSeq, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_LightOnOff.xsl"));
			XmlQueryNodeSequence infoOnOff = infoOnOffSeq;
			XmlQueryItemSequence infoSeq2 = default(XmlQueryItemSequence);
			infoSeq2 = XmlQueryItemSequence.CreateOrReuse(infoSeq2, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg2 = infoSeq2;
			XmlQueryItemSequence infoSeq3 = default(XmlQueryItemSequence);
			infoSeq3 = XmlQueryItemSequence.CreateOrReuse(infoSeq3, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg3 = infoSeq3;
			XmlQueryItemSequence infoSeq4 = default(XmlQueryItemSequence);
			infoSeq4 = XmlQueryItemSequence.CreateOrReuse(infoSeq4, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg4 = infoSeq4;
			XmlQueryItemSequence infoSeq5 = default(XmlQueryItemSequence);
			infoSeq5 = XmlQueryItemSequence.CreateOrReuse(infoSeq5, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg5 = infoSeq5;
			XmlQueryItemSequence infoSeq6 = default(XmlQueryItemSequence);
			infoSeq6 = XmlQueryItemSequence.CreateOrReuse(infoSeq6, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence infoArg6 = infoSeq6;
			string infoText = "";
			XmlQueryItemSequence infoModeSeq = default(XmlQueryItemSequence);
			infoModeSeq = XmlQueryItemSequence.CreateOrReuse(infoModeSeq, XmlILStorageConverter.DoubleToAtomicValue(1d, 1, runtime));
			// Because output is sequential, the three objects always appear in this order:
			// OnOff_App, Forced_App, then Info OnOff_App.
			WriteComObj(infoRuntime, infoApp, infoIndex, infoType, infoName, infoTrue, infoArg1, infoOnOff, infoArg2, infoArg3, infoArg4, infoArg5, infoArg6, infoText, infoModeSeq);
		}
	}
}
