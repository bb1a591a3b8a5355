/*
 * Registers the communication objects of one electric energy counter by calling
 * WriteEnergyPhaseComObj once per object, numbering each as cobase plus a fixed offset from 0 to
 * 15. ElectricCounterComObjs works out the power object names, types, sizes and units from
 * acquisitionMode, and gets an energy unit code through WriteParameterValue. Control then runs
 * down a fixed chain: ElectricCounterPowerComObjsPhases1To2,
 * ElectricCounterPowerComObjsPhase3AndTotal, ElectricCounterConsumedEnergyComObjs and
 * ElectricCounterProducedEnergyComObjs, each ending with a call to the next. The offsets form four
 * groups of four, for phase numbers 1, 2, 3 and 0. In each group the slots are ConsumedEnergy,
 * ProducedEnergy, the first power object and the optional second power object. An empty second
 * power object name skips all four of that object's registrations.
 */
#pragma warning disable 1591

namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Builds the values the whole chain shares, registers the first power object for phase 1,
        /// and hands everything on. The order of registration is not the order of the numbers. With
        /// cobase = 100 the objects go in as 102, 103, 106, 107, 110, 111, 114 and 115, then 100,
        /// 104, 108 and 112, then 101, 105, 109 and 113. The numbers 103, 107, 111 and 115 are used
        /// only when the second power object has a name.
        /// </summary>
        private static void ElectricCounterComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator sizeInBits, System.Xml.XPath.XPathNavigator unitText, System.Xml.XPath.XPathNavigator powerUnit, System.Xml.XPath.XPathNavigator acquisitionMode, double cobase, System.Xml.XPath.XPathNavigator phaseType, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            // output starts as runtime.Output, but every StartRtfConstruction and
            // EndRtfConstruction below rebinds it. Each write therefore goes to whichever fragment
            // is open at that moment, and the order of the Start and End calls decides where text
            // lands.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Opens the fragment that becomes powerObj1Name. At most one of the branches below
            // writes into it, and for an unknown mode none does, which leaves the name empty.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // Modes are matched as exact ordinal strings, so a value such as "00" or " 0" matches
            // no branch. Modes "0" and "4" share the name ConsumedPower, and only "4" also gets a
            // ProducedPower second object further down.
            if (string.Equals(acquisitionMode.Value, "0") || string.Equals(acquisitionMode.Value, "4")) {
                output.WriteStringUnchecked("ConsumedPower");
            }
            else {
                // Modes "1" and "2" get the same name, AlgebricPower, and no second power object.
                // No other step in these methods tells them apart, so both modes register
                // identical objects.
                if (string.Equals(acquisitionMode.Value, "1") || string.Equals(acquisitionMode.Value, "2")) {
                    output.WriteStringUnchecked("AlgebricPower");
                }
                else {
                    // Mode "3" names the first power object AbsolutePower and pairs it with a
                    // SignumPower object below. The second power object's type and size are also replaced
                    // further down.
                    if (string.Equals(acquisitionMode.Value, "3")) {
                        // A mode outside "0" to "4" reaches none of these writes. The first power
                        // object then has an empty name but is still registered at all four of its
                        // offsets.
                        output.WriteStringUnchecked("AbsolutePower");
                    }
                }
            }
            // powerObj1Name is the name of the first power object. It is passed on to ElectricCounterPowerComObjsPhases1To2 as PowerObj1_Name,
            // so it must be fully built before the ElectricCounterPowerComObjsPhases1To2 call.
            System.Xml.XPath.XPathNavigator powerObj1Name = runtime.EndRtfConstruction(out output);
            // powerObj1Type is the type of the first power object. It is fixed to "float" in every mode, and
            // it is reused below as PowerObj1_Type.
            System.Xml.XPath.XPathNavigator powerObj1Type = runtime.TextRtfConstruction(@"float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // This outer construction holds the energy unit code energyUnitCode. Its text comes from whatever
            // WriteParameterValue writes into the inner construction.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // These copies of runtime and app are taken while the outer fragment is the open one.
            // They become the first two arguments of WriteParameterValue once the key fragment is
            // closed.
            System.Xml.Xsl.Runtime.XmlQueryRuntime energyUnitLookupRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> energyUnitLookupApp = app;
            // Builds the key "Energy_Meter_<first meterIndex value>_<phaseType>_ElectricEnergy_Unit", which WriteParameterValue
            // resolves against app. For example, with meterIndex[0] = "2" and phaseType = "1", the key is
            // Energy_Meter_2_1_ElectricEnergy_Unit.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // This write goes into the inner key fragment just opened, not into the outer
            // unit-code fragment, because that StartRtfConstruction rebound output.
            output.WriteStringUnchecked("Energy_Meter_");
            // energyUnitKeyOutput is the same inner-fragment writer as output here. The meterIndex
            // text therefore lands between the "Energy_Meter_" prefix and the following
            // underscore.
            System.Xml.Xsl.Runtime.XmlQueryOutput energyUnitKeyOutput = output;
            // Reads only meterIndex[0]. If meterIndex is empty, the index is out of range, so an empty string is
            // written instead of throwing.
            int meterIndexPosition = -1;
            // After this line the position is 0 and the check below compares it with
            // meterIndex.Count. An empty list gives the key Energy_Meter__1_ElectricEnergy_Unit
            // for phaseType "1", with two underscores in a row.
            meterIndexPosition = (meterIndexPosition + 1);
            energyUnitKeyOutput.WriteStringUnchecked(((meterIndexPosition >= meterIndex.Count) ? "" : meterIndex[meterIndexPosition].Value));
            output.WriteStringUnchecked("_");
            // phaseType.Value is written exactly as it stands. An empty phaseType with
            // meterIndex[0] = "2" gives Energy_Meter_2__ElectricEnergy_Unit.
            output.WriteStringUnchecked(phaseType.Value);
            output.WriteStringUnchecked("_ElectricEnergy_Unit");
            // WriteParameterValue writes its result into the outer construction, so this inner EndRtfConstruction
            // must run before the outer one. Swapping them would leave the key
            // unfinished.
            WriteParameterValue(energyUnitLookupRuntime, energyUnitLookupApp, runtime.EndRtfConstruction(out output));
            // energyUnitCode holds whatever text WriteParameterValue wrote into the outer
            // fragment. Only the codes "0" and "1" are turned into a unit name below. The raw code
            // is still passed along the chain as energyUnitCode.
            System.Xml.XPath.XPathNavigator energyUnitCode = runtime.EndRtfConstruction(out output);
            // The runtime and app copies for the phase 1 registration are the same objects as
            // runtime and app. Every registration in this file takes such copies before its call.
            System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj1Phase1Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase1App = app;
            // Registers the first power object at cobase + 2 with kind 1, using name powerObj1Name, unit unitText,
            // size sizeInBits and type "float". It is registered in every mode, even when powerObj1Name is empty
            // because the mode is unknown.
            double powerObj1Phase1ComObjNumber = (cobase + 2d);
            // The same powerObj1Name navigator is passed for every registration of object 1, at
            // offsets 2, 6, 10 and 14, so all four carry the same name text.
            System.Xml.XPath.XPathNavigator powerObj1Phase1Name = powerObj1Name;
            // The first power object's unit is unitText itself in every mode. For the second
            // object, mode "3" empties the unit instead.
            System.Xml.XPath.XPathNavigator powerObj1Phase1Unit = unitText;
            // Every WriteEnergyPhaseComObj call in this file passes an empty factor string.
            string powerObj1Phase1Factor = "";
            double powerObj1Phase1PhaseNumber = 1d;
            // The whole meterIndex list goes to WriteEnergyPhaseComObj, whereas the unit key above
            // used only its first entry.
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase1MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase1SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // CreateOrReuse is given an unset sequence, so it yields a new one-item node sequence
            // holding sizeInBits, which is passed as the size.
            powerObj1Phase1SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase1SizeSequence, sizeInBits);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase1Size = powerObj1Phase1SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase1Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The "float" fragment is wrapped the same way, so object 1 always gets the type
            // "float", whatever the mode.
            powerObj1Phase1Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase1Type, powerObj1Type);
            // This registration needs only the name and size values built so far. It does not
            // depend on energyUnitCode or on the texts derived after it.
            WriteEnergyPhaseComObj(powerObj1Phase1Runtime, powerObj1Phase1App, powerObj1Phase1ComObjNumber, powerObj1Phase1Name, powerObj1Phase1Unit, powerObj1Phase1Factor, powerObj1Phase1PhaseNumber, powerObj1Phase1MeterIndex, powerObj1Phase1Size, powerObj1Phase1Type);
            // runtimeArg is the runtime passed first to ElectricCounterPowerComObjsPhases1To2 at
            // the end of this method.
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeArg = runtime;
            // Opens the fragment for energyUnitText. That text is the unit of all eight
            // ConsumedEnergy and ProducedEnergy objects in the later methods.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // For example, a looked-up code of "0" gives "Wh" and "1" gives "kWh". Any other code,
            // including an empty one, leaves energyUnitText empty, and every energy object is then
            // registered with an empty unit.
            if (string.Equals(energyUnitCode.Value, "0")) {
                output.WriteStringUnchecked("Wh");
            }
            else {
                if (string.Equals(energyUnitCode.Value, "1")) {
                    output.WriteStringUnchecked("kWh");
                }
            }
            System.Xml.XPath.XPathNavigator energyUnitText = runtime.EndRtfConstruction(out output);
            // energyUnitCodeArg keeps the raw code next to the derived energyUnitText. Both travel
            // unchanged through all four chained methods.
            System.Xml.XPath.XPathNavigator energyUnitCodeArg = energyUnitCode;
            // The second power object's size is sizeInBits in every mode except "3", where the literal "8" replaces it.
            System.Xml.XPath.XPathNavigator powerObj2Size = runtime.TextRtfConstruction(((!string.Equals(acquisitionMode.Value, "3")) ? sizeInBits.Value : "8"), "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // Object 1's size is always sizeInBits itself. Object 2's size fragment depends on the
            // mode. For example, with sizeInBits "32" and mode "3", object 1 gets 32 and object 2
            // gets 8, while in mode "4" both get 32.
            System.Xml.XPath.XPathNavigator powerObj1Size = sizeInBits;
            // Opens the fragment for powerObj2Type. In mode "3" nothing is written into it, so the
            // type stays empty.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // In mode "3" the second power object's type is left empty instead of "float".
            if (string.Equals(acquisitionMode.Value, "3")) {
            }
            else {
                // In every mode other than "3", object 2's type is a separate "float" fragment,
                // matching object 1's type.
                output.WriteStringUnchecked("float");
            }
            // powerObj2Type is a fragment of its own, distinct from the powerObj1Type navigator
            // even when both read "float".
            System.Xml.XPath.XPathNavigator powerObj2Type = runtime.EndRtfConstruction(out output);
            // powerObj1TypeArg is the same "float" fragment used for the phase 1 registration
            // above.
            System.Xml.XPath.XPathNavigator powerObj1TypeArg = powerObj1Type;
            // Opens the fragment for powerObj2Unit. Like the size and type above, it depends only
            // on whether the mode is "3".
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // In mode "3" the second power unit is left empty. In every other mode it copies unitText,
            // the unit of the first power object.
            if (string.Equals(acquisitionMode.Value, "3")) {
            }
            else {
                output.WriteStringUnchecked(unitText.Value);
            }
            // In modes "0", "1" and "2" this unit is built but never reaches
            // WriteEnergyPhaseComObj, because the empty second name skips every object 2
            // registration.
            System.Xml.XPath.XPathNavigator powerObj2Unit = runtime.EndRtfConstruction(out output);
            // powerObj1Unit is unitText itself, the same unit registered at cobase + 2.
            System.Xml.XPath.XPathNavigator powerObj1Unit = unitText;
            // Only modes "4" and "3" produce a second power object name. In all other modes it
            // stays empty, and ElectricCounterPowerComObjsPhases1To2, ElectricCounterPowerComObjsPhase3AndTotal and ElectricCounterConsumedEnergyComObjs treat an empty name as "no second power object".
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out output);
            // The fragment opened above stays open through this branch. The EndRtfConstruction
            // inside the argument list of the call below closes it, and its text becomes the
            // PowerObj2_Name argument. Anything written to output before that call becomes part of
            // the name.
            if (string.Equals(acquisitionMode.Value, "4")) {
                // Mode "4" pairs ConsumedPower with ProducedPower. Both have type "float", unit
                // unitText and size sizeInBits.
                output.WriteStringUnchecked("ProducedPower");
            }
            else {
                if (string.Equals(acquisitionMode.Value, "3")) {
                    // Mode "3" pairs AbsolutePower with SignumPower, whose size is "8" and whose
                    // type and unit are empty fragments.
                    output.WriteStringUnchecked("SignumPower");
                }
            }
            // The chained methods take the same values in two parameter orders; each argument goes to
            // the parameter of its own name. Check every position when adding or reordering arguments.
            ElectricCounterPowerComObjsPhases1To2(runtimeArg, energyUnitText, energyUnitCodeArg, powerObj2Size, powerObj1Size, powerObj2Type, powerObj1TypeArg, powerObj2Unit, powerObj1Unit, runtime.EndRtfConstruction(out output), powerObj1Name, app, meterIndex, enabled, phaseType, cobase, acquisitionMode, powerUnit, unitText, sizeInBits);
        }
        
        /// <summary>
        /// Registers the power objects at cobase + 3, 6 and 7, then goes on to ElectricCounterPowerComObjsPhase3AndTotal. Object 1 is
        /// always registered. Object 2 is registered only when PowerObj2_Name is not empty.
        /// </summary>
        private static void ElectricCounterPowerComObjsPhases1To2(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator energyUnitText, System.Xml.XPath.XPathNavigator energyUnitCode, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex, System.Xml.XPath.XPathNavigator enabled, System.Xml.XPath.XPathNavigator phaseType, double cobase, System.Xml.XPath.XPathNavigator acquisitionMode, System.Xml.XPath.XPathNavigator powerUnit, System.Xml.XPath.XPathNavigator unitText, System.Xml.XPath.XPathNavigator sizeInBits) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Both sequences are declared outside the branch and stay unset when PowerObj2_Name is
            // empty. In that case this code registers nothing at cobase + 3.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase1SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), powerObj2Phase1Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The test looks only at the name text. A non-empty name, from mode "4" or "3",
            // registers object 2 even when its type and unit are empty, as they are in mode "3".
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj2Phase1Runtime = runtime;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase1App = app;
                // Object 2 for phase 1 takes the last slot of the first group, right after object
                // 1 at cobase + 2. With cobase = 100 it is object 103.
                double powerObj2Phase1ComObjNumber = (cobase + 3d);
                System.Xml.XPath.XPathNavigator powerObj2Phase1Name = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator powerObj2Phase1Unit = PowerObj2_Unit;
                string powerObj2Phase1Factor = "";
                // Phase number 1 belongs to the group of offsets 0 to 3.
                double powerObj2Phase1PhaseNumber = 1d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase1MeterIndex = meterIndex;
                // PowerObj2_Size is the fragment built from sizeInBits, or the literal "8" in mode
                // "3".
                powerObj2Phase1SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase1SizeSequence, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase1Size = powerObj2Phase1SizeSequence;
                // PowerObj2_Type can be an empty fragment here in mode "3". It is wrapped and
                // passed on as it is.
                powerObj2Phase1Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase1Type, PowerObj2_Type);
                WriteEnergyPhaseComObj(powerObj2Phase1Runtime, powerObj2Phase1App, powerObj2Phase1ComObjNumber, powerObj2Phase1Name, powerObj2Phase1Unit, powerObj2Phase1Factor, powerObj2Phase1PhaseNumber, powerObj2Phase1MeterIndex, powerObj2Phase1Size, powerObj2Phase1Type);
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj1Phase2Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase2App = app;
            // The phase number given to WriteEnergyPhaseComObj takes the values 1, 2, 3 and 0 across
            // the four groups of offsets, in that order. For example, object 1 uses cobase + 2 with
            // phase 1 and cobase + 6 with phase 2.
            double powerObj1Phase2ComObjNumber = (cobase + 6d);
            // From here on, object 1's name, unit, size and type come from the parameters. They
            // are the same values used at cobase + 2 in ElectricCounterComObjs.
            System.Xml.XPath.XPathNavigator powerObj1Phase2Name = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator powerObj1Phase2Unit = PowerObj1_Unit;
            string powerObj1Phase2Factor = "";
            // Phase 2 belongs to the group of offsets 4 to 7, and object 1 sits in its third slot,
            // offset 6. With cobase = 100 this is object 106.
            double powerObj1Phase2PhaseNumber = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase2MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase2SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Each registration builds its own new sequence, because CreateOrReuse is always given
            // a freshly defaulted variable. No sequence is shared between two
            // WriteEnergyPhaseComObj calls.
            powerObj1Phase2SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase2SizeSequence, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase2Size = powerObj1Phase2SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase2Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            powerObj1Phase2Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase2Type, PowerObj1_Type);
            WriteEnergyPhaseComObj(powerObj1Phase2Runtime, powerObj1Phase2App, powerObj1Phase2ComObjNumber, powerObj1Phase2Name, powerObj1Phase2Unit, powerObj1Phase2Factor, powerObj1Phase2PhaseNumber, powerObj1Phase2MeterIndex, powerObj1Phase2Size, powerObj1Phase2Type);
            // Declared outside the branch like the phase 1 pair, and left unset when there is no
            // second name.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase2SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), powerObj2Phase2Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This is the same name test as for phase 1, and the later methods repeat it on the
            // same value. Object 2 therefore gets either all four of its registrations (3, 7, 11
            // and 15) or none.
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj2Phase2Runtime = runtime;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase2App = app;
                // cobase + 7 is the last slot of the phase 2 group.
                double powerObj2Phase2ComObjNumber = (cobase + 7d);
                System.Xml.XPath.XPathNavigator powerObj2Phase2Name = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator powerObj2Phase2Unit = PowerObj2_Unit;
                string powerObj2Phase2Factor = "";
                // Phase number 2 again matches offsets 4 to 7.
                double powerObj2Phase2PhaseNumber = 2d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase2MeterIndex = meterIndex;
                powerObj2Phase2SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase2SizeSequence, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase2Size = powerObj2Phase2SizeSequence;
                powerObj2Phase2Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase2Type, PowerObj2_Type);
                WriteEnergyPhaseComObj(powerObj2Phase2Runtime, powerObj2Phase2App, powerObj2Phase2ComObjNumber, powerObj2Phase2Name, powerObj2Phase2Unit, powerObj2Phase2Factor, powerObj2Phase2PhaseNumber, powerObj2Phase2MeterIndex, powerObj2Phase2Size, powerObj2Phase2Type);
            }
            // ElectricCounterPowerComObjsPhase3AndTotal takes the same values in the other parameter order.
            ElectricCounterPowerComObjsPhase3AndTotal(runtime, sizeInBits, unitText, powerUnit, acquisitionMode, cobase, phaseType, enabled, meterIndex, app, PowerObj1_Name, PowerObj2_Name, PowerObj1_Unit, PowerObj2_Unit, PowerObj1_Type, PowerObj2_Type, PowerObj1_Size, PowerObj2_Size, energyUnitCode, energyUnitText);
        }
        
        /// <summary>
        /// Registers power object 1 at cobase + 10 (kind 3) and at cobase + 14 (kind 0), and power
        /// object 2 at cobase + 11 when it has a name. Then it continues with ElectricCounterConsumedEnergyComObjs.
        /// </summary>
        private static void ElectricCounterPowerComObjsPhase3AndTotal(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator sizeInBits, System.Xml.XPath.XPathNavigator unitText, System.Xml.XPath.XPathNavigator powerUnit, System.Xml.XPath.XPathNavigator acquisitionMode, double cobase, System.Xml.XPath.XPathNavigator phaseType, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator energyUnitCode, System.Xml.XPath.XPathNavigator energyUnitText) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj1Phase3Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase3App = app;
            // Object 1 for phase 3 takes offset 10, the third slot of the group 8 to 11. With
            // cobase = 100 this is object 110.
            double powerObj1Phase3ComObjNumber = (cobase + 10d);
            System.Xml.XPath.XPathNavigator powerObj1Phase3Name = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator powerObj1Phase3Unit = PowerObj1_Unit;
            string powerObj1Phase3Factor = "";
            // Phase number 3 belongs to offsets 8 to 11.
            double powerObj1Phase3PhaseNumber = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1Phase3MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase3SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            powerObj1Phase3SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase3SizeSequence, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase3Size = powerObj1Phase3SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1Phase3Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            powerObj1Phase3Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1Phase3Type, PowerObj1_Type);
            // Object 1 is registered here with no name test, just like its other three
            // registrations.
            WriteEnergyPhaseComObj(powerObj1Phase3Runtime, powerObj1Phase3App, powerObj1Phase3ComObjNumber, powerObj1Phase3Name, powerObj1Phase3Unit, powerObj1Phase3Factor, powerObj1Phase3PhaseNumber, powerObj1Phase3MeterIndex, powerObj1Phase3Size, powerObj1Phase3Type);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase3SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), powerObj2Phase3Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Object 2 for phase 3 is registered between object 1's phase 3 and total entries,
            // only when it has a name.
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj2Phase3Runtime = runtime;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase3App = app;
                // cobase + 11 is the last slot of the phase 3 group. With cobase = 100 it is
                // object 111.
                double powerObj2Phase3ComObjNumber = (cobase + 11d);
                System.Xml.XPath.XPathNavigator powerObj2Phase3Name = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator powerObj2Phase3Unit = PowerObj2_Unit;
                string powerObj2Phase3Factor = "";
                double powerObj2Phase3PhaseNumber = 3d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2Phase3MeterIndex = meterIndex;
                powerObj2Phase3SizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase3SizeSequence, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2Phase3Size = powerObj2Phase3SizeSequence;
                powerObj2Phase3Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2Phase3Type, PowerObj2_Type);
                WriteEnergyPhaseComObj(powerObj2Phase3Runtime, powerObj2Phase3App, powerObj2Phase3ComObjNumber, powerObj2Phase3Name, powerObj2Phase3Unit, powerObj2Phase3Factor, powerObj2Phase3PhaseNumber, powerObj2Phase3MeterIndex, powerObj2Phase3Size, powerObj2Phase3Type);
            }
            // Object 1's total entry goes at cobase + 14, in the last group, offsets 12 to 15.
            System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj1TotalRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1TotalApp = app;
            double powerObj1TotalComObjNumber = (cobase + 14d);
            System.Xml.XPath.XPathNavigator powerObj1TotalName = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator powerObj1TotalUnit = PowerObj1_Unit;
            string powerObj1TotalFactor = "";
            // Phase number 0 marks the total entries at offsets 12 to 15. It comes after the
            // groups for 1, 2 and 3.
            double powerObj1TotalPhaseNumber = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj1TotalMeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1TotalSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            powerObj1TotalSizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1TotalSizeSequence, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1TotalSize = powerObj1TotalSizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj1TotalType = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            powerObj1TotalType = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj1TotalType, PowerObj1_Type);
            // Object 2's total entry at cobase + 15 is not registered here. It is registered at
            // the start of ElectricCounterConsumedEnergyComObjs, which runs next.
            WriteEnergyPhaseComObj(powerObj1TotalRuntime, powerObj1TotalApp, powerObj1TotalComObjNumber, powerObj1TotalName, powerObj1TotalUnit, powerObj1TotalFactor, powerObj1TotalPhaseNumber, powerObj1TotalMeterIndex, powerObj1TotalSize, powerObj1TotalType);
            // ElectricCounterConsumedEnergyComObjs takes the values in the parameter order of
            // ElectricCounterPowerComObjsPhases1To2.
            ElectricCounterConsumedEnergyComObjs(runtime, energyUnitText, energyUnitCode, PowerObj2_Size, PowerObj1_Size, PowerObj2_Type, PowerObj1_Type, PowerObj2_Unit, PowerObj1_Unit, PowerObj2_Name, PowerObj1_Name, app, meterIndex, enabled, phaseType, cobase, acquisitionMode, powerUnit, unitText, sizeInBits);
        }
        
        /// <summary>
        /// Registers the last optional power object at cobase + 15, then the ConsumedEnergy objects
        /// at cobase + 0, 4 and 8. It then hands over to ElectricCounterProducedEnergyComObjs for the remaining energy objects.
        /// </summary>
        private static void ElectricCounterConsumedEnergyComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator energyUnitText, System.Xml.XPath.XPathNavigator energyUnitCode, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex, System.Xml.XPath.XPathNavigator enabled, System.Xml.XPath.XPathNavigator phaseType, double cobase, System.Xml.XPath.XPathNavigator acquisitionMode, System.Xml.XPath.XPathNavigator powerUnit, System.Xml.XPath.XPathNavigator unitText, System.Xml.XPath.XPathNavigator sizeInBits) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2TotalSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), powerObj2TotalType = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This is the same empty-name test as in the two methods before. PowerObj2_Name
            // arrives here unchanged through both calls.
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime powerObj2TotalRuntime = runtime;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2TotalApp = app;
                // cobase + 15 is the highest offset in the chain. With cobase = 100 it is object
                // 115.
                double powerObj2TotalComObjNumber = (cobase + 15d);
                System.Xml.XPath.XPathNavigator powerObj2TotalName = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator powerObj2TotalUnit = PowerObj2_Unit;
                string powerObj2TotalFactor = "";
                // Phase number 0 again marks a total entry.
                double powerObj2TotalPhaseNumber = 0d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> powerObj2TotalMeterIndex = meterIndex;
                powerObj2TotalSizeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2TotalSizeSequence, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence powerObj2TotalSize = powerObj2TotalSizeSequence;
                powerObj2TotalType = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(powerObj2TotalType, PowerObj2_Type);
                WriteEnergyPhaseComObj(powerObj2TotalRuntime, powerObj2TotalApp, powerObj2TotalComObjNumber, powerObj2TotalName, powerObj2TotalUnit, powerObj2TotalFactor, powerObj2TotalPhaseNumber, powerObj2TotalMeterIndex, powerObj2TotalSize, powerObj2TotalType);
            }
            // From here on every name is a fixed literal, not derived from acquisitionMode. The
            // energy objects therefore get the same names and numbers in every mode, and they are
            // registered with no name test.
            System.Xml.Xsl.Runtime.XmlQueryRuntime consumedEnergyPhase1Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase1App = app;
            // ConsumedEnergy is registered at offset 0 with kind 1, its unit as the unit, an empty
            // size atom and the type "signed". The entries at offsets 4 and 8 pass empty atoms for
            // both size and type.
            double consumedEnergyPhase1ComObjNumber = (cobase + 0d);
            // Each ConsumedEnergy registration builds its own text fragment for the name instead
            // of sharing one.
            System.Xml.XPath.XPathNavigator consumedEnergyPhase1Name = runtime.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // energyUnitText is "Wh", "kWh" or empty, depending on the code looked up in
            // ElectricCounterComObjs.
            System.Xml.XPath.XPathNavigator consumedEnergyPhase1Unit = energyUnitText;
            string consumedEnergyPhase1Factor = "";
            double consumedEnergyPhase1PhaseNumber = 1d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase1MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase1SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The size here is an atomic value made from the empty string. It is passed as an item
            // sequence, not as the node sequence that the power objects pass.
            consumedEnergyPhase1SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyPhase1SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase1Size = consumedEnergyPhase1SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence consumedEnergyPhase1Type = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This is the only energy entry that passes a type fragment, "signed". The
            // ConsumedEnergy entry at 12 and all four ProducedEnergy entries pass the empty atom
            // instead.
            consumedEnergyPhase1Type = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(consumedEnergyPhase1Type, runtime.TextRtfConstruction(@"signed", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl"));
            WriteEnergyPhaseComObj(consumedEnergyPhase1Runtime, consumedEnergyPhase1App, consumedEnergyPhase1ComObjNumber, consumedEnergyPhase1Name, consumedEnergyPhase1Unit, consumedEnergyPhase1Factor, consumedEnergyPhase1PhaseNumber, consumedEnergyPhase1MeterIndex, consumedEnergyPhase1Size, consumedEnergyPhase1Type);
            System.Xml.Xsl.Runtime.XmlQueryRuntime consumedEnergyPhase2Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase2App = app;
            // ConsumedEnergy of kind 2 sits at offset 4, in the group of kind 2 (offsets 4 to 7).
            double consumedEnergyPhase2ComObjNumber = (cobase + 4d);
            // This is the same literal name as at offsets 0, 8 and 12. Only the object number and
            // the phase number set the four ConsumedEnergy entries apart.
            System.Xml.XPath.XPathNavigator consumedEnergyPhase2Name = runtime.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator consumedEnergyPhase2Unit = energyUnitText;
            string consumedEnergyPhase2Factor = "";
            // Phase number 2 matches the group of offsets 4 to 7, where ConsumedEnergy takes the
            // first slot.
            double consumedEnergyPhase2PhaseNumber = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase2MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase2SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            consumedEnergyPhase2SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyPhase2SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase2Size = consumedEnergyPhase2SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase2Type = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            consumedEnergyPhase2Type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyPhase2Type, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(consumedEnergyPhase2Runtime, consumedEnergyPhase2App, consumedEnergyPhase2ComObjNumber, consumedEnergyPhase2Name, consumedEnergyPhase2Unit, consumedEnergyPhase2Factor, consumedEnergyPhase2PhaseNumber, consumedEnergyPhase2MeterIndex, consumedEnergyPhase2Size, consumedEnergyPhase2Type);
            System.Xml.Xsl.Runtime.XmlQueryRuntime consumedEnergyPhase3Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase3App = app;
            // ConsumedEnergy for phase 3 takes cobase + 8, the first slot of the group 8 to 11.
            // With cobase = 100 it is object 108.
            double consumedEnergyPhase3ComObjNumber = (cobase + 8d);
            System.Xml.XPath.XPathNavigator consumedEnergyPhase3Name = runtime.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator consumedEnergyPhase3Unit = energyUnitText;
            string consumedEnergyPhase3Factor = "";
            // Phase number 3 belongs to offsets 8 to 11.
            double consumedEnergyPhase3PhaseNumber = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyPhase3MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase3SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            consumedEnergyPhase3SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyPhase3SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase3Size = consumedEnergyPhase3SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyPhase3Type = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            consumedEnergyPhase3Type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyPhase3Type, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            // The ConsumedEnergy total at cobase + 12 is registered at the start of
            // ElectricCounterProducedEnergyComObjs, which this method calls next.
            WriteEnergyPhaseComObj(consumedEnergyPhase3Runtime, consumedEnergyPhase3App, consumedEnergyPhase3ComObjNumber, consumedEnergyPhase3Name, consumedEnergyPhase3Unit, consumedEnergyPhase3Factor, consumedEnergyPhase3PhaseNumber, consumedEnergyPhase3MeterIndex, consumedEnergyPhase3Size, consumedEnergyPhase3Type);
            // ElectricCounterProducedEnergyComObjs takes the values in the parameter order of
            // ElectricCounterPowerComObjsPhase3AndTotal.
            ElectricCounterProducedEnergyComObjs(runtime, sizeInBits, unitText, powerUnit, acquisitionMode, cobase, phaseType, enabled, meterIndex, app, PowerObj1_Name, PowerObj2_Name, PowerObj1_Unit, PowerObj2_Unit, PowerObj1_Type, PowerObj2_Type, PowerObj1_Size, PowerObj2_Size, energyUnitCode, energyUnitText);
        }
        
        /// <summary>
        /// Registers the ConsumedEnergy total at cobase + 12, then the ProducedEnergy objects at
        /// cobase + 1, 5, 9 and 13, and makes no further call, so the chain ends here. None of
        /// these registrations checks acquisitionMode or the power object names. ProducedEnergy is
        /// therefore registered even in modes without a ProducedPower object.
        /// </summary>
        private static void ElectricCounterProducedEnergyComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator sizeInBits, System.Xml.XPath.XPathNavigator unitText, System.Xml.XPath.XPathNavigator powerUnit, System.Xml.XPath.XPathNavigator acquisitionMode, double cobase, System.Xml.XPath.XPathNavigator phaseType, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> meterIndex, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator energyUnitCode, System.Xml.XPath.XPathNavigator energyUnitText) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime consumedEnergyTotalRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyTotalApp = app;
            // Offset 12 is the first slot of the total group. With cobase = 100 it is object 112.
            double consumedEnergyTotalComObjNumber = (cobase + 12d);
            System.Xml.XPath.XPathNavigator consumedEnergyTotalName = runtime.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // Like the ConsumedEnergy objects in ElectricCounterConsumedEnergyComObjs, these take
            // energyUnitText as their unit.
            System.Xml.XPath.XPathNavigator consumedEnergyTotalUnit = energyUnitText;
            string consumedEnergyTotalFactor = "";
            // Phase number 0 marks a total entry.
            double consumedEnergyTotalPhaseNumber = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> consumedEnergyTotalMeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyTotalSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Size and type are both the empty atomic value, as for ConsumedEnergy at offsets 4
            // and 8.
            consumedEnergyTotalSizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyTotalSizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyTotalSize = consumedEnergyTotalSizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence consumedEnergyTotalType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            consumedEnergyTotalType = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(consumedEnergyTotalType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(consumedEnergyTotalRuntime, consumedEnergyTotalApp, consumedEnergyTotalComObjNumber, consumedEnergyTotalName, consumedEnergyTotalUnit, consumedEnergyTotalFactor, consumedEnergyTotalPhaseNumber, consumedEnergyTotalMeterIndex, consumedEnergyTotalSize, consumedEnergyTotalType);
            System.Xml.Xsl.Runtime.XmlQueryRuntime producedEnergyPhase1Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase1App = app;
            // ProducedEnergy always takes the second slot of each group: 1, 5, 9 and 13. With
            // cobase = 100 this first one is object 101.
            double producedEnergyPhase1ComObjNumber = (cobase + 1d);
            // The name is the fixed literal ProducedEnergy, so it is the same whether or not a
            // ProducedPower object exists.
            System.Xml.XPath.XPathNavigator producedEnergyPhase1Name = runtime.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // This is the same energy unit as the ConsumedEnergy entries, so all eight energy
            // objects share one unit.
            System.Xml.XPath.XPathNavigator producedEnergyPhase1Unit = energyUnitText;
            string producedEnergyPhase1Factor = "";
            double producedEnergyPhase1PhaseNumber = 1d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase1MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase1SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyPhase1SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase1SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase1Size = producedEnergyPhase1SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase1Type = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The type is the empty atom, unlike the "signed" type passed for ConsumedEnergy at
            // cobase + 0.
            producedEnergyPhase1Type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase1Type, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(producedEnergyPhase1Runtime, producedEnergyPhase1App, producedEnergyPhase1ComObjNumber, producedEnergyPhase1Name, producedEnergyPhase1Unit, producedEnergyPhase1Factor, producedEnergyPhase1PhaseNumber, producedEnergyPhase1MeterIndex, producedEnergyPhase1Size, producedEnergyPhase1Type);
            System.Xml.Xsl.Runtime.XmlQueryRuntime producedEnergyPhase2Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase2App = app;
            // ProducedEnergy for phase 2 takes cobase + 5, the second slot of the group 4 to 7.
            double producedEnergyPhase2ComObjNumber = (cobase + 5d);
            System.Xml.XPath.XPathNavigator producedEnergyPhase2Name = runtime.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator producedEnergyPhase2Unit = energyUnitText;
            string producedEnergyPhase2Factor = "";
            // Phase number 2 matches offsets 4 to 7.
            double producedEnergyPhase2PhaseNumber = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase2MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase2SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyPhase2SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase2SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase2Size = producedEnergyPhase2SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase2Type = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyPhase2Type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase2Type, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(producedEnergyPhase2Runtime, producedEnergyPhase2App, producedEnergyPhase2ComObjNumber, producedEnergyPhase2Name, producedEnergyPhase2Unit, producedEnergyPhase2Factor, producedEnergyPhase2PhaseNumber, producedEnergyPhase2MeterIndex, producedEnergyPhase2Size, producedEnergyPhase2Type);
            System.Xml.Xsl.Runtime.XmlQueryRuntime producedEnergyPhase3Runtime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase3App = app;
            // ProducedEnergy for phase 3 takes cobase + 9, the second slot of the group 8 to 11.
            double producedEnergyPhase3ComObjNumber = (cobase + 9d);
            System.Xml.XPath.XPathNavigator producedEnergyPhase3Name = runtime.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator producedEnergyPhase3Unit = energyUnitText;
            string producedEnergyPhase3Factor = "";
            // Phase number 3 matches offsets 8 to 11.
            double producedEnergyPhase3PhaseNumber = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyPhase3MeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase3SizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyPhase3SizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase3SizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase3Size = producedEnergyPhase3SizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyPhase3Type = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyPhase3Type = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyPhase3Type, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(producedEnergyPhase3Runtime, producedEnergyPhase3App, producedEnergyPhase3ComObjNumber, producedEnergyPhase3Name, producedEnergyPhase3Unit, producedEnergyPhase3Factor, producedEnergyPhase3PhaseNumber, producedEnergyPhase3MeterIndex, producedEnergyPhase3Size, producedEnergyPhase3Type);
            System.Xml.Xsl.Runtime.XmlQueryRuntime producedEnergyTotalRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyTotalApp = app;
            // cobase + 13 is the ProducedEnergy total, with phase number 0. It is the last
            // registration in the chain, after which control returns back up through all four
            // calling methods.
            double producedEnergyTotalComObjNumber = (cobase + 13d);
            System.Xml.XPath.XPathNavigator producedEnergyTotalName = runtime.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator producedEnergyTotalUnit = energyUnitText;
            string producedEnergyTotalFactor = "";
            // Phase number 0 marks this as a total entry, like the others at offsets 12 to 15.
            double producedEnergyTotalPhaseNumber = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> producedEnergyTotalMeterIndex = meterIndex;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyTotalSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyTotalSizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyTotalSizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyTotalSize = producedEnergyTotalSizeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence producedEnergyTotalType = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            producedEnergyTotalType = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(producedEnergyTotalType, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            WriteEnergyPhaseComObj(producedEnergyTotalRuntime, producedEnergyTotalApp, producedEnergyTotalComObjNumber, producedEnergyTotalName, producedEnergyTotalUnit, producedEnergyTotalFactor, producedEnergyTotalPhaseNumber, producedEnergyTotalMeterIndex, producedEnergyTotalSize, producedEnergyTotalType);
        }
    }
}

#pragma warning restore 1591
