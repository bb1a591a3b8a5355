/*
 * Writes five communication-object entries for one thermostat channel, then continues the chain in
 * MasterHvacSetPoints9To11. Each entry's number comes from the first channel node's value, the
 * per-channel block size from NUM_ELEMENT_COMOBJS, the constant 161 and an offset from 4 to 8. Its
 * descriptors are built as text nodes or atomic items and passed to one positional WriteComObj
 * call. All five calls share the runtime and appNodes, so the entries are written in the order
 * preset, humidity, mode, increment/decrement, set point. Apart from channelNodes and appNodes,
 * only autoEnableNode and setPointNode affect the output. contextNode, firstNodes, secondNodes and
 * the two extra nodes are only forwarded.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;


namespace Zenbeto.KNXApp.Configuration.Transform {
  public static partial class PRIVALIN {
    /// <summary>
    /// Writes five communication objects for one channel through WriteComObj, with offsets 4 to 8 inside that
    /// channel's block, and then hands over to MasterHvacSetPoints9To11. All objects of a channel share one block whose
    /// size is NUM_ELEMENT_COMOBJS, so every offset must stay below that size or it will collide
    /// with the next channel's numbers.
    /// </summary>
    private static void MasterHvacComObjs4To8(XmlQueryRuntime runtime, IList<XPathNavigator> appNodes, IList<XPathNavigator> firstNodes, IList<XPathNavigator> secondNodes, IList<XPathNavigator> channelNodes, XPathNavigator contextNode, XPathNavigator autoEnableNode, XPathNavigator extraNodeA, XPathNavigator extraNodeB, XPathNavigator setPointNode) {
      XmlQueryOutput output = runtime.Output;
      // Each object copies the runtime and the application nodes into its own locals. The copies
      // refer to the same instances, so WriteComObj writes to the same output every time.
      XmlQueryRuntime presetRuntime = runtime;
      IList<XPathNavigator> presetApp = appNodes;
      int presetIndex = -1;
      // The index starts at -1 and is raised once, so it is always 0. The number is therefore read
      // from the first channel node only, and any further channel nodes are ignored here.
      presetIndex++;
      // Number = (channel value − 1) × block size + 161 + 4. For example, a channel value of 3
      // with a block size of 20 gives 2 × 20 + 161 + 4 = 205. Channel 1 gets 161 + 4 = 165. If
      // channelNodes is empty, the guard yields an empty string, which the XPath number conversion
      // turns into NaN, and the whole number becomes NaN.
      double presetNumber = (XsltConvert.ToDouble(((presetIndex >= channelNodes.Count)? "": channelNodes[presetIndex].Value)) - 1) * XsltConvert.ToDouble((NUM_ELEMENT_COMOBJS(runtime))) + 161 + 4;
      // The name is built as a text node rather than a plain string, because this slot of
      // WriteComObj takes an XPathNavigator.
      XPathNavigator presetName = runtime.TextRtfConstruction(@"HVACPreset", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
      XmlQueryNodeSequence presetFlagSeq = default(XmlQueryNodeSequence);
      // CreateOrReuse on a default (null) sequence creates a new sequence holding one item. Each
      // ...Seq local here just wraps a single value, and the local without the suffix is the same
      // reference under a second name.
      presetFlagSeq = XmlQueryNodeSequence.CreateOrReuse(presetFlagSeq, runtime.TextRtfConstruction(@"true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence presetFlag = presetFlagSeq;
      XmlQueryNodeSequence presetTypeSeq = default(XmlQueryNodeSequence);
      // Slot 6 carries "HVACPreset" only for this entry. Every other entry in this method passes
      // an empty filler in slot 6.
      presetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(presetTypeSeq, runtime.TextRtfConstruction(@"HVACPreset", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence presetType = presetTypeSeq;
      XmlQueryItemSequence presetEmpty1Seq = default(XmlQueryItemSequence);
      // An empty string as an atomic item fills a slot this entry does not use, so the real values
      // keep their positions.
      presetEmpty1Seq = XmlQueryItemSequence.CreateOrReuse(presetEmpty1Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence presetEmpty1 = presetEmpty1Seq;
      XmlQueryNodeSequence presetEnableKeySeq = default(XmlQueryNodeSequence);
      // The key goes in slot 8 and its value in slot 9. The set point entry uses the same slot
      // pairs, 8–9 and 10–11, for its own keys and values.
      presetEnableKeySeq = XmlQueryNodeSequence.CreateOrReuse(presetEnableKeySeq, runtime.TextRtfConstruction(@"hvac-enable-auto", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence presetEnableKey = presetEnableKeySeq;
      XmlQueryNodeSequence presetEnableValueSeq = default(XmlQueryNodeSequence);
      // This is an exact ordinal comparison with "1". Any other text, such as "1.0", " 1" or an
      // empty value, writes "false". autoEnableNode must not be null, because .Value is read
      // directly.
      presetEnableValueSeq = XmlQueryNodeSequence.CreateOrReuse(presetEnableValueSeq, runtime.TextRtfConstruction(((string.Equals(autoEnableNode.Value, @"1"))? @"true": @"false"), @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence presetEnableValue = presetEnableValueSeq;
      XmlQueryItemSequence presetEmpty2Seq = default(XmlQueryItemSequence);
      presetEmpty2Seq = XmlQueryItemSequence.CreateOrReuse(presetEmpty2Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence presetEmpty2 = presetEmpty2Seq;
      XmlQueryItemSequence presetEmpty3Seq = default(XmlQueryItemSequence);
      presetEmpty3Seq = XmlQueryItemSequence.CreateOrReuse(presetEmpty3Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence presetEmpty3 = presetEmpty3Seq;
      // Slot 12 is a plain string rather than a sequence, and all five entries leave it empty.
      string presetText = @"";
      XmlQueryItemSequence presetSizeSeq = default(XmlQueryItemSequence);
      // The value 8 goes in slot 13. Across this method that slot holds 8, 16, 1, 1 and 16 in call
      // order.
      presetSizeSeq = XmlQueryItemSequence.CreateOrReuse(presetSizeSeq, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
      XmlQueryItemSequence presetSize = presetSizeSeq;
      XmlQueryItemSequence presetFormat = default(XmlQueryItemSequence);
      // Slot 14 holds an empty atomic item here, and also for the mode and increment/decrement
      // entries. The humidity and set point entries pass "float" as a text node instead.
      presetFormat = XmlQueryItemSequence.CreateOrReuse(presetFormat, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      // WriteComObj receives fourteen arguments by position, and the slots between the type and the size
      // differ between objects. Filler empty strings keep every later argument in its slot, so
      // adding or removing a value means shifting the fillers to match.
      WriteComObj(presetRuntime, presetApp, presetNumber, presetName, presetFlag, presetType, presetEmpty1, presetEnableKey, presetEnableValue, presetEmpty2, presetEmpty3, presetText, presetSize, presetFormat);
      XmlQueryRuntime humidityRuntime = runtime;
      IList<XPathNavigator> humidityApp = appNodes;
      int humidityIndex = -1;
      humidityIndex++;
      // This uses the same formula with offset 5. Every entry reads the same channel value, so the
      // five numbers are consecutive: with the example above they run 205, 206, 207, 208, 209.
      double humidityNumber = (XsltConvert.ToDouble(((humidityIndex >= channelNodes.Count)? "": channelNodes[humidityIndex].Value)) - 1) * XsltConvert.ToDouble((NUM_ELEMENT_COMOBJS(runtime))) + 161 + 5;
      XPathNavigator humidityName = runtime.TextRtfConstruction(@"Humidity", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
      XmlQueryNodeSequence humidityFlagSeq = default(XmlQueryNodeSequence);
      // Slot 5 is "true" for the preset, humidity and mode entries. The increment/decrement and
      // set point entries put an empty filler there instead.
      humidityFlagSeq = XmlQueryNodeSequence.CreateOrReuse(humidityFlagSeq, runtime.TextRtfConstruction(@"true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence humidityFlag = humidityFlagSeq;
      XmlQueryItemSequence humidityEmpty1Seq = default(XmlQueryItemSequence);
      humidityEmpty1Seq = XmlQueryItemSequence.CreateOrReuse(humidityEmpty1Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence humidityEmpty1 = humidityEmpty1Seq;
      XmlQueryNodeSequence humidityUnitSeq = default(XmlQueryNodeSequence);
      // "%" occupies slot 7. In that slot the preset entry has a filler and the set point entry
      // has its source node.
      humidityUnitSeq = XmlQueryNodeSequence.CreateOrReuse(humidityUnitSeq, runtime.TextRtfConstruction(@"%", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence humidityUnit = humidityUnitSeq;
      XmlQueryItemSequence humidityEmpty2Seq = default(XmlQueryItemSequence);
      humidityEmpty2Seq = XmlQueryItemSequence.CreateOrReuse(humidityEmpty2Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence humidityEmpty2 = humidityEmpty2Seq;
      XmlQueryItemSequence humidityEmpty3Seq = default(XmlQueryItemSequence);
      humidityEmpty3Seq = XmlQueryItemSequence.CreateOrReuse(humidityEmpty3Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence humidityEmpty3 = humidityEmpty3Seq;
      XmlQueryItemSequence humidityEmpty4Seq = default(XmlQueryItemSequence);
      humidityEmpty4Seq = XmlQueryItemSequence.CreateOrReuse(humidityEmpty4Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence humidityEmpty4 = humidityEmpty4Seq;
      XmlQueryItemSequence humidityEmpty5Seq = default(XmlQueryItemSequence);
      humidityEmpty5Seq = XmlQueryItemSequence.CreateOrReuse(humidityEmpty5Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      // Slots 8 to 11 are all empty for this entry, unlike the preset and set point entries, which
      // put key/value pairs there.
      XmlQueryItemSequence humidityEmpty5 = humidityEmpty5Seq;
      string humidityText = @"";
      XmlQueryItemSequence humiditySizeSeq = default(XmlQueryItemSequence);
      // This entry uses 16 in slot 13, the same value as the set point entry.
      humiditySizeSeq = XmlQueryItemSequence.CreateOrReuse(humiditySizeSeq, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
      XmlQueryItemSequence humiditySize = humiditySizeSeq;
      XmlQueryNodeSequence humidityFormat = default(XmlQueryNodeSequence);
      // "float" is passed as a text node, so slot 14 receives a node sequence here and an atomic
      // item in the entries with an empty format.
      humidityFormat = XmlQueryNodeSequence.CreateOrReuse(humidityFormat, runtime.TextRtfConstruction(@"float", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      WriteComObj(humidityRuntime, humidityApp, humidityNumber, humidityName, humidityFlag, humidityEmpty1, humidityUnit, humidityEmpty2, humidityEmpty3, humidityEmpty4, humidityEmpty5, humidityText, humiditySize, humidityFormat);
      XmlQueryRuntime modeRuntime = runtime;
      IList<XPathNavigator> modeApp = appNodes;
      int modeIndex = -1;
      modeIndex++;
      // Offset 6. Everything from slot 6 through slot 11 is filler, so only slot 5 ("true"), the
      // size and the empty format distinguish this entry.
      double modeNumber = (XsltConvert.ToDouble(((modeIndex >= channelNodes.Count)? "": channelNodes[modeIndex].Value)) - 1) * XsltConvert.ToDouble((NUM_ELEMENT_COMOBJS(runtime))) + 161 + 6;
      XPathNavigator modeName = runtime.TextRtfConstruction(@"HVACMode", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
      XmlQueryNodeSequence modeFlagSeq = default(XmlQueryNodeSequence);
      modeFlagSeq = XmlQueryNodeSequence.CreateOrReuse(modeFlagSeq, runtime.TextRtfConstruction(@"true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence modeFlag = modeFlagSeq;
      XmlQueryItemSequence modeEmpty1Seq = default(XmlQueryItemSequence);
      modeEmpty1Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty1Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty1 = modeEmpty1Seq;
      XmlQueryItemSequence modeEmpty2Seq = default(XmlQueryItemSequence);
      modeEmpty2Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty2Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty2 = modeEmpty2Seq;
      XmlQueryItemSequence modeEmpty3Seq = default(XmlQueryItemSequence);
      modeEmpty3Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty3Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty3 = modeEmpty3Seq;
      XmlQueryItemSequence modeEmpty4Seq = default(XmlQueryItemSequence);
      modeEmpty4Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty4Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty4 = modeEmpty4Seq;
      XmlQueryItemSequence modeEmpty5Seq = default(XmlQueryItemSequence);
      modeEmpty5Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty5Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty5 = modeEmpty5Seq;
      XmlQueryItemSequence modeEmpty6Seq = default(XmlQueryItemSequence);
      modeEmpty6Seq = XmlQueryItemSequence.CreateOrReuse(modeEmpty6Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence modeEmpty6 = modeEmpty6Seq;
      string modeText = @"";
      XmlQueryItemSequence modeSizeSeq = default(XmlQueryItemSequence);
      // The value 1 goes in slot 13, the same as the increment/decrement entry.
      modeSizeSeq = XmlQueryItemSequence.CreateOrReuse(modeSizeSeq, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
      XmlQueryItemSequence modeSize = modeSizeSeq;
      XmlQueryItemSequence modeFormat = default(XmlQueryItemSequence);
      modeFormat = XmlQueryItemSequence.CreateOrReuse(modeFormat, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      WriteComObj(modeRuntime, modeApp, modeNumber, modeName, modeFlag, modeEmpty1, modeEmpty2, modeEmpty3, modeEmpty4, modeEmpty5, modeEmpty6, modeText, modeSize, modeFormat);
      XmlQueryRuntime incDecRuntime = runtime;
      IList<XPathNavigator> incDecApp = appNodes;
      int incDecIndex = -1;
      incDecIndex++;
      // Offset 7. This entry has no "true" flag in slot 5.
      double incDecNumber = (XsltConvert.ToDouble(((incDecIndex >= channelNodes.Count)? "": channelNodes[incDecIndex].Value)) - 1) * XsltConvert.ToDouble((NUM_ELEMENT_COMOBJS(runtime))) + 161 + 7;
      XPathNavigator incDecName = runtime.TextRtfConstruction(@"SetPointIncDec", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
      XmlQueryItemSequence incDecEmpty1Seq = default(XmlQueryItemSequence);
      // The seven fillers that follow cover slots 5 to 11. This entry therefore carries only its
      // number, its name, the value 1 in slot 13 and an empty format.
      incDecEmpty1Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty1Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty1 = incDecEmpty1Seq;
      XmlQueryItemSequence incDecEmpty2Seq = default(XmlQueryItemSequence);
      incDecEmpty2Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty2Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty2 = incDecEmpty2Seq;
      XmlQueryItemSequence incDecEmpty3Seq = default(XmlQueryItemSequence);
      incDecEmpty3Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty3Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty3 = incDecEmpty3Seq;
      XmlQueryItemSequence incDecEmpty4Seq = default(XmlQueryItemSequence);
      incDecEmpty4Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty4Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty4 = incDecEmpty4Seq;
      XmlQueryItemSequence incDecEmpty5Seq = default(XmlQueryItemSequence);
      incDecEmpty5Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty5Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty5 = incDecEmpty5Seq;
      XmlQueryItemSequence incDecEmpty6Seq = default(XmlQueryItemSequence);
      incDecEmpty6Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty6Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty6 = incDecEmpty6Seq;
      XmlQueryItemSequence incDecEmpty7Seq = default(XmlQueryItemSequence);
      incDecEmpty7Seq = XmlQueryItemSequence.CreateOrReuse(incDecEmpty7Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      XmlQueryItemSequence incDecEmpty7 = incDecEmpty7Seq;
      string incDecText = @"";
      XmlQueryItemSequence incDecSizeSeq = default(XmlQueryItemSequence);
      incDecSizeSeq = XmlQueryItemSequence.CreateOrReuse(incDecSizeSeq, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
      XmlQueryItemSequence incDecSize = incDecSizeSeq;
      XmlQueryItemSequence incDecFormat = default(XmlQueryItemSequence);
      incDecFormat = XmlQueryItemSequence.CreateOrReuse(incDecFormat, ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime)));
      WriteComObj(incDecRuntime, incDecApp, incDecNumber, incDecName, incDecEmpty1, incDecEmpty2, incDecEmpty3, incDecEmpty4, incDecEmpty5, incDecEmpty6, incDecEmpty7, incDecText, incDecSize, incDecFormat);
      XmlQueryRuntime setPointRuntime = runtime;
      IList<XPathNavigator> setPointApp = appNodes;
      int setPointIndex = -1;
      setPointIndex++;
      // Offset 8 is the last one written in this method. The higher offsets come from
      // MasterHvacSetPoints9To11, which is why that call follows.
      double setPointNumber = (XsltConvert.ToDouble(((setPointIndex >= channelNodes.Count)? "": channelNodes[setPointIndex].Value)) - 1) * XsltConvert.ToDouble((NUM_ELEMENT_COMOBJS(runtime))) + 161 + 8;
      XPathNavigator setPointName = runtime.TextRtfConstruction(@"SetPoint", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
      // Two fillers occupy slots 5 and 6, so the source node lands in slot 7.
      XmlQueryItemSequence setPointEmpty1Seq = default(XmlQueryItemSequence);
      setPointEmpty1Seq = XmlQueryItemSequence.CreateOrReuse(setPointEmpty1Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence setPointEmpty1 = setPointEmpty1Seq;
      XmlQueryItemSequence setPointEmpty2Seq = default(XmlQueryItemSequence);
      setPointEmpty2Seq = XmlQueryItemSequence.CreateOrReuse(setPointEmpty2Seq, ((XPathItem)XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)));
      XmlQueryItemSequence setPointEmpty2 = setPointEmpty2Seq;
      XmlQueryNodeSequence setPointSourceSeq = default(XmlQueryNodeSequence);
      // setPointNode is wrapped directly rather than turned into a text node, so WriteComObj
      // receives the caller's node itself in slot 7.
      setPointSourceSeq = XmlQueryNodeSequence.CreateOrReuse(setPointSourceSeq, setPointNode);
      XmlQueryNodeSequence setPointSource = setPointSourceSeq;
      XmlQueryNodeSequence setPointPresetKeySeq = default(XmlQueryNodeSequence);
      // The two key/value pairs are constants, hvac-preset = Off in slots 8–9 and hvac-mode = Heat
      // in slots 10–11. Nothing in the input changes them.
      setPointPresetKeySeq = XmlQueryNodeSequence.CreateOrReuse(setPointPresetKeySeq, runtime.TextRtfConstruction(@"hvac-preset", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence setPointPresetKey = setPointPresetKeySeq;
      XmlQueryNodeSequence setPointPresetValueSeq = default(XmlQueryNodeSequence);
      setPointPresetValueSeq = XmlQueryNodeSequence.CreateOrReuse(setPointPresetValueSeq, runtime.TextRtfConstruction(@"Off", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence setPointPresetValue = setPointPresetValueSeq;
      XmlQueryNodeSequence setPointModeKeySeq = default(XmlQueryNodeSequence);
      setPointModeKeySeq = XmlQueryNodeSequence.CreateOrReuse(setPointModeKeySeq, runtime.TextRtfConstruction(@"hvac-mode", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence setPointModeKey = setPointModeKeySeq;
      XmlQueryNodeSequence setPointModeValueSeq = default(XmlQueryNodeSequence);
      setPointModeValueSeq = XmlQueryNodeSequence.CreateOrReuse(setPointModeValueSeq, runtime.TextRtfConstruction(@"Heat", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      XmlQueryNodeSequence setPointModeValue = setPointModeValueSeq;
      string setPointText = @"";
      XmlQueryItemSequence setPointSizeSeq = default(XmlQueryItemSequence);
      // The value 16 goes in slot 13, and the format that follows is "float", the same pairing the
      // humidity entry uses.
      setPointSizeSeq = XmlQueryItemSequence.CreateOrReuse(setPointSizeSeq, ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
      XmlQueryItemSequence setPointSize = setPointSizeSeq;
      XmlQueryNodeSequence setPointFormat = default(XmlQueryNodeSequence);
      setPointFormat = XmlQueryNodeSequence.CreateOrReuse(setPointFormat, runtime.TextRtfConstruction(@"float", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
      // This is the last of the five writes. After it returns, the remaining entries for this
      // channel are produced by the next method in the chain.
      WriteComObj(setPointRuntime, setPointApp, setPointNumber, setPointName, setPointEmpty1, setPointEmpty2, setPointSource, setPointPresetKey, setPointPresetValue, setPointModeKey, setPointModeValue, setPointText, setPointSize, setPointFormat);
      // The nodes go to MasterHvacSetPoints9To11 in the reverse of the order they arrive here, ending with appNodes.
      // Keep this order in step with MasterHvacSetPoints9To11's parameter list.
      MasterHvacSetPoints9To11(runtime, setPointNode, extraNodeB, extraNodeA, autoEnableNode, contextNode, channelNodes, secondNodes, firstNodes, appNodes);
    }
  }
}
