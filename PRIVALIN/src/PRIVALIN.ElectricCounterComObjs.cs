#pragma warning disable 1591

namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class PRIVALIN {
        
        private static void ElectricCounterComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime j, System.Xml.XPath.XPathNavigator k, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator x, System.Xml.XPath.XPathNavigator @as, double cobase, System.Xml.XPath.XPathNavigator bv, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> i, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app) {
            System.Xml.Xsl.Runtime.XmlQueryOutput bw = j.Output;
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            // Modes "0" and "4" both name the first power object ConsumedPower. Mode "4" adds a
            // separate ProducedPower object further down, while "0" gets no second object.
            if (string.Equals(@as.Value, "0") || string.Equals(@as.Value, "4")) {
                bw.WriteStringUnchecked("ConsumedPower");
            }
            else {
                // Modes "1" and "2" report a single power value that can be either positive or
                // negative, so only one power object is named and no second one is added.
                if (string.Equals(@as.Value, "1") || string.Equals(@as.Value, "2")) {
                    bw.WriteStringUnchecked("AlgebricPower");
                }
                else {
                    // Mode "3" names the first power object AbsolutePower and pairs it with a
                    // SignumPower object below. Its energy type and energy size are also replaced
                    // further down.
                    if (string.Equals(@as.Value, "3")) {
                        bw.WriteStringUnchecked("AbsolutePower");
                    }
                }
            }
            // bx is the name of the first power object. It is passed on to ElectricCounterPowerComObjsPhases1To2 as PowerObj1_Name,
            // so it must be fully built before the ElectricCounterPowerComObjsPhases1To2 call.
            System.Xml.XPath.XPathNavigator bx = j.EndRtfConstruction(out bw);
            // by is the type of the first power object. It is fixed to "float" in every mode, and
            // it is reused below as PowerObj1_Type.
            System.Xml.XPath.XPathNavigator by = j.TextRtfConstruction(@"float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // This outer construction holds the energy unit code ca. Its text comes from whatever
            // WriteParameterValue writes into the inner construction.
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            System.Xml.Xsl.Runtime.XmlQueryRuntime cd = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ce = app;
            // Builds the key "Energy_Meter_<first i value>_<bv>_ElectricEnergy_Unit", which WriteParameterValue
            // resolves against app. For example, with i[0] = "2" and bv = "1", the key is
            // Energy_Meter_2_1_ElectricEnergy_Unit.
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            bw.WriteStringUnchecked("Energy_Meter_");
            System.Xml.Xsl.Runtime.XmlQueryOutput cf = bw;
            // Reads only i[0]. If i is empty, the index is out of range, so an empty string is
            // written instead of throwing.
            int bz = -1;
            bz = (bz + 1);
            cf.WriteStringUnchecked(((bz >= i.Count) ? "" : i[bz].Value));
            bw.WriteStringUnchecked("_");
            bw.WriteStringUnchecked(bv.Value);
            bw.WriteStringUnchecked("_ElectricEnergy_Unit");
            // WriteParameterValue writes its result into the outer construction, so this inner EndRtfConstruction
            // must run before the outer one on line 43. Swapping them would leave the key
            // unfinished.
            WriteParameterValue(cd, ce, j.EndRtfConstruction(out bw));
            System.Xml.XPath.XPathNavigator ca = j.EndRtfConstruction(out bw);
            System.Xml.Xsl.Runtime.XmlQueryRuntime ch = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ci = app;
            // Registers the first power object at cobase + 2 with kind 1, using name bx, unit n,
            // size k and type "float". It is registered in every mode, even when bx is empty
            // because the mode is unknown.
            double cj = (cobase + 2d);
            System.Xml.XPath.XPathNavigator ck = bx;
            System.Xml.XPath.XPathNavigator cl = n;
            string cm = "";
            double cn = 1d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> co = i;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cb, k);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cp = cb;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cc, by);
            WriteEnergyPhaseComObj(ch, ci, cj, ck, cl, cm, cn, co, cp, cc);
            System.Xml.Xsl.Runtime.XmlQueryRuntime cq = j;
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            // The unit code maps "0" to Wh and "1" to kWh. Any other code leaves the energy unit
            // empty.
            if (string.Equals(ca.Value, "0")) {
                bw.WriteStringUnchecked("Wh");
            }
            else {
                if (string.Equals(ca.Value, "1")) {
                    bw.WriteStringUnchecked("kWh");
                }
            }
            System.Xml.XPath.XPathNavigator cr = j.EndRtfConstruction(out bw);
            System.Xml.XPath.XPathNavigator cs = ca;
            // The energy size is k in every mode except "3", where the literal "8" replaces it.
            System.Xml.XPath.XPathNavigator cv = j.TextRtfConstruction(((!string.Equals(@as.Value, "3")) ? k.Value : "8"), "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator cw = k;
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            // In mode "3" the energy type is left empty instead of "float".
            if (string.Equals(@as.Value, "3")) {
            }
            else {
                bw.WriteStringUnchecked("float");
            }
            System.Xml.XPath.XPathNavigator cx = j.EndRtfConstruction(out bw);
            System.Xml.XPath.XPathNavigator cy = by;
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            // In mode "3" the second power unit is left empty. In every other mode it copies n,
            // the unit of the first power object.
            if (string.Equals(@as.Value, "3")) {
            }
            else {
                bw.WriteStringUnchecked(n.Value);
            }
            System.Xml.XPath.XPathNavigator cz = j.EndRtfConstruction(out bw);
            System.Xml.XPath.XPathNavigator da = n;
            // Only modes "4" and "3" produce a second power object name. In all other modes it
            // stays empty, and ElectricCounterPowerComObjsPhases1To2, ElectricCounterPowerComObjsPhase3AndTotal and ElectricCounterConsumedEnergyComObjs treat an empty name as "no second power object".
            j.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl", out bw);
            if (string.Equals(@as.Value, "4")) {
                bw.WriteStringUnchecked("ProducedPower");
            }
            else {
                if (string.Equals(@as.Value, "3")) {
                    bw.WriteStringUnchecked("SignumPower");
                }
            }
            // The argument order is positional and does not match parameter names across methods.
            // Here cr (the energy unit) arrives in ElectricCounterPowerComObjsPhases1To2 as k, and ca (the unit code) arrives as n.
            // Check every position when adding or reordering arguments.
            ElectricCounterPowerComObjsPhases1To2(cq, cr, cs, cv, cw, cx, cy, cz, da, j.EndRtfConstruction(out bw), bx, app, i, enabled, bv, cobase, @as, x, n, k);
        }
        
        /// <summary>
        /// Registers the power objects at cobase + 3, 6 and 7, then goes on to ElectricCounterPowerComObjsPhase3AndTotal. Object 1 is
        /// always registered. Object 2 is registered only when PowerObj2_Name is not empty.
        /// </summary>
        private static void ElectricCounterPowerComObjsPhases1To2(System.Xml.Xsl.Runtime.XmlQueryRuntime j, System.Xml.XPath.XPathNavigator k, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> i, System.Xml.XPath.XPathNavigator enabled, System.Xml.XPath.XPathNavigator x, double cobase, System.Xml.XPath.XPathNavigator @as, System.Xml.XPath.XPathNavigator bv, System.Xml.XPath.XPathNavigator bw, System.Xml.XPath.XPathNavigator bx) {
            System.Xml.Xsl.Runtime.XmlQueryOutput by = j.Output;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ca = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The second power object uses offsets 3, 7, 11 and 15, paired with object 1 at
            // offsets 2, 6, 10 and 14. It uses the same kind value (1, 2, 3, 0) as its partner.
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime cf = j;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cg = app;
                double ch = (cobase + 3d);
                System.Xml.XPath.XPathNavigator ci = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator cj = PowerObj2_Unit;
                string ck = "";
                double cl = 1d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cm = i;
                bz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bz, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cn = bz;
                ca = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ca, PowerObj2_Type);
                WriteEnergyPhaseComObj(cf, cg, ch, ci, cj, ck, cl, cm, cn, ca);
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime co = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cp = app;
            // The fifth argument to WriteEnergyPhaseComObj (cr here) is the kind. Across the four groups of offsets it
            // takes the values 1, 2, 3 and 0, in that order. For example, object 1 uses cobase + 2
            // with kind 1 and cobase + 6 with kind 2.
            double cq = (cobase + 6d);
            System.Xml.XPath.XPathNavigator cr = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator cs = PowerObj1_Unit;
            string ct = "";
            double cu = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cv = i;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cb, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cw = cb;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cc, PowerObj1_Type);
            WriteEnergyPhaseComObj(co, cp, cq, cr, cs, ct, cu, cv, cw, cc);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ce = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime cx = j;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cy = app;
                double cz = (cobase + 7d);
                System.Xml.XPath.XPathNavigator da = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator db = PowerObj2_Unit;
                string dc = "";
                double dd = 2d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> de = i;
                cd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cd, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence df = cd;
                ce = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ce, PowerObj2_Type);
                WriteEnergyPhaseComObj(cx, cy, cz, da, db, dc, dd, de, df, ce);
            }
            // ElectricCounterPowerComObjsPhase3AndTotal expects the arguments in a different order from the one ElectricCounterPowerComObjsPhases1To2 receives them in. The
            // positional values k, n, bw and bx are rotated here, so ElectricCounterPowerComObjsPhase3AndTotal's k is the energy unit cr
            // from ElectricCounterComObjs.
            ElectricCounterPowerComObjsPhase3AndTotal(j, bx, bw, bv, @as, cobase, x, enabled, i, app, PowerObj1_Name, PowerObj2_Name, PowerObj1_Unit, PowerObj2_Unit, PowerObj1_Type, PowerObj2_Type, PowerObj1_Size, PowerObj2_Size, n, k);
        }
        
        /// <summary>
        /// Registers power object 1 at cobase + 10 (kind 3) and at cobase + 14 (kind 0), and power
        /// object 2 at cobase + 11 when it has a name. Then it continues with ElectricCounterConsumedEnergyComObjs.
        /// </summary>
        private static void ElectricCounterPowerComObjsPhase3AndTotal(System.Xml.Xsl.Runtime.XmlQueryRuntime j, System.Xml.XPath.XPathNavigator k, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator x, System.Xml.XPath.XPathNavigator @as, double cobase, System.Xml.XPath.XPathNavigator bv, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> i, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator bw, System.Xml.XPath.XPathNavigator bx) {
            System.Xml.Xsl.Runtime.XmlQueryOutput by = j.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime cf = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cg = app;
            double ch = (cobase + 10d);
            System.Xml.XPath.XPathNavigator ci = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator cj = PowerObj1_Unit;
            string ck = "";
            double cl = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cm = i;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bz, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cn = bz;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ca = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            ca = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ca, PowerObj1_Type);
            WriteEnergyPhaseComObj(cf, cg, ch, ci, cj, ck, cl, cm, cn, ca);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime co = j;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cp = app;
                double cq = (cobase + 11d);
                System.Xml.XPath.XPathNavigator cr = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator cs = PowerObj2_Unit;
                string ct = "";
                double cu = 3d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cv = i;
                cb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cb, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cw = cb;
                cc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cc, PowerObj2_Type);
                WriteEnergyPhaseComObj(co, cp, cq, cr, cs, ct, cu, cv, cw, cc);
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime cx = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cy = app;
            double cz = (cobase + 14d);
            System.Xml.XPath.XPathNavigator da = PowerObj1_Name;
            System.Xml.XPath.XPathNavigator db = PowerObj1_Unit;
            string dc = "";
            double dd = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> de = i;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cd, PowerObj1_Size);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence df = cd;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ce = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            ce = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ce, PowerObj1_Type);
            WriteEnergyPhaseComObj(cx, cy, cz, da, db, dc, dd, de, df, ce);
            // ElectricCounterConsumedEnergyComObjs takes its positional arguments in the same layout as ElectricCounterPowerComObjsPhases1To2, so k and bx swap back
            // here. Inside ElectricCounterConsumedEnergyComObjs, k is the energy unit again and bx is the energy size cv.
            ElectricCounterConsumedEnergyComObjs(j, bx, bw, PowerObj2_Size, PowerObj1_Size, PowerObj2_Type, PowerObj1_Type, PowerObj2_Unit, PowerObj1_Unit, PowerObj2_Name, PowerObj1_Name, app, i, enabled, bv, cobase, @as, x, n, k);
        }
        
        /// <summary>
        /// Registers the last optional power object at cobase + 15, then the ConsumedEnergy objects
        /// at cobase + 0, 4 and 8. It then hands over to ElectricCounterProducedEnergyComObjs for the remaining energy objects.
        /// </summary>
        private static void ElectricCounterConsumedEnergyComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime j, System.Xml.XPath.XPathNavigator k, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> i, System.Xml.XPath.XPathNavigator enabled, System.Xml.XPath.XPathNavigator x, double cobase, System.Xml.XPath.XPathNavigator @as, System.Xml.XPath.XPathNavigator bv, System.Xml.XPath.XPathNavigator bw, System.Xml.XPath.XPathNavigator bx) {
            System.Xml.Xsl.Runtime.XmlQueryOutput by = j.Output;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ca = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            if (!string.Equals(PowerObj2_Name.Value, "")) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime ch = j;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ci = app;
                double cj = (cobase + 15d);
                System.Xml.XPath.XPathNavigator ck = PowerObj2_Name;
                System.Xml.XPath.XPathNavigator cl = PowerObj2_Unit;
                string cm = "";
                double cn = 0d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> co = i;
                bz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bz, PowerObj2_Size);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cp = bz;
                ca = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ca, PowerObj2_Type);
                WriteEnergyPhaseComObj(ch, ci, cj, ck, cl, cm, cn, co, cp, ca);
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime cq = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cr = app;
            // ConsumedEnergy is registered at offset 0 with kind 1, its unit as the unit, an empty
            // size atom and the type "signed". The entries at offsets 1 and 8 pass empty atoms for
            // both size and type.
            double cs = (cobase + 0d);
            System.Xml.XPath.XPathNavigator ct = j.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator cu = k;
            string cv = "";
            double cw = 1d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cx = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Size and type are passed as empty string atoms rather than navigators, because these
            // energy objects do not take their size or type from the meter mode.
            cb = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cb, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cy = cb;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cc, j.TextRtfConstruction(@"signed", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl"));
            WriteEnergyPhaseComObj(cq, cr, cs, ct, cu, cv, cw, cx, cy, cc);
            System.Xml.Xsl.Runtime.XmlQueryRuntime cz = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> da = app;
            // ConsumedEnergy of kind 2 sits at offset 4, in the group of kind 2 (offsets 4 to 7).
            double db = (cobase + 4d);
            System.Xml.XPath.XPathNavigator dc = j.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator dd = k;
            string de = "";
            double df = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dg = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cd = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cd = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cd, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dh = cd;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ce = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ce = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ce, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(cz, da, db, dc, dd, de, df, dg, dh, ce);
            System.Xml.Xsl.Runtime.XmlQueryRuntime di = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dj = app;
            double dk = (cobase + 8d);
            System.Xml.XPath.XPathNavigator dl = j.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator dm = k;
            string dn = "";
            double @do = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dp = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cf = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cf = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cf, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dq = cf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cg, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(di, dj, dk, dl, dm, dn, @do, dp, dq, cg);
            // ElectricCounterProducedEnergyComObjs gets the same rotated argument order as ElectricCounterPowerComObjsPhase3AndTotal. Its bx is the fifth positional
            // argument ElectricCounterConsumedEnergyComObjs received, which is the energy size cv from ElectricCounterComObjs. ElectricCounterProducedEnergyComObjs passes that value to WriteEnergyPhaseComObj
            // in the same position where the energy objects in ElectricCounterConsumedEnergyComObjs pass k.
            ElectricCounterProducedEnergyComObjs(j, bx, bw, bv, @as, cobase, x, enabled, i, app, PowerObj1_Name, PowerObj2_Name, PowerObj1_Unit, PowerObj2_Unit, PowerObj1_Type, PowerObj2_Type, PowerObj1_Size, PowerObj2_Size, n, k);
        }
        
        /// <summary>
        /// Registers ConsumedEnergy at offset 12 (kind 0), then ProducedEnergy at offsets 1, 5, 9
        /// and 13 with kinds 1, 2, 3 and 0. All of them pass empty size and type atoms, and this
        /// step ends the chain.
        /// </summary>
        private static void ElectricCounterProducedEnergyComObjs(System.Xml.Xsl.Runtime.XmlQueryRuntime j, System.Xml.XPath.XPathNavigator k, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator x, System.Xml.XPath.XPathNavigator @as, double cobase, System.Xml.XPath.XPathNavigator bv, System.Xml.XPath.XPathNavigator enabled, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> i, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, System.Xml.XPath.XPathNavigator PowerObj1_Name, System.Xml.XPath.XPathNavigator PowerObj2_Name, System.Xml.XPath.XPathNavigator PowerObj1_Unit, System.Xml.XPath.XPathNavigator PowerObj2_Unit, System.Xml.XPath.XPathNavigator PowerObj1_Type, System.Xml.XPath.XPathNavigator PowerObj2_Type, System.Xml.XPath.XPathNavigator PowerObj1_Size, System.Xml.XPath.XPathNavigator PowerObj2_Size, System.Xml.XPath.XPathNavigator bw, System.Xml.XPath.XPathNavigator bx) {
            System.Xml.Xsl.Runtime.XmlQueryOutput by = j.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime cj = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ck = app;
            double cl = (cobase + 12d);
            System.Xml.XPath.XPathNavigator cm = j.TextRtfConstruction(@"ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            // Unlike the ConsumedEnergy objects in ElectricCounterConsumedEnergyComObjs, these pass bx, not k, in the same argument
            // position. That gives them the energy size cv from ElectricCounterComObjs (k, or "8" in mode "3") instead
            // of the energy unit.
            System.Xml.XPath.XPathNavigator cn = bx;
            string co = "";
            double cp = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cq = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bz = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bz, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cr = bz;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ca = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ca = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ca, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(cj, ck, cl, cm, cn, co, cp, cq, cr, ca);
            System.Xml.Xsl.Runtime.XmlQueryRuntime cs = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ct = app;
            double cu = (cobase + 1d);
            System.Xml.XPath.XPathNavigator cv = j.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator cw = bx;
            string cx = "";
            double cy = 1d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cz = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cb = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cb, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence da = cb;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cc = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cc = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cc, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(cs, ct, cu, cv, cw, cx, cy, cz, da, cc);
            System.Xml.Xsl.Runtime.XmlQueryRuntime db = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dc = app;
            double dd = (cobase + 5d);
            System.Xml.XPath.XPathNavigator de = j.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator df = bx;
            string dg = "";
            double dh = 2d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> di = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cd = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cd = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cd, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dj = cd;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ce = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ce = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ce, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(db, dc, dd, de, df, dg, dh, di, dj, ce);
            System.Xml.Xsl.Runtime.XmlQueryRuntime dk = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dl = app;
            double dm = (cobase + 9d);
            System.Xml.XPath.XPathNavigator dn = j.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator @do = bx;
            string dp = "";
            double dq = 3d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dr = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cf = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cf = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cf, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ds = cf;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cg, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(dk, dl, dm, dn, @do, dp, dq, dr, ds, cg);
            System.Xml.Xsl.Runtime.XmlQueryRuntime dt = j;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> du = app;
            double dv = (cobase + 13d);
            System.Xml.XPath.XPathNavigator dw = j.TextRtfConstruction(@"ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Energy_ElectricEnergyCounter.xsl");
            System.Xml.XPath.XPathNavigator dx = bx;
            string dy = "";
            double dz = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ea = i;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ch = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ch = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ch, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence eb = ch;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ci = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ci = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ci, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, j))));
            WriteEnergyPhaseComObj(dt, du, dv, dw, dx, dy, dz, ea, eb, ci);
        }
    }
}

#pragma warning restore 1591
