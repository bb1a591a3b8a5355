/*
 * Writes KNX configuration XML for energy meters and their communication objects, and the work
 * happens in the runtime's current output. ElectricEnergyCounter and WaterCounter each read an
 * enabling parameter through WriteParameterValue and, only if it permits, open a counter element
 * with id, type and name attributes. ElectricEnergyCounter then hands its derived size, unit and
 * object number base to ElectricCounterComObjs, while WaterCounter writes one object directly
 * through WriteComObj. WriteEnergyPhaseComObj builds the per-phase meta data and localized name,
 * then also delegates to WriteComObj. Text is composed in nested temporary fragments, and each
 * start must be matched by an end in the same order, because ending a fragment is what hands the
 * output writer back to the enclosing one.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    public static partial class PRIVALIN {
        /// <summary>
        /// Writes one comobj element for object number num, with attributes and up to two meta
        /// children, but only when a group address is found for num or the debug flag is on. Each
        /// optional attribute is skipped when its argument converts to false or to empty text.
        /// </summary>
        private static void WriteComObj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app,
            double num,
            System.Xml.XPath.XPathNavigator name,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> isFeedback,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> associatedCommand,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unit,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> meta1Name,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> meta1Value,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> meta2Name,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> meta2Value,
            string factor,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> size,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> type
        ) {
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_ComObjs.xsl";
            const string schemaNamespace = "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd";

            //Declare variables and params
            System.Xml.Xsl.Runtime.XmlQueryItemSequence numberArgument = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Collects value attributes from product entries whose key equals num, used only when
            // no positive size is passed in.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sizeNodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Eight child-element iterators, one per level of the nested walk below the product
            // roots.
            System.Xml.Xsl.Runtime.ElementContentIterator step1 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step2 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step3 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step4 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step5 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step6 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step7 = default(System.Xml.Xsl.Runtime.ElementContentIterator), step8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Reusable navigators positioned on an entry and moved onto its key and value
            // attributes.
            System.Xml.XPath.XPathNavigator keyAttribute = default(System.Xml.XPath.XPathNavigator), valueAttribute = default(System.Xml.XPath.XPathNavigator);

            //Group address of the communication object
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The group addresses for num are written into a temporary fragment so that its text
            // can be tested and reused as an attribute value.
            runtime.StartRtfConstruction(baseUri, out output);
            // num is wrapped as a one-item sequence because WriteComObjGroupAddresses takes a
            // sequence argument.
            numberArgument = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(numberArgument, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(num, 1, runtime));
            WriteComObjGroupAddresses(runtime, app, numberArgument);
            // Ending the fragment also restores output to the enclosing writer, where the comobj
            // element is written.
            System.Xml.XPath.XPathNavigator groupAddress = runtime.EndRtfConstruction(out output);

            // With no group address and the debug flag off, nothing at all is written for this
            // object.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime))
                || groupAddress.Value.Length > 0) {
                //Start of the comobj element
                output.WriteStartElement("", "comobj", schemaNamespace);
                output.WriteNamespaceDeclarationUnchecked("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclarationUnchecked("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclarationUnchecked("exslt", "http://exslt.org/common");

                //comobj/@name attribute
                output.WriteStartAttributeUnchecked("name");
                // name is written as its string value, so an element node contributes all of its
                // descendant text.
                output.WriteStringUnchecked(name.Value);
                output.WriteEndAttributeUnchecked();

                //comobj/@groupaddress attribute
                output.WriteStartAttributeUnchecked("groupaddress");
                // All group addresses written by WriteComObjGroupAddresses appear here as one
                // concatenated string.
                output.WriteStringUnchecked(groupAddress.Value);
                output.WriteEndAttributeUnchecked();

                //comobj/@size attribute
                output.WriteStartAttributeUnchecked("size");
                // Keeps the comobj writer, because output is redirected to a fragment in the
                // lookup branch while the size attribute is still open.
                System.Xml.Xsl.Runtime.XmlQueryOutput sizeOutput = output;
                string sizeText;
                // A size such as "8" is used as given. "0" fails the > 0 test, and empty text
                // converts to NaN, so both fall back to the lookup.
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(size) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(size) > 0.0) {
                    sizeText = System.Xml.Xsl.Runtime.XsltConvert.ToString(size);
                }
                else {
                    // The lookup collects every entry whose key attribute equals num and keeps the
                    // matching value attribute. WriteSizeInBits turns those matches into the size text, and an
                    // empty match list still yields a size attribute.
                    runtime.StartRtfConstruction(baseUri, out output);
                    sizeNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sizeNodes);
                    System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> productRoots = ProductXml(runtime);
                    // Walks every product root down eight element levels, each step selecting
                    // children by atomized names from the runtime's name table.
                    for (int index = 0; index < productRoots.Count; index++) {
                        step1.Create(productRoots[index], runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                        while (step1.MoveNext()) {
                            step2.Create(step1.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                            while (step2.MoveNext()) {
                                step3.Create(step2.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                                while (step3.MoveNext()) {
                                    step4.Create(step3.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                                    while (step4.MoveNext()) {
                                        step5.Create(step4.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                                        while (step5.MoveNext()) {
                                            step6.Create(step5.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
                                            while (step6.MoveNext()) {
                                                step7.Create(step6.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(1));
                                                while (step7.MoveNext()) {
                                                    step8.Create(step7.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(1));
                                                    while (step8.MoveNext()) {
                                                        // Reuses the navigator by syncing it to the current
                                                        // entry instead of cloning on each pass.
                                                        keyAttribute = SyncToNavigator(keyAttribute, step8.Current);
                                                        // The key attribute is compared as a number, so num
                                                        // 123 matches "123" and "123.0" alike. Entries
                                                        // without the attribute are skipped.
                                                        if (keyAttribute.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(9))
                                                            && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(keyAttribute.Value) == num) {
                                                            // A second navigator is needed because keyAttribute
                                                            // has already moved off the entry onto its key
                                                            // attribute.
                                                            valueAttribute = SyncToNavigator(valueAttribute, step8.Current);
                                                            if (valueAttribute.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(9))) {
                                                                // AddClone stores a copy, so later syncs of
                                                                // valueAttribute leave collected items unchanged.
                                                                // Duplicate matching entries are all kept.
                                                                sizeNodes.AddClone(valueAttribute);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    WriteSizeInBits(runtime, sizeNodes);
                    // Ending the fragment returns output to the comobj writer, and only the
                    // fragment's text is kept as the size.
                    sizeText = runtime.EndRtfConstruction(out output).Value;
                }
                // Written through sizeOutput so that both branches use the writer that owns the
                // open size attribute.
                sizeOutput.WriteStringUnchecked(sizeText);
                output.WriteEndAttributeUnchecked();

                //comobj/@is-feedback attribute
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(isFeedback)) {
                    output.WriteStartAttributeUnchecked("is-feedback");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(isFeedback));
                    output.WriteEndAttributeUnchecked();
                }

                //comobj/@type attribute
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(type) && System.Xml.Xsl.Runtime.XsltConvert.ToString(type).Length > 0) {
                    output.WriteStartAttributeUnchecked("type");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(type));
                    output.WriteEndAttributeUnchecked();
                }

                //comobj/@associated-command attribute
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(associatedCommand)) {
                    output.WriteStartAttributeUnchecked("associated-command");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(associatedCommand));
                    output.WriteEndAttributeUnchecked();
                }

                //comobj/@unit attribute
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(unit) && System.Xml.Xsl.Runtime.XsltConvert.ToString(unit).Length > 0) {
                    output.WriteStartAttributeUnchecked("unit");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(unit));
                    output.WriteEndAttributeUnchecked();
                }

                //comobj/@factor attribute
                if (factor.Length != 0) {
                    // Uses the checked writer calls, unlike the other attributes.
                    output.WriteStartAttributeLocalName("factor");
                    output.WriteStringUnchecked(factor);
                    output.WriteEndAttribute();
                }

                //First comobj/meta element
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(meta1Name) && System.Xml.Xsl.Runtime.XsltConvert.ToString(meta1Name).Length > 0) {
                    // Attributes must all be written before element content starts. The meta
                    // children therefore come after every comobj attribute.
                    output.StartElementContentUnchecked();
                    // The meta element carries name and value attributes but no content. The value
                    // is written even when empty.
                    output.WriteStartElementUnchecked("", "meta", schemaNamespace);
                    output.WriteStartAttributeUnchecked("name");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(meta1Name));
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(meta1Value));
                    output.WriteEndAttributeUnchecked();
                    // Closes the attribute section of meta before its end tag.
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("", "meta", schemaNamespace);
                }

                //Second comobj/meta element
                if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(meta2Name) && System.Xml.Xsl.Runtime.XsltConvert.ToString(meta2Name).Length > 0) {
                    // The checked WriteStartElement handles the change from comobj attributes to
                    // content itself, so this works whether or not the first meta was written.
                    output.WriteStartElement("", "meta", schemaNamespace);
                    output.WriteStartAttributeUnchecked("name");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(meta2Name));
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(meta2Value));
                    output.WriteEndAttributeUnchecked();
                    output.WriteEndElement();
                }

                //End of the comobj element
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Prepares the arguments for one energy phase object and passes them to WriteComObj.
        /// is-feedback and associated-command are left empty, and two meta entries carry the phase
        /// number and its localized two-line name.
        /// </summary>
        private static void WriteEnergyPhaseComObj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app,
            double num,
            System.Xml.XPath.XPathNavigator name,
            System.Xml.XPath.XPathNavigator unit,
            string factor,
            double phase,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> size,
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> type
        ) {
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy.xsl";
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Only the first node of meterIndex is used. An empty list gives an empty meter id
            // inside the parameter keys.
            string meter = meterIndex.Count > 0 ? meterIndex[0].Value : "";

            // Empty strings make WriteComObj omit the is-feedback and associated-command attributes.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence isFeedback = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence associatedCommand = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            // unit is wrapped as a node sequence, so WriteComObj writes a unit attribute whenever
            // its text is non-empty.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence unitNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unit);
            // The phase number becomes a meta entry named "phase-num", and phase 0 stands for the
            // total.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence meta1Name = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-num", baseUri));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence meta1Value = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(phase, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence meta2Name = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-name", baseUri));

            //Phase name: two localized lines
            runtime.StartRtfConstruction(baseUri, out output);
            // The inner fragment holds only the parameter key. For meter "1" and phase 2 it
            // becomes "Energy_Meter_1_T2_Name_Line_1", and for phase 0 it becomes
            // "Energy_Meter_1_TOTAL_Name_Line_1".
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Energy_Meter_");
            output.WriteStringUnchecked(meter);
            if (phase > 0.0) {
                output.WriteStringUnchecked("_T");
                // XPath number-to-string conversion turns phase 2.0 into "2", so the key has no
                // decimal part.
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(phase));
                output.WriteStringUnchecked("_Name_Line_1");
            }
            else {
                output.WriteStringUnchecked("_TOTAL_Name_Line_1");
            }
            // Ending the inner fragment returns output to the outer one, so WriteParameterValue writes the looked-up
            // text there.
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // The newline separates the two localized lines inside the single meta value.
            output.WriteStringUnchecked("\n");
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Energy_Meter_");
            output.WriteStringUnchecked(meter);
            if (phase > 0.0) {
                output.WriteStringUnchecked("_T");
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(phase));
                output.WriteStringUnchecked("_Name_Line_2");
            }
            else {
                output.WriteStringUnchecked("_TOTAL_Name_Line_2");
            }
            // The second key differs from the first only in its Line_2 suffix.
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // Ends the outer fragment opened first, and all its text becomes meta2Value.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence meta2Value = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));

            //Size passed on only when given
            runtime.StartRtfConstruction(baseUri, out output);
            // When size is empty, the fragment is empty and WriteComObj falls back to the product lookup by
            // num.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(size)) {
                // XPath string conversion of size is copied into the fragment unchanged.
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(size));
            }
            // The fragment node is always present, so WriteComObj's size test relies on its text
            // rather than on the node count.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sizeNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));

            // type is passed through unchanged, and WriteComObj skips it when its text is empty.
            WriteComObj(runtime, app, num, name, isFeedback, associatedCommand, unitNodes, meta1Name, meta1Value, meta2Name, meta2Value, factor, sizeNodes, type);
        }

        /// <summary>
        /// This writes one electric energy counter when the meter's enabling parameter is positive,
        /// then its objects through ElectricCounterComObjs.
        /// </summary>
        private static void ElectricEnergyCounter(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex
        ) {
            // Declared with a type, the baseUri is used only to label the temporary fragments
            // built here.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl";
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The meter id text is reused in the id attribute, in every parameter key, and in the
            // object number calculation.
            string meter = meterIndex.Count > 0 ? meterIndex[0].Value : "";

            //Enabling parameter of the meter
            runtime.StartRtfConstruction(baseUri, out output);
            // The key "Energy_Meter_<meter>_Enabling" is resolved by WriteParameterValue into the outer fragment,
            // which holds the parameter value.
            runtime.StartRtfConstruction(baseUri, out output);
            output.WriteStringUnchecked("Energy_Meter_");
            output.WriteStringUnchecked(meter);
            output.WriteStringUnchecked("_Enabling");
            WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
            // The outer fragment now holds the enabling parameter value looked up for the key.
            System.Xml.XPath.XPathNavigator enabling = runtime.EndRtfConstruction(out output);

            // Any value greater than 0 writes the counter. Text that is not numeric converts to
            // NaN and skips it.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(enabling.Value) > 0.0) {
                //Start of the counter element
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");

                //counter/@id attribute
                output.WriteStartAttributeUnchecked("id");
                // The id is the meter text as given, not a converted number.
                output.WriteStringUnchecked(meter);
                output.WriteEndAttributeUnchecked();

                //counter/@type attribute
                runtime.StartRtfConstruction(baseUri, out output);
                // "1" selects Monophase and "2" selects Threephase. Any other positive value
                // leaves the type empty, and an empty type also changes every later key.
                if (string.Equals(enabling.Value, "1")) {
                    output.WriteStringUnchecked("Monophase");
                }
                else if (string.Equals(enabling.Value, "2")) {
                    output.WriteStringUnchecked("Threephase");
                }
                System.Xml.XPath.XPathNavigator phaseType = runtime.EndRtfConstruction(out output);
                // The checked attribute writer is used here, while the id attribute uses the
                // unchecked one.
                output.WriteStartAttributeLocalName("type");
                output.WriteStringUnchecked(phaseType.Value);
                output.WriteEndAttribute();

                //counter/@name attribute
                output.WriteStartAttributeLocalName("name");
                // The name attribute is open while this fragment is built. The key fragment is
                // ended before WriteParameterValue, so the looked-up lines land in the attribute value.
                runtime.StartRtfConstruction(baseUri, out output);
                // For meter "2" with a Threephase type this builds
                // "Energy_Meter_2_Threephase_Meter_Name_Line_1".
                output.WriteStringUnchecked("Energy_Meter_");
                output.WriteStringUnchecked(meter);
                output.WriteStringUnchecked("_");
                output.WriteStringUnchecked(phaseType.Value);
                output.WriteStringUnchecked("_Meter_Name_Line_1");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                // The newline joins the two looked-up lines into one name attribute value.
                output.WriteStringUnchecked("\n");
                runtime.StartRtfConstruction(baseUri, out output);
                output.WriteStringUnchecked("Energy_Meter_");
                output.WriteStringUnchecked(meter);
                output.WriteStringUnchecked("_");
                output.WriteStringUnchecked(phaseType.Value);
                output.WriteStringUnchecked("_Meter_Name_Line_2");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                // Closes the name attribute only after both lookups have written into it.
                output.WriteEndAttribute();

                //Power unit parameter of the meter
                runtime.StartRtfConstruction(baseUri, out output);
                // For meter "1" with a Monophase type the key is
                // "Energy_Meter_1_Monophase_Power_Unit". The outer fragment then holds its value.
                runtime.StartRtfConstruction(baseUri, out output);
                output.WriteStringUnchecked("Energy_Meter_");
                output.WriteStringUnchecked(meter);
                output.WriteStringUnchecked("_");
                output.WriteStringUnchecked(phaseType.Value);
                output.WriteStringUnchecked("_Power_Unit");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                System.Xml.XPath.XPathNavigator powerUnit = runtime.EndRtfConstruction(out output);

                runtime.StartRtfConstruction(baseUri, out output);
                // Power unit "0" means 16 bits in kW and "1" means 32 bits in W. Any other value
                // leaves both size and unit empty, and ElectricCounterComObjs receives empty fragments.
                if (string.Equals(powerUnit.Value, "0")) {
                    output.WriteStringUnchecked("16");
                }
                else if (string.Equals(powerUnit.Value, "1")) {
                    output.WriteStringUnchecked("32");
                }
                // Size in bits as text, or empty for an unrecognized power unit.
                System.Xml.XPath.XPathNavigator sizeInBits = runtime.EndRtfConstruction(out output);

                runtime.StartRtfConstruction(baseUri, out output);
                if (string.Equals(powerUnit.Value, "0")) {
                    output.WriteStringUnchecked("kW");
                }
                else if (string.Equals(powerUnit.Value, "1")) {
                    output.WriteStringUnchecked("W");
                }
                // The unit text follows the same two cases as the size, so the two always agree.
                System.Xml.XPath.XPathNavigator unitText = runtime.EndRtfConstruction(out output);

                //Power acquisition mode parameter of the meter
                runtime.StartRtfConstruction(baseUri, out output);
                // The acquisition mode is read the same way and passed through to ElectricCounterComObjs unchanged.
                runtime.StartRtfConstruction(baseUri, out output);
                output.WriteStringUnchecked("Energy_Meter_");
                output.WriteStringUnchecked(meter);
                output.WriteStringUnchecked("_");
                output.WriteStringUnchecked(phaseType.Value);
                // The key follows the same pattern as the power unit key, with a different suffix.
                output.WriteStringUnchecked("_Power_Acquisition_Mode");
                WriteParameterValue(runtime, app, runtime.EndRtfConstruction(out output));
                System.Xml.XPath.XPathNavigator acquisitionMode = runtime.EndRtfConstruction(out output);

                // The base object number gives each meter a block of 16. Meter 1 starts at 59,
                // meter 2 at 75, and meter 3 at 91. A meter text that is not numeric gives NaN.
                ElectricCounterComObjs(runtime, sizeInBits, unitText, powerUnit, acquisitionMode, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(meter) - 1.0) * 16.0 + 59.0, phaseType, enabling, meterIndex, app);

                //End of the counter element
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the water counter with one consumed-water object when the enabling parameter
        /// equals "1".
        /// </summary>
        private static void WaterCounter(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app
        ) {
            // Declared with a type, the baseUri is used only to label the fragments built here.
            const string baseUri = "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_WaterGasCounter.xsl";
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

            //Enabling parameter of the water counter
            runtime.StartRtfConstruction(baseUri, out output);
            // The key is passed as a ready-made text fragment, so no nested key construction is
            // needed here.
            WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Water_Enabling", baseUri));

            // Unlike the electric counter's numeric > 0 test, only the exact text "1" enables the
            // water counter. "2" or "1.0" does not.
            if (string.Equals(runtime.EndRtfConstruction(out output).Value, "1")) {
                //Start of the counter element
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");

                //counter/@id attribute
                output.WriteStartAttributeUnchecked("id");
                // The water counter uses a fixed id instead of a meter index.
                output.WriteStringUnchecked("257");
                output.WriteEndAttributeUnchecked();

                //counter/@type attribute
                output.WriteStartAttributeUnchecked("type");
                output.WriteStringUnchecked("Water");
                output.WriteEndAttributeUnchecked();

                //counter/@name attribute
                output.WriteStartAttributeUnchecked("name");
                // Both name lines are looked up straight into the open name attribute, separated
                // by a newline.
                WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Water_Name_Line_1", baseUri));
                output.WriteStringUnchecked("\n");
                WriteParameterValue(runtime, app, runtime.TextRtfConstruction("Energy_Water_Name_Line_2", baseUri));
                output.WriteEndAttributeUnchecked();

                //Communication object of the consumed water
                System.Xml.XPath.XPathNavigator comObjectName = runtime.TextRtfConstruction("ConsumedWater", baseUri);
                // Empty strings make WriteComObj omit is-feedback, associated-command, type and both meta
                // elements. The empty size makes WriteComObj look up the size by object number.
                System.Xml.Xsl.Runtime.XmlQueryItemSequence isFeedback = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence associatedCommand = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // A non-empty unit node, so WriteComObj writes unit="m^3".
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unit = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("m^3", baseUri));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence meta1Name = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence meta1Value = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence meta2Name = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence meta2Value = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence size = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
                // Object number 123 is fixed, and it drives both the group address lookup and the
                // size lookup. The empty factor omits the factor attribute.
                WriteComObj(runtime, app, 123.0, comObjectName, isFeedback, associatedCommand, unit, meta1Name, meta1Value, meta2Name, meta2Value, "", size, type);

                //End of the counter element
                output.WriteEndElement();
            }
        }
    }
}
