/*
 * Writes one rolling-shutter element's attributes and its first three communication objects into
 * the current query output. The block number comes from the first blockIndex node and is part of
 * every setting key. Each key is built in a temporary tree and resolved by WriteParameterValue
 * against app. The resolved shortcut command decides which of the first and third objects get
 * "default" and "true" markers. ShutterComObjs3To7 handles the remaining objects.
 */
namespace Zenbeto.KNXApp.Configuration.Transform
{
    public static partial class PRIVALIN
    {
        /// <summary>
        /// Attributes are written straight to runtime.Output first, so the caller must have an
        /// element start open with no content written yet.
        /// </summary>
        private static void ShutterTemplate(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> app, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> firstNodes, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> secondNodes, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> blockIndex)
        {
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl";
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            global::System.Xml.Xsl.Runtime.XmlQueryOutput idOutput = output; int index = -1;
            // index goes from -1 to 0, so id is the first blockIndex value, or an empty string
            // when the list is empty; this is the same value block holds below.
            index++; idOutput.WriteStringUnchecked(index >= blockIndex.Count ? "" : blockIndex[index].Value);
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type"); output.WriteStringUnchecked("RollingShutter"); output.WriteEndAttribute();

            string block = blockIndex.Count == 0 ? "" : blockIndex[0].Value;

            output.WriteStartAttributeLocalName("name");
            // Each StartRtfConstruction swaps output for a temporary tree writer, and
            // EndRtfConstruction hands the previous writer back through out. That is why the
            // newline below lands in the name attribute, between the two looked-up lines.
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Block_" + block + "_Name_Shutter_Line_1");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteStringUnchecked("\n");
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Block_" + block + "_Name_Shutter_Line_2");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteEndAttribute();

            // The shortcut setting is built as a nested tree: the inner tree holds the lookup key,
            // and WriteParameterValue writes the looked-up value into the outer tree, so shortcutCommand holds that
            // value and not the key.
            runtime.StartRtfConstruction(baseUri, out output);
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Block_" + block + "_Shutter_Shortcut_Command");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            global::System.Xml.XPath.XPathNavigator shortcutCommand = runtime.EndRtfConstruction(out output);

            // Each call makes a fresh sequence, so every WriteComObj argument gets its own
            // empty-string or number item.
            global::System.Func<global::System.Xml.Xsl.Runtime.XmlQueryItemSequence> emptyItem = () => global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            global::System.Func<double, global::System.Xml.Xsl.Runtime.XmlQueryItemSequence> numberItem = value => global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(value, 1, runtime));
            // Returns a tree holding text only when the resolved shortcut equals expected, and an
            // empty tree otherwise; the comparison is ordinal and case-sensitive.
            global::System.Func<string, string, global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence> whenShortcut = (expected, text) =>
            {
                global::System.Xml.Xsl.Runtime.XmlQueryOutput rtfOutput;
                runtime.StartRtfConstruction(baseUri, out rtfOutput);
                if (string.Equals(shortcutCommand.Value, expected))
                {
                    rtfOutput.WriteStringUnchecked(text);
                }
                return global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out rtfOutput));
            };

            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownFirst = emptyItem(), upDownSecond = emptyItem(), upDownThird = emptyItem();
            // With a shortcut of "0", UpDown gets "default" and "true" while
            // RollingShutterPosition gets empty trees. A shortcut of "1" gives the reverse, and
            // any other value leaves both empty.
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownDefault = whenShortcut("0", "default");
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownEnabled = whenShortcut("0", "true");
            // The object number is (block - 1) * NUM_ELEMENT_COMOBJS + 161 + offset. For block "2"
            // and a per-element count of 20, that is 181 here, 182 for StopMove and 183 for the
            // position object. An empty or non-numeric block converts to NaN, so all three numbers
            // become NaN.
            WriteComObj(runtime, app, (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(block) - 1d) * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 0d, runtime.TextRtfConstruction("UpDown", baseUri), upDownFirst, upDownSecond, upDownThird, upDownDefault, upDownEnabled, emptyItem(), emptyItem(), "duration", numberItem(1d), emptyItem());

            // StopMove passes empty items in every shortcut slot, so it never depends on the
            // shortcut setting.
            WriteComObj(runtime, app, (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(block) - 1d) * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 1d, runtime.TextRtfConstruction("StopMove", baseUri), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), "duration", numberItem(1d), emptyItem());

            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence positionFirst = emptyItem(), positionSecond = emptyItem(), positionThird = emptyItem();
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionDefault = whenShortcut("1", "default");
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionEnabled = whenShortcut("1", "true");
            // Unlike the other two objects, this one uses a duration of 8 and a trailing tree
            // holding the text normalized100.
            WriteComObj(runtime, app, (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(block) - 1d) * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 2d, runtime.TextRtfConstruction("RollingShutterPosition", baseUri), positionFirst, positionSecond, positionThird, positionDefault, positionEnabled, emptyItem(), emptyItem(), "duration", numberItem(8d), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("normalized100", baseUri)));

            // The already-resolved shortcutCommand is passed on, so the remaining objects receive
            // the looked-up value rather than the lookup key.
            ShutterComObjs3To7(runtime, shortcutCommand, blockIndex, secondNodes, firstNodes, app);
        }
    }
}
