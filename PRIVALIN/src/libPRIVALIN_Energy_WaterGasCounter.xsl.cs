/*
 * Writes the gas-counter and burglar-alarm parts of an XML application description into the schema
 * namespace used below. Each method first reads settings by capturing whatever WriteParameterValue
 * writes into a temporary result tree fragment, between StartRtfConstruction and
 * EndRtfConstruction. It then compares that fragment's text and, only if the test passes, writes
 * elements to the real output, passing each item to WriteComObj. Every Start/End pair must stay
 * matched and in order, because the out parameter swaps the writer that later calls use.
 * Burglar_Group passes its captured settings and two generated numbered lists on to
 * AlarmAreas_Group.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Collections.Generic;
    using System.Runtime;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.CompiledQuery;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;


    public static partial class PRIVALIN {

        /// <summary>
        /// Writes one gas counter element, and only when the gas enabling parameter reads exactly
        /// "1"; otherwise nothing reaches the output.
        /// </summary>
        private static void WATER_GAS_COUNTER_Group(XmlQueryRuntime runtime, IList<XPathNavigator> app) {
            // This starting value is replaced by each Start/End fragment call; after
            // EndRtfConstruction, output again points at the outer writer, so the element writes
            // further down go to the real document.
            XmlQueryOutput output = runtime.Output;

            // Gas counter enabling parameter
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl", out output);
            // Only text written between the Start and End calls lands in the fragment, so
            // WriteParameterValue must run while the fragment is open for its result to be read
            // back.
            WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Gas_Enabling", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl"));
            // The returned navigator's Value is the fragment's concatenated text, which the test
            // below compares.
            XPathNavigator enabling = runtime.EndRtfConstruction(out output);

            // The comparison is ordinal and exact, so values such as " 1", "01" or "true" leave
            // the counter out.
            if (string.Equals(enabling.Value, "1")) {
                // The namespace declarations that follow must be written before any attribute or
                // child content of the counter element.
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
                // The id and type are fixed literals; only the name comes from parameters.
                output.WriteStartAttributeUnchecked("id");
                output.WriteStringUnchecked("513");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("type");
                output.WriteStringUnchecked("Gas");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("name");
                WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Gas_Name_Line_1", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl"));
                output.WriteStringUnchecked("\n");
                WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Gas_Name_Line_2", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl"));
                output.WriteEndAttributeUnchecked();

                // The item name is a text fragment, not a string, because WriteComObj takes
                // navigators and sequences for these arguments.
                XPathNavigator content = runtime.TextRtfConstruction("ConsumedGas", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl");
                // One empty atomic string stands in for every unused optional argument of
                // WriteComObj below.
                XPathItem empty = XmlILStorageConverter.StringToAtomicValue("", 2, runtime);
                XmlQueryNodeSequence unit = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("m^3", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl"));
                // The eleven optional arguments of WriteComObj are positional; only the
                // fourth (the "m^3" unit here) carries a value, so moving it would attach the unit
                // to a different field.
                WriteComObj(runtime, app, 124.0, content,
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    unit,
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    "",
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty));
                // Closes the counter element opened above; every child written by WriteComObj ends
                // up inside it.
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads three burglar settings into fragments, writes a general element with four items
        /// when global control is on and the disarming mask is not empty, and in every case then
        /// builds the sector and area lists and hands everything to AlarmAreas_Group.
        /// </summary>
        private static void Burglar_Group(XmlQueryRuntime runtime, IList<XPathNavigator> app) {
            XmlQueryOutput output = runtime.Output;
            // Takes the early-bound extension object at index 0; the cast fails if that slot holds
            // another type.
            XPathNavigator slots_n = ((Script1)runtime.GetEarlyBoundObject(0)).getElementsPathNavigator();
            // A null navigator stops the transform through ThrowException, so later code,
            // including AlarmAreas_Group, never receives null for slots_n.
            if (slots_n == null) {
                runtime.ThrowException("Extension functions cannot return null values.");
            }

            XPathNavigator nav0;
            XPathNavigator nav3;

            XPathNavigator GENERAL_CHN_1_CHN_2_PARAM_GLOBAL_ALARMS_COMPANION1;
            XPathNavigator GENERAL_CHN_1_CHN_2_PARAM_DISARMING_MASK;

            // Global control parameter
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
            // Like the gas enabling value, this fragment is read only through its text, which is
            // later compared with "1" both here and, presumably, by AlarmAreas_Group.
            WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Burglar_Global_Control", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"));
            GENERAL_CHN_1_CHN_2_PARAM_GLOBAL_ALARMS_COMPANION1 = runtime.EndRtfConstruction(out output);
            // Disarming command enabling parameter
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
            WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Burglar_Global_Disarming_Command_Enabling", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"));
            // nav0 holds the disarming-command enabling text; it chooses "true" or "false" for the
            // EnableAlarm item and is also passed to AlarmAreas_Group.
            nav0 = runtime.EndRtfConstruction(out output);
            // Disarming mask
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
            // The mask is whatever ForEachNumber writes for the numbers 3, 4, 5 and 6 while this
            // fragment is open; the test below only checks whether any text came out.
            ForEachNumber(runtime, app, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("3 4 5 6", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")));
            GENERAL_CHN_1_CHN_2_PARAM_DISARMING_MASK = runtime.EndRtfConstruction(out output);

            // Both conditions are needed: global control "1" with an empty mask fragment skips the
            // general element, and so does a mask with text while global control is "0".
            if ((string.Equals(GENERAL_CHN_1_CHN_2_PARAM_GLOBAL_ALARMS_COMPANION1.Value, "1") && GENERAL_CHN_1_CHN_2_PARAM_DISARMING_MASK.Value.Length > 0)) {
                // The general element also declares the s prefix, which the gas counter element
                // does not.
                output.WriteStartElement("", "general", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("s", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd/scripts");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
                // A single empty atomic value is reused for every unused optional argument in the
                // four calls below.
                XPathItem empty = XmlILStorageConverter.StringToAtomicValue("", 2, runtime);
                // For CanEnableAlarm only the first optional argument is set, to "true"; the later
                // items follow the same positional pattern, so each value must stay in its slot.
                WriteComObj(runtime, app, 5.0, runtime.TextRtfConstruction("CanEnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    "",
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty));
                // EnableAlarm sets the fourth optional argument to "write-0-enabled" and the fifth
                // to "true" or "false"; for example nav0 text "1" gives "true" and "0" or empty
                // text gives "false".
                WriteComObj(runtime, app, 4.0, runtime.TextRtfConstruction("EnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("write-0-enabled", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction((string.Equals(nav0.Value, "1") ? "true" : "false"), "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    "",
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty));
                // OnOff sets the first optional argument to "true" and the second to
                // "EnableAlarm", the name of the item written just before it.
                WriteComObj(runtime, app, 3.0, runtime.TextRtfConstruction("OnOff", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("EnableAlarm", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    "",
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty));
                // Alarm has the same argument pattern as CanEnableAlarm, differing only in its
                // number and name.
                WriteComObj(runtime, app, 6.0, runtime.TextRtfConstruction("Alarm", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl"),
                    XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl")),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    "",
                    XmlQueryItemSequence.CreateOrReuse(null, empty),
                    XmlQueryItemSequence.CreateOrReuse(null, empty));
                // Closes the general element; the list building below runs whether or not that
                // element was written.
                output.WriteEndElement();
            }

            // Sectors per area
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
            // Fills a fragment with one element per sector, up to MAX_ALARM_SECTORS_PER_AREA,
            // using the element name "item" and the attribute name "n"; nav3 keeps it for
            // AlarmAreas_Group.
            WriteNumberedElements(runtime, MAX_ALARM_SECTORS_PER_AREA(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
            nav3 = runtime.EndRtfConstruction(out output);
            // Areas
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_BurglarAlarms.xsl", out output);
            WriteNumberedElements(runtime, MAX_ALARM_AREAS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
            // The areas fragment is ended inside the argument list, after nav3 was captured, so
            // both lists are complete before AlarmAreas_Group starts writing to the restored
            // output.
            AlarmAreas_Group(runtime, nav3, runtime.EndRtfConstruction(out output), GENERAL_CHN_1_CHN_2_PARAM_DISARMING_MASK, nav0, GENERAL_CHN_1_CHN_2_PARAM_GLOBAL_ALARMS_COMPANION1, slots_n, app);
        }
    }
}
