/*
 * Writes the attributes and communication objects for dimmer and RGB dimmer blocks as template
 * bodies that run against an XmlQueryRuntime. Each template puts id, type and a two-line name
 * attribute on the element already open in runtime.Output. It then resolves the block's shortcut
 * command into a result tree fragment through WriteParameterValue and emits communication objects
 * through WriteComObj at indices derived from the block id and NUM_ELEMENT_COMOBJS. Every fragment
 * opened with StartRtfConstruction must be closed by EndRtfConstruction in strict nesting order,
 * because the out parameter switches output between the fragment writer and the enclosing writer.
 */
using System;
using System.Collections;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;
namespace Zenbeto.KNXApp.Configuration.Transform {
public static partial class PRIVALIN {
   /// <summary>
   /// Passed as the base URI of every fragment and text node that the dimmer template builds; the
   /// RGB constant below plays the same role for the RGB template.
   /// </summary>
   private const string DimmerStylesheet = @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Dimmer.xsl";
   private const string RgbDimmerStylesheet = @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_RGBDimmer.xsl";

   /* xsl:template match="Mapping_Function_Dimmer_Config/Dimmer" */
   private static void DimmerTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> context, IList<XPathNavigator> channel, IList<XPathNavigator> group, IList<XPathNavigator> block) {
      // Builds a fresh single-item sequence holding an empty string atomic value, used for every
      // WriteComObj argument that this object leaves unset.
      Func<XmlQueryItemSequence> emptyItem = () => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
      // Wraps a double as a one-item sequence; this is how the trailing numeric argument of
      // WriteComObj is supplied.
      Func<double, XmlQueryItemSequence> numberItem = value => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(value, 1, runtime));

      // This writer is reassigned by each StartRtfConstruction and EndRtfConstruction, so a write
      // always lands in whichever fragment or attribute is currently innermost.
      XmlQueryOutput output = runtime.Output;
      output.WriteStartAttributeLocalName("id");
      // With no block node the id is written as an empty string, and the same empty string then
      // flows into every key and index built below.
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteEndAttribute();
      output.WriteStartAttributeLocalName("type");
      output.WriteStringUnchecked("Dimmer");
      output.WriteEndAttribute();
      output.WriteStartAttributeLocalName("name");
      // Each name line is built as a key "Block_<id>_Name_Dimmer_Line_n" and resolved through WriteParameterValue.
      // Line 2 follows a newline, so the name attribute always holds two lines, even when either
      // one resolves to nothing.
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_Name_Dimmer_Line_1");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      output.WriteStringUnchecked("\n");
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_Name_Dimmer_Line_2");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      output.WriteEndAttribute();

      // Two fragments are opened on purpose. The inner one builds the key
      // "Block_<id>_Dimmer_Shortcut_Command" and hands it to WriteParameterValue, which writes its result into the
      // outer fragment. Closing the outer fragment then leaves shortcut holding what WriteParameterValue produced,
      // not the key itself.
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_Dimmer_Shortcut_Command");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      XPathNavigator shortcut = runtime.EndRtfConstruction(out output);

      // The index is (id - 1) * NUM_ELEMENT_COMOBJS + 161 + offset. For example, with id "3" and
      // NUM_ELEMENT_COMOBJS converting to 10, OnOff gets (3 - 1) * 10 + 161 + 0 = 181, Lock gets
      // 182 and PriorityOnOff gets 183. An empty id converts to NaN under XPath number rules, so
      // every index becomes NaN.
      double onOffIndex = (XsltConvert.ToDouble((block.Count == 0) ? "" : block[0].Value) - 1d) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 0d;
      XPathNavigator onOffName = runtime.TextRtfConstruction("OnOff", DimmerStylesheet);
      // These three slots stay empty for OnOff; only the default and enabled arguments differ from
      // the Lock and PriorityOnOff calls.
      XmlQueryItemSequence onOff1 = emptyItem();
      XmlQueryItemSequence onOff2 = emptyItem();
      XmlQueryItemSequence onOff3 = emptyItem();
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      // OnOff gets its default and enabled flags only when the shortcut command reads "1".
      // Otherwise both fragments stay empty and WriteComObj receives empty node sequences.
      if (string.Equals(shortcut.Value, "1")) {
         output.WriteStringUnchecked("default");
      }
      // The fragment is closed even when nothing was written, so the output writer is restored and
      // the sequence holds one empty fragment node.
      XmlQueryNodeSequence onOffDefault = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
      runtime.StartRtfConstruction(DimmerStylesheet, out output);
      if (string.Equals(shortcut.Value, "1")) {
         output.WriteStringUnchecked("true");
      }
      XmlQueryNodeSequence onOffEnabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
      // The last number passed to WriteComObj is 1 for OnOff and Lock and 2 for PriorityOnOff. The RGB
      // objects pass 24.
      WriteComObj(runtime, context, onOffIndex, onOffName, onOff1, onOff2, onOff3, onOffDefault, onOffEnabled, emptyItem(), emptyItem(), "", numberItem(1d), emptyItem());

      // This uses the same formula as OnOff with offset 1. Lock and PriorityOnOff pass empty items
      // for every optional slot, so they never depend on the shortcut value.
      double lockIndex = (XsltConvert.ToDouble((block.Count == 0) ? "" : block[0].Value) - 1d) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 1d;
      XPathNavigator lockName = runtime.TextRtfConstruction("Lock", DimmerStylesheet);
      WriteComObj(runtime, context, lockIndex, lockName, emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), "", numberItem(1d), emptyItem());

      double priorityIndex = (XsltConvert.ToDouble((block.Count == 0) ? "" : block[0].Value) - 1d) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 2d;
      XPathNavigator priorityName = runtime.TextRtfConstruction("PriorityOnOff", DimmerStylesheet);
      WriteComObj(runtime, context, priorityIndex, priorityName, emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), "", numberItem(2d), emptyItem());

      // Passes the resolved shortcut fragment and the node lists on, so the remaining objects of
      // this block can be written from the same inputs.
      DimmerComObjs3To6(runtime, shortcut, block, group, channel, context);
   }

   /* xsl:template match="Mapping_Function_RGBDimmer_Config/Dimmer" */
   private static void RgbDimmerTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> context, IList<XPathNavigator> channel, IList<XPathNavigator> group, IList<XPathNavigator> block) {
      Func<XmlQueryItemSequence> emptyItem = () => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
      Func<double, XmlQueryItemSequence> numberItem = value => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(value, 1, runtime));

      XmlQueryOutput output = runtime.Output;
      output.WriteStartAttributeLocalName("id");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteEndAttribute();
      output.WriteStartAttributeLocalName("type");
      output.WriteStringUnchecked("RGBDimmer");
      output.WriteEndAttribute();
      output.WriteStartAttributeLocalName("name");
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_Name_RGB_Line_1");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      output.WriteStringUnchecked("\n");
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_Name_RGB_Line_2");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      output.WriteEndAttribute();

      // This uses the same nested fragment pattern as the dimmer. shortcut ends up holding what WriteParameterValue
      // resolved for "Block_<id>_RGB_Shortcut_Command".
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      output.WriteStringUnchecked("Block_");
      output.WriteStringUnchecked((block.Count == 0) ? "" : block[0].Value);
      output.WriteStringUnchecked("_RGB_Shortcut_Command");
      WriteParameterValue(runtime, context, runtime.EndRtfConstruction(out output));
      XPathNavigator shortcut = runtime.EndRtfConstruction(out output);

      // Same index formula as the dimmer, with offset 0. With id "3" and NUM_ELEMENT_COMOBJS at 10
      // this gives 181.
      double valueIndex = (XsltConvert.ToDouble((block.Count == 0) ? "" : block[0].Value) - 1d) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 0d;
      XPathNavigator valueName = runtime.TextRtfConstruction("RGBValue", RgbDimmerStylesheet);
      XmlQueryItemSequence value1 = emptyItem();
      XmlQueryItemSequence value2 = emptyItem();
      XmlQueryItemSequence value3 = emptyItem();
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      // Here the default and enabled flags are set when the shortcut reads "0", the reverse of the
      // dimmer's "1" test. Any other value, including an empty one, leaves both fragments empty.
      if (string.Equals(shortcut.Value, "0")) {
         output.WriteStringUnchecked("default");
      }
      XmlQueryNodeSequence valueDefault = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
      runtime.StartRtfConstruction(RgbDimmerStylesheet, out output);
      if (string.Equals(shortcut.Value, "0")) {
         output.WriteStringUnchecked("true");
      }
      XmlQueryNodeSequence valueEnabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
      WriteComObj(runtime, context, valueIndex, valueName, value1, value2, value3, valueDefault, valueEnabled, emptyItem(), emptyItem(), "", numberItem(24d), emptyItem());

      // Offset 5 places this object five positions after the first RGB object, so with the example
      // above it lands at 186.
      double statusIndex = (XsltConvert.ToDouble((block.Count == 0) ? "" : block[0].Value) - 1d) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161d + 5d;
      XPathNavigator statusName = runtime.TextRtfConstruction("RGBValue", RgbDimmerStylesheet);
      // Unlike the first RGB object, these two values are fixed text nodes and do not depend on
      // the shortcut command.
      XmlQueryNodeSequence statusEnabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", RgbDimmerStylesheet));
      XmlQueryNodeSequence statusValue = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("RGBValue", RgbDimmerStylesheet));
      // statusEnabled and statusValue occupy the third and fourth WriteComObj slots, which are the
      // first two optional positions, while the default and enabled slots that the first RGB
      // object fills stay empty here.
      WriteComObj(runtime, context, statusIndex, statusName, statusEnabled, statusValue, emptyItem(), emptyItem(), emptyItem(), emptyItem(), emptyItem(), "", numberItem(24d), emptyItem());
   }
}
}
