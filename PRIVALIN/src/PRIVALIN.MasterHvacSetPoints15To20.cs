/*
 * Writes six setpoint objects for one channel, at offsets 15 to 20 from that channel's block, and
 * then passes control on to MasterHvacSetPoints21To23. MasterHvacSetPoints15To17 writes offsets
 * 15, 16 and 17 and then calls MasterHvacSetPoints18To20, which writes 18, 19 and 20. Each object
 * number comes from the first entry of channelNumbers, NUM_ELEMENT_COMOBJS and the fixed base 161
 * plus the offset. No fields are shared: runtime, app and the navigators travel down the chain as
 * arguments. The order of the WriteComObj calls is fixed by the chain, which always runs ascending
 * from 15.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using XmlNs = System.Xml.XmlQualifiedName;

    public static partial class @PRIVALIN {
        
        /// <summary>
        /// Emits three setpoint objects through WriteComObj, at offsets 15, 16 and 17 from the channel base:
        /// Comf/Cool, Off/Heat and Eco/Heat. It then hands on to MasterHvacSetPoints18To20, which continues the run at 18.
        /// The offsets must stay consecutive and unique across MasterHvacSetPoints15To17 and MasterHvacSetPoints18To20, or two objects in one
        /// channel share a number.
        /// </summary>
        private static void MasterHvacSetPoints15To17(
        XmlQueryRuntime runtime, 
        XPathNavigator current, 
        XPathNavigator functionNode, 
        XPathNavigator secondNode, 
        XPathNavigator thirdNode, 
        XPathNavigator fourthNode, 
        IList<XPathNavigator> channelNumbers, 
        IList<XPathNavigator> secondList, 
        IList<XPathNavigator> thirdList, 
        IList<XPathNavigator> app) {
            // Output writer from the runtime. These steps write only through WriteComObj, but it is read
            // here as in every step.
            XmlQueryOutput output = runtime.Output;
            // Each block first copies runtime and app into locals of its own. No block reads
            // another block's variables, so one block can be edited on its own as long as its
            // offset stays distinct from the rest.
            XmlQueryRuntime comfRuntime = runtime;
            IList<XPathNavigator> comfApp = app;
            // The counter goes from -1 to 0 before use, so only the first item of channelNumbers is ever read
            // here and in every later block.
            int comfIndex = -1;
            comfIndex++;
            // Object number for this setpoint: (channelNumbers[0] − 1) × NUM_ELEMENT_COMOBJS + 161 + 15. With
            // channelNumbers[0] = "2" and 50 objects per channel that gives 50 + 161 + 15 = 226. Each channel
            // gets its own block, and within it the offset picks the preset slot. If channelNumbers is empty
            // the empty string converts to NaN, so the number is NaN instead of an error.
            double comfNumber = ((XsltConvert.ToDouble((((int)(comfIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(comfIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 15;
            // All six objects carry the same "SetPoint" name. They differ only in number, flag
            // argument, node, preset and mode, so the number and the preset/mode pair are what
            // tell them apart.
            XPathNavigator comfName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryItemSequence comfFlagSeq = null;
            // The flag here is an empty-string atomic value in an item sequence. The other five
            // blocks pass the text "true" as a node sequence instead. Because both kinds go to the
            // same WriteComObj parameter, that parameter's type must accept both sequence types.
            comfFlagSeq = XmlQueryItemSequence.CreateOrReuse(comfFlagSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence comfFlag = comfFlagSeq;
            XmlQueryItemSequence comfDefaultSeq = null;
            // Every block passes the same empty-string atomic value as its default. Since the seed
            // variable is null, CreateOrReuse builds a new sequence rather than reusing one.
            comfDefaultSeq = XmlQueryItemSequence.CreateOrReuse(comfDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence comfDefault = comfDefaultSeq;
            XmlQueryNodeSequence comfNodeSeq = null;
            // Only this first setpoint takes current as its node argument. The other two take functionNode.
            comfNodeSeq = XmlQueryNodeSequence.CreateOrReuse(comfNodeSeq, current);
            XmlQueryNodeSequence comfNode = comfNodeSeq;
            XmlQueryNodeSequence comfPresetTypeSeq = null;
            // Each literal is turned into its own text node by TextRtfConstruction, and every
            // block builds its own copies. The "hvac-preset" and "hvac-mode" labels always come
            // just before the preset and mode they name.
            comfPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(comfPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfPresetType = comfPresetTypeSeq;
            XmlQueryNodeSequence comfPresetSeq = null;
            // The preset alone does not name a slot. Comf appears here with Cool at offset 15 and
            // again with Heat at offset 19, and Off appears with Heat at 16 and with Cool at 20.
            // Only the pair of preset and mode is different for each of the six offsets.
            comfPresetSeq = XmlQueryNodeSequence.CreateOrReuse(comfPresetSeq, runtime.TextRtfConstruction(@"Comf",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfPreset = comfPresetSeq;
            XmlQueryNodeSequence comfModeTypeSeq = null;
            comfModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(comfModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfModeType = comfModeTypeSeq;
            XmlQueryNodeSequence comfModeSeq = null;
            comfModeSeq = XmlQueryNodeSequence.CreateOrReuse(comfModeSeq, runtime.TextRtfConstruction(@"Cool",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfMode = comfModeSeq;
            // The text argument is the empty string in all six blocks.
            string comfText = "";
            XmlQueryItemSequence comfSizeSeq = null;
            // Every block passes the number 16 as the size, through the same converter call with
            // type index 1, and "float" as the format. A change meant for every setpoint must be
            // repeated in all six blocks.
            comfSizeSeq = XmlQueryItemSequence.CreateOrReuse(comfSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence comfSize = comfSizeSeq;
            XmlQueryNodeSequence comfFormat = null;
            comfFormat = XmlQueryNodeSequence.CreateOrReuse(comfFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // WriteComObj receives the runtime, app, the computed number, the "SetPoint" name, two flag
            // values, a node, then the preset/mode name–value pairs, a string, the value and its
            // type. Its arguments are positional, so the order must match WriteComObj exactly.
            WriteComObj(comfRuntime, comfApp, comfNumber, comfName, comfFlag, comfDefault, comfNode, comfPresetType, comfPreset, comfModeType, comfMode, comfText, comfSize, comfFormat);
            // The second block, at offset 16, repeats the first one's steps. It differs only in
            // offset, flag argument, node (functionNode instead of current), preset and mode.
            XmlQueryRuntime offRuntime = runtime;
            IList<XPathNavigator> offApp = app;
            int offIndex = -1;
            offIndex++;
            // With channelNumbers[0] = "1" the channel term is (1 − 1) × NUM_ELEMENT_COMOBJS = 0,
            // whatever the object count. So this gives 161 + 16 = 177.
            double offNumber = ((XsltConvert.ToDouble((((int)(offIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(offIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 16;
            XPathNavigator offName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence offFlagSeq = null;
            // Flag given as the text "true" wrapped in a node sequence. Offsets 16 to 20 all use
            // this form.
            offFlagSeq = XmlQueryNodeSequence.CreateOrReuse(offFlagSeq, runtime.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offFlag = offFlagSeq;
            XmlQueryItemSequence offDefaultSeq = null;
            offDefaultSeq = XmlQueryItemSequence.CreateOrReuse(offDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence offDefault = offDefaultSeq;
            XmlQueryNodeSequence offNodeSeq = null;
            // From here on, every object in this method and in MasterHvacSetPoints18To20 is tied
            // to functionNode.
            offNodeSeq = XmlQueryNodeSequence.CreateOrReuse(offNodeSeq, functionNode);
            XmlQueryNodeSequence offNode = offNodeSeq;
            XmlQueryNodeSequence offPresetTypeSeq = null;
            offPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(offPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offPresetType = offPresetTypeSeq;
            XmlQueryNodeSequence offPresetSeq = null;
            // Off is paired with Heat here. At offset 20 in MasterHvacSetPoints18To20 it is paired
            // with Cool.
            offPresetSeq = XmlQueryNodeSequence.CreateOrReuse(offPresetSeq, runtime.TextRtfConstruction(@"Off",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offPreset = offPresetSeq;
            XmlQueryNodeSequence offModeTypeSeq = null;
            offModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(offModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offModeType = offModeTypeSeq;
            XmlQueryNodeSequence offModeSeq = null;
            offModeSeq = XmlQueryNodeSequence.CreateOrReuse(offModeSeq, runtime.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offMode = offModeSeq;
            string offText = "";
            XmlQueryItemSequence offSizeSeq = null;
            offSizeSeq = XmlQueryItemSequence.CreateOrReuse(offSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence offSize = offSizeSeq;
            XmlQueryNodeSequence offFormat = null;
            offFormat = XmlQueryNodeSequence.CreateOrReuse(offFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // There is one WriteComObj call per block, so this method makes exactly three calls,
            // in offset order 15, 16, 17.
            WriteComObj(offRuntime, offApp, offNumber, offName, offFlag, offDefault, offNode, offPresetType, offPreset, offModeType, offMode, offText, offSize, offFormat);
            // Third block, at offset 17, built like the second block. Only the preset changes to
            // Eco.
            XmlQueryRuntime ecoRuntime = runtime;
            IList<XPathNavigator> ecoApp = app;
            int ecoIndex = -1;
            ecoIndex++;
            // Offset 17, the last slot filled in this method. Slot 18 onward is filled in MasterHvacSetPoints18To20.
            double ecoNumber = ((XsltConvert.ToDouble((((int)(ecoIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(ecoIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 17;
            XPathNavigator ecoName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence ecoFlagSeq = null;
            ecoFlagSeq = XmlQueryNodeSequence.CreateOrReuse(ecoFlagSeq, runtime.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ecoFlag = ecoFlagSeq;
            XmlQueryItemSequence ecoDefaultSeq = null;
            ecoDefaultSeq = XmlQueryItemSequence.CreateOrReuse(ecoDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence ecoDefault = ecoDefaultSeq;
            XmlQueryNodeSequence ecoNodeSeq = null;
            ecoNodeSeq = XmlQueryNodeSequence.CreateOrReuse(ecoNodeSeq, functionNode);
            XmlQueryNodeSequence ecoNode = ecoNodeSeq;
            XmlQueryNodeSequence ecoPresetTypeSeq = null;
            ecoPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(ecoPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ecoPresetType = ecoPresetTypeSeq;
            XmlQueryNodeSequence ecoPresetSeq = null;
            // Eco is paired with Heat, the same mode as Off at offset 16. The preset value is all
            // that separates these two objects apart from their numbers.
            ecoPresetSeq = XmlQueryNodeSequence.CreateOrReuse(ecoPresetSeq, runtime.TextRtfConstruction(@"Eco",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ecoPreset = ecoPresetSeq;
            XmlQueryNodeSequence ecoModeTypeSeq = null;
            ecoModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(ecoModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ecoModeType = ecoModeTypeSeq;
            XmlQueryNodeSequence ecoModeSeq = null;
            ecoModeSeq = XmlQueryNodeSequence.CreateOrReuse(ecoModeSeq, runtime.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ecoMode = ecoModeSeq;
            string ecoText = "";
            XmlQueryItemSequence ecoSizeSeq = null;
            ecoSizeSeq = XmlQueryItemSequence.CreateOrReuse(ecoSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence ecoSize = ecoSizeSeq;
            XmlQueryNodeSequence ecoFormat = null;
            ecoFormat = XmlQueryNodeSequence.CreateOrReuse(ecoFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // The third and last WriteComObj call of this method. The chained call that follows
            // writes offset 18 next.
            WriteComObj(ecoRuntime, ecoApp, ecoNumber, ecoName, ecoFlag, ecoDefault, ecoNode, ecoPresetType, ecoPreset, ecoModeType, ecoMode, ecoText, ecoSize, ecoFormat);
            // MasterHvacSetPoints18To20 takes its node and list parameters in a different order from
            // MasterHvacSetPoints15To17; each argument goes to the parameter of its own name. Reordering either signature silently
            // swaps inputs; the compiler catches nothing, since all nodes and all lists share one
            // type.
            MasterHvacSetPoints18To20(runtime, app, thirdList, secondList, channelNumbers, fourthNode, thirdNode, secondNode, functionNode, current);
        }
        
        /// <summary>
        /// Writes the objects at offsets 18, 19 and 20 for the first channel, then calls
        /// MasterHvacSetPoints21To23. It gets the same values MasterHvacSetPoints15To17 received,
        /// in a different parameter order. Here, current, secondNode, thirdNode, fourthNode,
        /// secondList and thirdList are not read for any object; they are only passed on in the
        /// final call, as secondNode, thirdNode, fourthNode, secondList and thirdList also were in
        /// MasterHvacSetPoints15To17.
        /// </summary>
        private static void MasterHvacSetPoints18To20(
        XmlQueryRuntime runtime, 
        IList<XPathNavigator> app, 
        IList<XPathNavigator> thirdList, 
        IList<XPathNavigator> secondList, 
        IList<XPathNavigator> channelNumbers, 
        XPathNavigator fourthNode, 
        XPathNavigator thirdNode, 
        XPathNavigator secondNode, 
        XPathNavigator functionNode, 
        XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            // Block for offset 18. It follows the same steps as each block in
            // MasterHvacSetPoints15To17.
            XmlQueryRuntime precomRuntime = runtime;
            IList<XPathNavigator> precomApp = app;
            int precomIndex = -1;
            precomIndex++;
            // Offset 18 continues directly after MasterHvacSetPoints15To17's last slot (17). With channelNumbers[0] = "1" and any
            // object count, this is 161 + 18 = 179.
            double precomNumber = ((XsltConvert.ToDouble((((int)(precomIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(precomIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 18;
            // The same "SetPoint" name is used again. Only the number and the preset/mode pair
            // make this object different from the other five.
            XPathNavigator precomName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence precomFlagSeq = null;
            // The flag is given in the "true" node-sequence form, as at offsets 16 and 17.
            precomFlagSeq = XmlQueryNodeSequence.CreateOrReuse(precomFlagSeq, runtime.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence precomFlag = precomFlagSeq;
            XmlQueryItemSequence precomDefaultSeq = null;
            precomDefaultSeq = XmlQueryItemSequence.CreateOrReuse(precomDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence precomDefault = precomDefaultSeq;
            XmlQueryNodeSequence precomNodeSeq = null;
            // These three objects use the same functionNode as MasterHvacSetPoints15To17's second and
            // third setpoints.
            precomNodeSeq = XmlQueryNodeSequence.CreateOrReuse(precomNodeSeq, functionNode);
            XmlQueryNodeSequence precomNode = precomNodeSeq;
            XmlQueryNodeSequence precomPresetTypeSeq = null;
            precomPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(precomPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence precomPresetType = precomPresetTypeSeq;
            XmlQueryNodeSequence precomPresetSeq = null;
            // Precom is paired with Heat. Offsets 16, 17, 18 and 19 all use Heat, so the preset is
            // what tells these four apart.
            precomPresetSeq = XmlQueryNodeSequence.CreateOrReuse(precomPresetSeq, runtime.TextRtfConstruction(@"Precom",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence precomPreset = precomPresetSeq;
            XmlQueryNodeSequence precomModeTypeSeq = null;
            precomModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(precomModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence precomModeType = precomModeTypeSeq;
            XmlQueryNodeSequence precomModeSeq = null;
            precomModeSeq = XmlQueryNodeSequence.CreateOrReuse(precomModeSeq, runtime.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence precomMode = precomModeSeq;
            string precomText = "";
            XmlQueryItemSequence precomSizeSeq = null;
            precomSizeSeq = XmlQueryItemSequence.CreateOrReuse(precomSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence precomSize = precomSizeSeq;
            XmlQueryNodeSequence precomFormat = null;
            precomFormat = XmlQueryNodeSequence.CreateOrReuse(precomFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // First of the three WriteComObj calls in this method, for offset 18.
            WriteComObj(precomRuntime, precomApp, precomNumber, precomName, precomFlag, precomDefault, precomNode, precomPresetType, precomPreset, precomModeType, precomMode, precomText, precomSize, precomFormat);
            // Block for offset 19. Its local names match ones in MasterHvacSetPoints15To17, but
            // they are locals of this method and have no link to those.
            XmlQueryRuntime comfRuntime = runtime;
            IList<XPathNavigator> comfApp = app;
            int comfIndex = -1;
            comfIndex++;
            // With channelNumbers[0] = "3", and if NUM_ELEMENT_COMOBJS gives 50, this is (3 − 1) ×
            // 50 + 161 + 19 = 100 + 180 = 280. For the same channel, offset 15 gives 276, so the
            // six objects take 276 to 281.
            double comfNumber = ((XsltConvert.ToDouble((((int)(comfIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(comfIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 19;
            XPathNavigator comfName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence comfFlagSeq = null;
            // The flag is again the "true" text node.
            comfFlagSeq = XmlQueryNodeSequence.CreateOrReuse(comfFlagSeq, runtime.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfFlag = comfFlagSeq;
            XmlQueryItemSequence comfDefaultSeq = null;
            comfDefaultSeq = XmlQueryItemSequence.CreateOrReuse(comfDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence comfDefault = comfDefaultSeq;
            XmlQueryNodeSequence comfNodeSeq = null;
            // functionNode is the node argument, as at every offset except 15.
            comfNodeSeq = XmlQueryNodeSequence.CreateOrReuse(comfNodeSeq, functionNode);
            XmlQueryNodeSequence comfNode = comfNodeSeq;
            XmlQueryNodeSequence comfPresetTypeSeq = null;
            comfPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(comfPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfPresetType = comfPresetTypeSeq;
            XmlQueryNodeSequence comfPresetSeq = null;
            // Comf again, but this time with Heat (see the Cool mode at offset 15). The pair of
            // preset and mode is unique across the six objects.
            comfPresetSeq = XmlQueryNodeSequence.CreateOrReuse(comfPresetSeq, runtime.TextRtfConstruction(@"Comf",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfPreset = comfPresetSeq;
            XmlQueryNodeSequence comfModeTypeSeq = null;
            comfModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(comfModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfModeType = comfModeTypeSeq;
            XmlQueryNodeSequence comfModeSeq = null;
            comfModeSeq = XmlQueryNodeSequence.CreateOrReuse(comfModeSeq, runtime.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence comfMode = comfModeSeq;
            string comfText = "";
            XmlQueryItemSequence comfSizeSeq = null;
            comfSizeSeq = XmlQueryItemSequence.CreateOrReuse(comfSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence comfSize = comfSizeSeq;
            XmlQueryNodeSequence comfFormat = null;
            comfFormat = XmlQueryNodeSequence.CreateOrReuse(comfFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // Second call of this method, for offset 19.
            WriteComObj(comfRuntime, comfApp, comfNumber, comfName, comfFlag, comfDefault, comfNode, comfPresetType, comfPreset, comfModeType, comfMode, comfText, comfSize, comfFormat);
            // Block for offset 20, the highest offset written in this file.
            XmlQueryRuntime offRuntime = runtime;
            IList<XPathNavigator> offApp = app;
            int offIndex = -1;
            offIndex++;
            double offNumber = ((XsltConvert.ToDouble((((int)(offIndex)) >= channelNumbers.Count) ? ("") : (channelNumbers[((int)(offIndex))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 20;
            XPathNavigator offName = runtime.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence offFlagSeq = null;
            // "true" flag, matching offsets 16 to 19.
            offFlagSeq = XmlQueryNodeSequence.CreateOrReuse(offFlagSeq, runtime.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offFlag = offFlagSeq;
            XmlQueryItemSequence offDefaultSeq = null;
            offDefaultSeq = XmlQueryItemSequence.CreateOrReuse(offDefaultSeq, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence offDefault = offDefaultSeq;
            XmlQueryNodeSequence offNodeSeq = null;
            offNodeSeq = XmlQueryNodeSequence.CreateOrReuse(offNodeSeq, functionNode);
            XmlQueryNodeSequence offNode = offNodeSeq;
            XmlQueryNodeSequence offPresetTypeSeq = null;
            offPresetTypeSeq = XmlQueryNodeSequence.CreateOrReuse(offPresetTypeSeq, runtime.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offPresetType = offPresetTypeSeq;
            XmlQueryNodeSequence offPresetSeq = null;
            // Off preset here; its mode below is Cool, while offset 16 pairs Off with Heat.
            offPresetSeq = XmlQueryNodeSequence.CreateOrReuse(offPresetSeq, runtime.TextRtfConstruction(@"Off",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offPreset = offPresetSeq;
            XmlQueryNodeSequence offModeTypeSeq = null;
            offModeTypeSeq = XmlQueryNodeSequence.CreateOrReuse(offModeTypeSeq, runtime.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offModeType = offModeTypeSeq;
            XmlQueryNodeSequence offModeSeq = null;
            // Cool appears only here and at offset 15. All other offsets use Heat.
            offModeSeq = XmlQueryNodeSequence.CreateOrReuse(offModeSeq, runtime.TextRtfConstruction(@"Cool",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence offMode = offModeSeq;
            string offText = "";
            XmlQueryItemSequence offSizeSeq = null;
            offSizeSeq = XmlQueryItemSequence.CreateOrReuse(offSizeSeq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime));
            XmlQueryItemSequence offSize = offSizeSeq;
            XmlQueryNodeSequence offFormat = null;
            offFormat = XmlQueryNodeSequence.CreateOrReuse(offFormat, runtime.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // Last WriteComObj call in the file. The six calls run in the order 15, 16, 17, 18,
            // 19, 20, and only after that does control pass to MasterHvacSetPoints21To23.
            WriteComObj(offRuntime, offApp, offNumber, offName, offFlag, offDefault, offNode, offPresetType, offPreset, offModeType, offMode, offText, offSize, offFormat);
            // The argument order changes again for MasterHvacSetPoints21To23 (current, functionNode, secondNode, thirdNode, fourthNode, then channelNumbers, secondList, thirdList, app).
            // Keep it aligned with MasterHvacSetPoints21To23's own parameter list.
            MasterHvacSetPoints21To23(runtime, current, functionNode, secondNode, thirdNode, fourthNode, channelNumbers, secondList, thirdList, app);
        }
    }
}
