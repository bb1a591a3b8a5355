/*
 * Builds the output for two kinds of block, a venetian blind and an HVAC master. Each template
 * reads the block number from the first block node and writes id, type and a two-line name
 * attribute. It resolves settings by writing a key such as Block_3_... into a temporary result
 * tree, which WriteParameterValue looks up against app. Every temporary tree is opened with
 * StartRtfConstruction and closed with EndRtfConstruction, which swap the shared output local
 * between the temporary tree and the enclosing target, so starts and ends must pair up in order.
 * The venetian path then writes three communication objects through WriteComObj and passes the
 * rest to VenetianComObjs2To7, while the HVAC path maps mode codes to unit letters and hands them
 * to MasterHvacComObjs0To3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

namespace Zenbeto.KNXApp.Configuration.Transform
{
    public static partial class PRIVALIN
    {
        /// <summary>
        /// Emits a venetian blind block: its id, type and name attributes, then three communication
        /// objects numbered from the block number, then the remaining objects through
        /// VenetianComObjs2To7. An empty block list makes every use of the block number an empty
        /// string.
        /// </summary>
        private static void VenetianTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> device, IList<XPathNavigator> channel, IList<XPathNavigator> block)
        {
            // output is passed by out to each StartRtfConstruction and EndRtfConstruction call
            // below, which point it at the temporary tree and back again, so every write goes to
            // whichever target is open at that moment.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            // The id is the first block node's value, or an empty string when block is empty; the
            // count test guards the index 0 read.
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("VenetianBlind");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            // The name attribute is two localized lines joined by a newline. Each line's key, such
            // as Block_3_Name_Venetian_Line_1 for block 3, is built in a temporary tree and
            // resolved by WriteParameterValue into the attribute text.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Name_Venetian_Line_1");
            // After EndRtfConstruction the writer is back on the name attribute, so
            // WriteParameterValue appends the resolved first line there, and the newline written
            // next separates it from the second line.
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteStringUnchecked("\n");
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Name_Venetian_Line_2");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteEndAttribute();
            // Two trees are opened on purpose. The inner one builds the parameter key, and WriteParameterValue
            // writes the resolved value into the outer one, which becomes shortcutCommand.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Venetian_Shortcut_Command");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // Closing the outer tree captures what WriteParameterValue wrote into it, so
            // shortcutCommand.Value holds the resolved setting text that is compared against "0"
            // below.
            XPathNavigator shortcutCommand = runtime.EndRtfConstruction(out output);
            // Object numbers start at 161 and advance by NUM_ELEMENT_COMOBJS per block: if that
            // returned 10, block 3 would give (3 - 1) * 10 + 161 + 0 = 181. A block value that is
            // empty or not numeric converts to NaN, and so does the whole number.
            double comObjNumber = (((XsltConvert.ToDouble(((1 <= block.Count) ? block[1 - 1].Value : "")) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 0;
            // Every WriteComObj call takes the same fourteen arguments in a fixed order, so each unused
            // setting is passed as an empty string.
            XPathNavigator vegnum = runtime.TextRtfConstruction("UpDown", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            // Settings the UpDown object does not use are empty-string atomic values, each wrapped
            // in a one-item sequence.
            XmlQueryItemSequence vauto = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vspo_dep = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vorient = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // The default value here is null, so the CreateOrReuse call below builds a new
            // sequence around the tree instead of refilling an existing one.
            XmlQueryNodeSequence etidSequence = default(XmlQueryNodeSequence);
            XmlQueryNodeSequence etidReuse = etidSequence;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            // The tree holds "default" only when the shortcut command resolved to exactly "0". For
            // any other value, including an empty one, the tree stays empty, and vetid wraps a
            // tree with no text.
            if (string.Equals(shortcutCommand.Value, "0")) output.WriteStringUnchecked("default");
            etidSequence = XmlQueryNodeSequence.CreateOrReuse(etidReuse, runtime.EndRtfConstruction(out output));
            XmlQueryNodeSequence vetid = etidSequence;
            XmlQueryNodeSequence vegSequence = default(XmlQueryNodeSequence);
            XmlQueryNodeSequence vegReuse = vegSequence;
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl", out output);
            // This uses the same test as vetid: vveg carries "true" only when the shortcut command
            // is "0", so the two settings always switch together.
            if (string.Equals(shortcutCommand.Value, "0")) output.WriteStringUnchecked("true");
            vegSequence = XmlQueryNodeSequence.CreateOrReuse(vegReuse, runtime.EndRtfConstruction(out output));
            XmlQueryNodeSequence vveg = vegSequence;
            XmlQueryItemSequence vpriority = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vparam = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string vtext = "";
            // vnumber is the number 1 stored as a double atomic value, unlike the other settings,
            // which are empty strings.
            XmlQueryItemSequence vnumber = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            XmlQueryItemSequence vnbr_tentativi = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            WriteComObj(runtime, app, comObjNumber, vegnum, vauto, vspo_dep, vorient, vetid, vveg, vpriority, vparam, vtext, vnumber, vnbr_tentativi);
            // StopMove sits one place after UpDown in the same block range. With 10 objects per
            // block, block 3 would give 182.
            double comObjNumber2 = (((XsltConvert.ToDouble(((1 <= block.Count) ? block[1 - 1].Value : "")) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 1;
            // TextRtfConstruction builds the name tree directly from the literal text, so no
            // writer switch is needed, unlike the trees built with StartRtfConstruction.
            XPathNavigator vegnum2 = runtime.TextRtfConstruction("StopMove", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            XmlQueryItemSequence vauto2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vspo_dep2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vorient2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vetid2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vveg2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vpriority2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vparam2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string vtext2 = "";
            XmlQueryItemSequence vnumber2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            XmlQueryItemSequence vnbr_tentativi2 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            WriteComObj(runtime, app, comObjNumber2, vegnum2, vauto2, vspo_dep2, vorient2, vetid2, vveg2, vpriority2, vparam2, vtext2, vnumber2, vnbr_tentativi2);
            double comObjNumber3 = (((XsltConvert.ToDouble(((1 <= block.Count) ? block[1 - 1].Value : "")) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161) + 1;
            // LouvresStep is written with the same empty settings and number 1 as StopMove and
            // differs only in its name tree.
            XPathNavigator vegnum3 = runtime.TextRtfConstruction("LouvresStep", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Venetian.xsl");
            XmlQueryItemSequence vauto3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vspo_dep3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vorient3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vetid3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vveg3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vpriority3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence vparam3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            string vtext3 = "";
            XmlQueryItemSequence vnumber3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            XmlQueryItemSequence vnbr_tentativi3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            WriteComObj(runtime, app, comObjNumber3, vegnum3, vauto3, vspo_dep3, vorient3, vetid3, vveg3, vpriority3, vparam3, vtext3, vnumber3, vnbr_tentativi3);
            // After the three fixed objects, VenetianComObjs2To7 receives the resolved shortcut command together
            // with the full context.
            VenetianComObjs2To7(runtime, shortcutCommand, block, channel, device, app);
        }
        /// <summary>
        /// Writes the HVAC master block's id, type and name attributes, then hands the unit and
        /// mode settings on to MasterHvacComObjs0To3.
        /// </summary>
        private static void MasterHvacTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathNavigator> device, IList<XPathNavigator> channel, IList<XPathNavigator> block)
        {
            // The writer handoff works as in VenetianTemplate. Here four settings are resolved
            // into trees before MasterHvacComObjs0To3 is reached.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("HVACMaster");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            // For block 3 the key is Block_3_Name_Master_HVAC_Line_1, and the second key built
            // below ends in Line_2. Both resolve straight into the name attribute.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Name_Master_HVAC_Line_1");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteStringUnchecked("\n");
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Name_Master_HVAC_Line_2");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            output.WriteEndAttribute();
            // The feedbacks unit is resolved into its own outer tree, so feedbacksUnit can be
            // tested below and also passed on unchanged.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_Master_HVAC_Feedbacks_Unit");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            XPathNavigator feedbacksUnit = runtime.EndRtfConstruction(out output);
            // The setpoint regulation mode is resolved the same way, and its raw code feeds the
            // unit mapping that follows.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_HVAC_Setpoint_Regulation_Mode");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            XPathNavigator setpointRegulationMode = runtime.EndRtfConstruction(out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            // Codes 1 to 4 map to C, K, F and STEP; for example "2" gives "K". Any other value,
            // including an empty one, leaves vudm_umisura as an empty tree. The comparison is on
            // exact text, so "2.0" or " 2" does not match.
            if (string.Equals(setpointRegulationMode.Value, "1"))
                output.WriteStringUnchecked("C");
            else if (string.Equals(setpointRegulationMode.Value, "2"))
                output.WriteStringUnchecked("K");
            else if (string.Equals(setpointRegulationMode.Value, "3"))
                output.WriteStringUnchecked("F");
            else if (string.Equals(setpointRegulationMode.Value, "4"))
                output.WriteStringUnchecked("STEP");
            XPathNavigator vudm_umisura = runtime.EndRtfConstruction(out output);
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            // The feedbacks codes start at 0 rather than 1: "0" gives C, "1" gives K and "2" gives
            // F. The same code "2" therefore means F here but K for the setpoint mode. Other
            // values leave vudm_umisura2 empty.
            if (string.Equals(feedbacksUnit.Value, "0"))
                output.WriteStringUnchecked("C");
            else if (string.Equals(feedbacksUnit.Value, "1"))
                output.WriteStringUnchecked("K");
            else if (string.Equals(feedbacksUnit.Value, "2"))
                output.WriteStringUnchecked("F");
            XPathNavigator vudm_umisura2 = runtime.EndRtfConstruction(out output);
            // The raw setpoint mode code is passed on next to its mapped unit, so MasterHvacComObjs0To3 gets both
            // forms.
            XPathNavigator vsetpoint_mode = setpointRegulationMode;
            // The resolved AUTO mode management setting is passed directly as an MasterHvacComObjs0To3 argument and
            // is not kept in a local.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            // The inner tree holds the key Block_N_HVAC_AUTO_Mode_Management, and
            // WriteParameterValue writes the resolved value into the outer tree opened on the line
            // above.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl", out output);
            output.WriteStringUnchecked("Block_");
            output.WriteStringUnchecked(((1 <= block.Count) ? block[1 - 1].Value : ""));
            output.WriteStringUnchecked("_HVAC_AUTO_Mode_Management");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // C# evaluates arguments left to right, so the outer tree for the AUTO mode setting is
            // closed inside the argument list and arrives as the fourth argument. That close also
            // restores output to the caller's target before MasterHvacComObjs0To3 runs.
            MasterHvacComObjs0To3(runtime, vudm_umisura, vudm_umisura2, vsetpoint_mode, runtime.EndRtfConstruction(out output), feedbacksUnit, block, channel, device, app);
        }
    }
}
