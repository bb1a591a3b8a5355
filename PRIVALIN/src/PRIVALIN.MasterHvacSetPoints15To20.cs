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
        XmlQueryRuntime n, 
        XPathNavigator x, 
        XPathNavigator @as, 
        XPathNavigator bv, 
        XPathNavigator bw, 
        XPathNavigator bx, 
        IList<XPathNavigator> k, 
        IList<XPathNavigator> j, 
        IList<XPathNavigator> i, 
        IList<XPathNavigator> app) {
            // Output writer from the runtime. These steps write only through WriteComObj, but it is read
            // here as in every step.
            XmlQueryOutput by = n.Output;
            XmlQueryRuntime dd = n;
            IList<XPathNavigator> de = app;
            // The counter goes from -1 to 0 before use, so only the first item of k is ever read
            // here and in every later block.
            int bz = -1;
            bz++;
            // Object number for this setpoint: (k[0] − 1) × NUM_ELEMENT_COMOBJS + 161 + 15. With
            // k[0] = "2" and 50 objects per channel that gives 50 + 161 + 15 = 226. Each channel
            // gets its own block, and within it the offset picks the preset slot. If k is empty
            // the empty string converts to NaN, so the number is NaN instead of an error.
            double dg = ((XsltConvert.ToDouble((((int)(bz)) >= k.Count) ? ("") : (k[((int)(bz))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 15;
            XPathNavigator dh = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryItemSequence ca = null;
            // This first call passes an empty value where the next two pass a "true" fragment, so
            // this object is built differently from its neighbours.
            ca = XmlQueryItemSequence.CreateOrReuse(ca, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence di = ca;
            XmlQueryItemSequence cb = null;
            cb = XmlQueryItemSequence.CreateOrReuse(cb, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence dj = cb;
            XmlQueryNodeSequence cc = null;
            // Only this first setpoint takes x as its node argument. The other two take @as.
            cc = XmlQueryNodeSequence.CreateOrReuse(cc, x);
            XmlQueryNodeSequence dk = cc;
            XmlQueryNodeSequence cd = null;
            cd = XmlQueryNodeSequence.CreateOrReuse(cd, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dl = cd;
            XmlQueryNodeSequence ce = null;
            ce = XmlQueryNodeSequence.CreateOrReuse(ce, n.TextRtfConstruction(@"Comf",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dm = ce;
            XmlQueryNodeSequence cf = null;
            cf = XmlQueryNodeSequence.CreateOrReuse(cf, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dn = cf;
            XmlQueryNodeSequence cg = null;
            cg = XmlQueryNodeSequence.CreateOrReuse(cg, n.TextRtfConstruction(@"Cool",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence @do = cg;
            string dp = "";
            XmlQueryItemSequence ch = null;
            // Every setpoint in both methods passes the same 16 with type "float". Changing one
            // leaves the presets out of step.
            ch = XmlQueryItemSequence.CreateOrReuse(ch, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence dq = ch;
            XmlQueryNodeSequence ci = null;
            ci = XmlQueryNodeSequence.CreateOrReuse(ci, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            // WriteComObj receives the runtime, app, the computed number, the "SetPoint" name, two flag
            // values, a node, then the preset/mode name–value pairs, a string, the value and its
            // type. Its arguments are positional, so the order must match WriteComObj exactly.
            WriteComObj(dd, de, dg, dh, di, dj, dk, dl, dm, dn, @do, dp, dq, ci);
            XmlQueryRuntime dr = n;
            IList<XPathNavigator> ds = app;
            int cj = -1;
            cj++;
            // Same channel base as above with offset 16, one past the previous object.
            double du = ((XsltConvert.ToDouble((((int)(cj)) >= k.Count) ? ("") : (k[((int)(cj))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 16;
            XPathNavigator dv = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence ck = null;
            ck = XmlQueryNodeSequence.CreateOrReuse(ck, n.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dw = ck;
            XmlQueryItemSequence cl = null;
            cl = XmlQueryItemSequence.CreateOrReuse(cl, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence dx = cl;
            XmlQueryNodeSequence cm = null;
            cm = XmlQueryNodeSequence.CreateOrReuse(cm, @as);
            XmlQueryNodeSequence dy = cm;
            XmlQueryNodeSequence cn = null;
            cn = XmlQueryNodeSequence.CreateOrReuse(cn, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dz = cn;
            XmlQueryNodeSequence co = null;
            co = XmlQueryNodeSequence.CreateOrReuse(co, n.TextRtfConstruction(@"Off",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ea = co;
            XmlQueryNodeSequence cp = null;
            cp = XmlQueryNodeSequence.CreateOrReuse(cp, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eb = cp;
            XmlQueryNodeSequence cq = null;
            cq = XmlQueryNodeSequence.CreateOrReuse(cq, n.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ec = cq;
            string ed = "";
            XmlQueryItemSequence cr = null;
            cr = XmlQueryItemSequence.CreateOrReuse(cr, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence ee = cr;
            XmlQueryNodeSequence cs = null;
            cs = XmlQueryNodeSequence.CreateOrReuse(cs, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            WriteComObj(dr, ds, du, dv, dw, dx, dy, dz, ea, eb, ec, ed, ee, cs);
            XmlQueryRuntime ef = n;
            IList<XPathNavigator> eg = app;
            int ct = -1;
            ct++;
            // Offset 17, the last slot filled in this method. Slot 18 onward is filled in MasterHvacSetPoints18To20.
            double ei = ((XsltConvert.ToDouble((((int)(ct)) >= k.Count) ? ("") : (k[((int)(ct))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 17;
            XPathNavigator ej = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence cu = null;
            cu = XmlQueryNodeSequence.CreateOrReuse(cu, n.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ek = cu;
            XmlQueryItemSequence cv = null;
            cv = XmlQueryItemSequence.CreateOrReuse(cv, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence el = cv;
            XmlQueryNodeSequence cw = null;
            cw = XmlQueryNodeSequence.CreateOrReuse(cw, @as);
            XmlQueryNodeSequence em = cw;
            XmlQueryNodeSequence cx = null;
            cx = XmlQueryNodeSequence.CreateOrReuse(cx, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence en = cx;
            XmlQueryNodeSequence cy = null;
            cy = XmlQueryNodeSequence.CreateOrReuse(cy, n.TextRtfConstruction(@"Eco",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eo = cy;
            XmlQueryNodeSequence cz = null;
            cz = XmlQueryNodeSequence.CreateOrReuse(cz, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ep = cz;
            XmlQueryNodeSequence da = null;
            da = XmlQueryNodeSequence.CreateOrReuse(da, n.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eq = da;
            string er = "";
            XmlQueryItemSequence db = null;
            db = XmlQueryItemSequence.CreateOrReuse(db, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence es = db;
            XmlQueryNodeSequence dc = null;
            dc = XmlQueryNodeSequence.CreateOrReuse(dc, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            WriteComObj(ef, eg, ei, ej, ek, el, em, en, eo, ep, eq, er, es, dc);
            // MasterHvacSetPoints18To20 takes its node and list parameters in a different order from MasterHvacSetPoints15To17. Its x receives
            // this bx, its @as this bw, its bw this @as and its bx this x, while bv maps straight
            // through. The lists arrive as app, i, j, k. Reordering either signature silently
            // swaps inputs; the compiler catches nothing, since all nodes and all lists share one
            // type.
            MasterHvacSetPoints18To20(n, app, i, j, k, bx, bw, bv, @as, x);
        }
        
        private static void MasterHvacSetPoints18To20(
        XmlQueryRuntime n, 
        IList<XPathNavigator> app, 
        IList<XPathNavigator> i, 
        IList<XPathNavigator> j, 
        IList<XPathNavigator> k, 
        XPathNavigator x, 
        XPathNavigator @as, 
        XPathNavigator bv, 
        XPathNavigator bw, 
        XPathNavigator bx) {
            XmlQueryOutput by = n.Output;
            XmlQueryRuntime dd = n;
            IList<XPathNavigator> de = app;
            int bz = -1;
            bz++;
            // Offset 18 continues directly after MasterHvacSetPoints15To17's last slot (17). With k[0] = "1" and any
            // object count, this is 161 + 18 = 179.
            double dg = ((XsltConvert.ToDouble((((int)(bz)) >= k.Count) ? ("") : (k[((int)(bz))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 18;
            XPathNavigator dh = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence ca = null;
            // All three calls in this method pass the "true" fragment as the first flag.
            ca = XmlQueryNodeSequence.CreateOrReuse(ca, n.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence di = ca;
            XmlQueryItemSequence cb = null;
            cb = XmlQueryItemSequence.CreateOrReuse(cb, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence dj = cb;
            XmlQueryNodeSequence cc = null;
            // bw here is the node that MasterHvacSetPoints15To17 received as @as, so these three objects use the same
            // node as MasterHvacSetPoints15To17's second and third setpoints.
            cc = XmlQueryNodeSequence.CreateOrReuse(cc, bw);
            XmlQueryNodeSequence dk = cc;
            XmlQueryNodeSequence cd = null;
            cd = XmlQueryNodeSequence.CreateOrReuse(cd, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dl = cd;
            XmlQueryNodeSequence ce = null;
            ce = XmlQueryNodeSequence.CreateOrReuse(ce, n.TextRtfConstruction(@"Precom",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dm = ce;
            XmlQueryNodeSequence cf = null;
            cf = XmlQueryNodeSequence.CreateOrReuse(cf, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dn = cf;
            XmlQueryNodeSequence cg = null;
            cg = XmlQueryNodeSequence.CreateOrReuse(cg, n.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence @do = cg;
            string dp = "";
            XmlQueryItemSequence ch = null;
            ch = XmlQueryItemSequence.CreateOrReuse(ch, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence dq = ch;
            XmlQueryNodeSequence ci = null;
            ci = XmlQueryNodeSequence.CreateOrReuse(ci, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            WriteComObj(dd, de, dg, dh, di, dj, dk, dl, dm, dn, @do, dp, dq, ci);
            XmlQueryRuntime dr = n;
            IList<XPathNavigator> ds = app;
            int cj = -1;
            cj++;
            // Offset 19 in the same channel block.
            double du = ((XsltConvert.ToDouble((((int)(cj)) >= k.Count) ? ("") : (k[((int)(cj))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 19;
            XPathNavigator dv = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence ck = null;
            ck = XmlQueryNodeSequence.CreateOrReuse(ck, n.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dw = ck;
            XmlQueryItemSequence cl = null;
            cl = XmlQueryItemSequence.CreateOrReuse(cl, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence dx = cl;
            XmlQueryNodeSequence cm = null;
            cm = XmlQueryNodeSequence.CreateOrReuse(cm, bw);
            XmlQueryNodeSequence dy = cm;
            XmlQueryNodeSequence cn = null;
            cn = XmlQueryNodeSequence.CreateOrReuse(cn, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence dz = cn;
            XmlQueryNodeSequence co = null;
            co = XmlQueryNodeSequence.CreateOrReuse(co, n.TextRtfConstruction(@"Comf",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ea = co;
            XmlQueryNodeSequence cp = null;
            cp = XmlQueryNodeSequence.CreateOrReuse(cp, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eb = cp;
            XmlQueryNodeSequence cq = null;
            cq = XmlQueryNodeSequence.CreateOrReuse(cq, n.TextRtfConstruction(@"Heat",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ec = cq;
            string ed = "";
            XmlQueryItemSequence cr = null;
            cr = XmlQueryItemSequence.CreateOrReuse(cr, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence ee = cr;
            XmlQueryNodeSequence cs = null;
            cs = XmlQueryNodeSequence.CreateOrReuse(cs, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            WriteComObj(dr, ds, du, dv, dw, dx, dy, dz, ea, eb, ec, ed, ee, cs);
            XmlQueryRuntime ef = n;
            IList<XPathNavigator> eg = app;
            int ct = -1;
            ct++;
            // Offset 20, the highest slot filled by these two methods. Any preset added after this
            // must use a number not already used by the following step.
            double ei = ((XsltConvert.ToDouble((((int)(ct)) >= k.Count) ? ("") : (k[((int)(ct))].Value))) - 1) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(n)) + 161 + 20;
            XPathNavigator ej = n.TextRtfConstruction("SetPoint",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl");
            XmlQueryNodeSequence cu = null;
            cu = XmlQueryNodeSequence.CreateOrReuse(cu, n.TextRtfConstruction(@"true",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ek = cu;
            XmlQueryItemSequence cv = null;
            cv = XmlQueryItemSequence.CreateOrReuse(cv, XmlILStorageConverter.StringToAtomicValue("", 2, n));
            XmlQueryItemSequence el = cv;
            XmlQueryNodeSequence cw = null;
            cw = XmlQueryNodeSequence.CreateOrReuse(cw, bw);
            XmlQueryNodeSequence em = cw;
            XmlQueryNodeSequence cx = null;
            cx = XmlQueryNodeSequence.CreateOrReuse(cx, n.TextRtfConstruction(@"hvac-preset",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence en = cx;
            XmlQueryNodeSequence cy = null;
            cy = XmlQueryNodeSequence.CreateOrReuse(cy, n.TextRtfConstruction(@"Off",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eo = cy;
            XmlQueryNodeSequence cz = null;
            cz = XmlQueryNodeSequence.CreateOrReuse(cz, n.TextRtfConstruction(@"hvac-mode",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence ep = cz;
            XmlQueryNodeSequence da = null;
            da = XmlQueryNodeSequence.CreateOrReuse(da, n.TextRtfConstruction(@"Cool",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            XmlQueryNodeSequence eq = da;
            string er = "";
            XmlQueryItemSequence db = null;
            db = XmlQueryItemSequence.CreateOrReuse(db, XmlILStorageConverter.DoubleToAtomicValue(16, 1, n));
            XmlQueryItemSequence es = db;
            XmlQueryNodeSequence dc = null;
            dc = XmlQueryNodeSequence.CreateOrReuse(dc, n.TextRtfConstruction(@"float",@"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_HVAC.xsl"));
            WriteComObj(ef, eg, ei, ej, ek, el, em, en, eo, ep, eq, er, es, dc);
            // The argument order changes again for MasterHvacSetPoints21To23 (bx, bw, bv, @as, x, then k, j, i, app).
            // Keep it aligned with MasterHvacSetPoints21To23's own parameter list.
            MasterHvacSetPoints21To23(n, bx, bw, bv, @as, x, k, j, i, app);
        }
    }
}
