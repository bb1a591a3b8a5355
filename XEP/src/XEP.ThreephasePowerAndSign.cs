namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Xml.Xsl;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections;
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Writes the absolute-power parameters of one channel: first the "Power_Value_T3_App"
        /// entry with phase number "3", then the "Power_Value_TOT_App" entry with phase number "0",
        /// each with a width of 32. Then it hands off to ThreephaseSignumPowerT1AndT2 for the sign entries, so the output
        /// order is always T3 value, total value, T1 sign, T2 sign. Only j, i, app and channelindex
        /// are read here. k and n are passed on to ThreephaseSignumPowerT1AndT2 unchanged, and n goes into ThreephaseSignumPowerT1AndT2's j slot.
        /// </summary>
        private static void ThreephaseAbsolutePowerT3AndTot(XmlQueryRuntime i, XPathNavigator j, XPathNavigator k, XPathNavigator n, double channelindex, IList<XPathNavigator> app) {
            System.Xml.Xsl.Runtime.XmlQueryOutput @as = i.Output;
            XmlQueryRuntime cf = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cg = app;
            double ch = channelindex;
            System.Xml.XPath.XPathNavigator ci = i.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bb, i.TextRtfConstruction("Power_Value_T3_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cj = bb;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bc, i.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ck = bc;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bd, i.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cl = bd;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence be = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The empty string converted to an atomic item fills the WriteComObj slot that lies between the
            // "float" type and the copied child nodes.
            be = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(be, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cm = be;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bf);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cn = bf;
            System.Xml.Xsl.Runtime.ElementContentIterator bg = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Only child elements of j that match atomized names 21 and 1 are collected. If none
            // match, the loop ends at once and WriteComObj receives an empty sequence in this slot.
            bg.Create(j, i.GetAtomizedName(21), i.GetAtomizedName(1));
            while (true) {
                if ((bg.MoveNext() == false)) {
                    break;
                }
                // AddClone copies the current node into bf, because the iterator's Current moves
                // on with the next MoveNext. cn and bf refer to the same sequence, so the
                // reassignment below does not start a new list.
                cn.AddClone(bg.Current);
                cn = bf;
            }
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence co = bf;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bh, i.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cp = bh;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bi, i.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cq = bi;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bj, i.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cr = bj;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cs = bk;
            // From here until EndRtfConstruction, everything written through @as goes into a
            // separate result-tree fragment, not the main output. Start and End must stay paired
            // around the two WriteChannelText calls, or their text lands in the document itself.
            // EndRtfConstruction also hands back the outer writer through @as, which the rest of
            // the method relies on.
            i.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out @as);
            XmlQueryRuntime ct = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cu = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bl = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bl = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bl, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cv = bl;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bm, i.TextRtfConstruction("6", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            // The first WriteChannelText call gets the channel index and "6". Its output becomes the first half
            // of the fragment passed to WriteComObj as the phase-name argument for the T3 entry.
            WriteChannelText(ct, cu, cv, bm);
            // This newline is the only separator between the two WriteChannelText outputs in the fragment.
            // Without it the two results run together into one text.
            @as.WriteStringUnchecked("\n");
            XmlQueryRuntime cw = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cx = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bn = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bn = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bn, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cy = bn;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bo, i.TextRtfConstruction("7", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            // The second WriteChannelText call for the T3 entry gets "7" with the same channel index.
            WriteChannelText(cw, cx, cy, bo);
            // Closing the fragment turns everything written since StartRtfConstruction into a
            // single node sequence. That sequence fills WriteComObj's thirteenth argument.
            bk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cs, i.EndRtfConstruction(out @as));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cz = bk;
            // An empty string is passed in this WriteComObj argument for both absolute-power entries.
            string da = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bp = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The last WriteComObj argument is 32 for both absolute-power entries, while ThreephaseSignumPowerT1AndT2 passes 8 for
            // both sign entries. The two groups differ only in this width, the group name and the
            // type/child arguments.
            bp = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bp, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, i))));
            // WriteComObj receives, in order: the runtime, app, the channel index, the group
            // "AbsolutePower", the parameter name, "true", "float", an empty item, the copied
            // child nodes, "phase-num", the phase number, "phase-name", the fragment, an empty
            // string and the width.
            WriteComObj(cf, cg, ch, ci, cj, ck, cl, cm, co, cp, cq, cr, cz, da, bp);
            XmlQueryRuntime db = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dc = app;
            double dd = channelindex;
            // The total entry repeats the T3 sequence. It changes only the parameter name, the
            // phase number "0" and the WriteChannelText codes "8" and "9". j's matching children are collected
            // again into a new sequence, not reused from the T3 entry.
            System.Xml.XPath.XPathNavigator de = i.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bq, i.TextRtfConstruction("Power_Value_TOT_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence df = bq;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence br = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            br = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(br, i.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dg = br;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bs = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bs = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bs, i.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dh = bs;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bt = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bt = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bt, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence di = bt;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bu = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bu = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bu);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dj = bu;
            System.Xml.Xsl.Runtime.ElementContentIterator bv = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            bv.Create(j, i.GetAtomizedName(21), i.GetAtomizedName(1));
            while (true) {
                if ((bv.MoveNext() == false)) {
                    break;
                }
                dj.AddClone(bv.Current);
                dj = bu;
            }
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dk = bu;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bw, i.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dl = bw;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bx = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Phase number "0" marks the total, unlike the per-phase entries, which use 1, 2 and
            // 3.
            bx = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bx, i.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dm = bx;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence by = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            by = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(by, i.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dn = by;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence @do = bz;
            // This is the second, independent fragment. It is opened and closed the same way as
            // the first, and the outer writer is restored by EndRtfConstruction before WriteComObj runs.
            i.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out @as);
            XmlQueryRuntime dp = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dq = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ca = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ca = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ca, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dr = ca;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cb, i.TextRtfConstruction("8", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(dp, dq, dr, cb);
            @as.WriteStringUnchecked("\n");
            XmlQueryRuntime ds = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dt = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cc = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cc = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cc, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence du = cc;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            cd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cd, i.TextRtfConstruction("9", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(ds, dt, du, cd);
            bz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(@do, i.EndRtfConstruction(out @as));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dv = bz;
            string dw = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ce = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            ce = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ce, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, i))));
            WriteComObj(db, dc, dd, de, df, dg, dh, di, dk, dl, dm, dn, dv, dw, ce);
            // ThreephaseSignumPowerT1AndT2 is reached only after both absolute-power WriteComObj calls have returned. The argument
            // order n then k matches ThreephaseSignumPowerT1AndT2's j then k.
            ThreephaseSignumPowerT1AndT2(i, app, channelindex, n, k);
        }
        
        /// <summary>
        /// Writes the power-sign parameters "Power_Sign_T1_App" (phase "1", WriteChannelText codes "2" and "3")
        /// and "Power_Sign_T2_App" (phase "2", WriteChannelText codes "4" and "5") with a width of 8. It then
        /// continues with AP, passing k before j.
        /// </summary>
        private static void ThreephaseSignumPowerT1AndT2(XmlQueryRuntime i, IList<XPathNavigator> app, double channelindex, XPathNavigator j, XPathNavigator k) {
            System.Xml.Xsl.Runtime.XmlQueryOutput n = i.Output;
            XmlQueryRuntime cc = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cd = app;
            double ce = channelindex;
            System.Xml.XPath.XPathNavigator cf = i.TextRtfConstruction("SignumPower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence @as = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            @as = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(@as, i.TextRtfConstruction("Power_Sign_T1_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cg = @as;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bb, i.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ch = bb;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bc = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Unlike the absolute-power entries, the sign entries pass no "float" type and no
            // copied child nodes. All three of these slots get an empty string item, so j's
            // children are never read here.
            bc = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bc, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ci = bc;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bd = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bd = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bd, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cj = bd;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence be = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            be = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(be, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence ck = be;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bf, i.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cl = bf;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bg, i.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cm = bg;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bh, i.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cn = bh;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence co = bi;
            // Output is redirected into a fragment until EndRtfConstruction, in the same way as in
            // ThreephaseAbsolutePowerT3AndTot. The writer n must be given back by EndRtfConstruction before WriteComObj is called.
            i.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out n);
            XmlQueryRuntime cp = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cq = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bj = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bj = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bj, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cr = bj;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bk, i.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(cp, cq, cr, bk);
            // This newline separates the two WriteChannelText results inside the phase-name fragment.
            n.WriteStringUnchecked("\n");
            XmlQueryRuntime cs = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> ct = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bl = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bl = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bl, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cu = bl;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bm, i.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(cs, ct, cu, bm);
            // The fragment built from WriteChannelText codes "2" and "3" becomes WriteComObj's thirteenth argument for the
            // T1 sign entry.
            bi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(co, i.EndRtfConstruction(out n));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence cv = bi;
            string cw = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bn = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width 8 for both sign entries, compared with 32 for the absolute-power entries in
            // ThreephaseAbsolutePowerT3AndTot.
            bn = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bn, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8d, 1, i))));
            WriteComObj(cc, cd, ce, cf, cg, ch, ci, cj, ck, cl, cm, cn, cv, cw, bn);
            XmlQueryRuntime cx = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> cy = app;
            double cz = channelindex;
            System.Xml.XPath.XPathNavigator da = i.TextRtfConstruction("SignumPower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bo, i.TextRtfConstruction("Power_Sign_T2_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence db = bo;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bp = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bp, i.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dc = bp;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bq, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dd = bq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence br = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            br = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(br, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence de = br;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bs = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bs = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bs, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence df = bs;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bt = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bt = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bt, i.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dg = bt;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bu = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bu = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bu, i.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dh = bu;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bv = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            bv = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bv, i.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence di = bv;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence bw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dj = bw;
            // This is the fragment for the T2 sign entry, built from WriteChannelText codes "4" and "5" with the
            // same channel index.
            i.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out n);
            XmlQueryRuntime dk = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dl = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bx = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bx = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bx, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dm = bx;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence by = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            by = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(by, i.TextRtfConstruction("4", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(dk, dl, dm, by);
            n.WriteStringUnchecked("\n");
            XmlQueryRuntime dn = i;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> @do = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence bz = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            bz = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(bz, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, i))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dp = bz;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ca = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            ca = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ca, i.TextRtfConstruction("5", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(dn, @do, dp, ca);
            bw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dj, i.EndRtfConstruction(out n));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dq = bw;
            string dr = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence cb = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            cb = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cb, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8d, 1, i))));
            WriteComObj(cx, cy, cz, da, db, dc, dd, de, df, dg, dh, di, dq, dr, cb);
            // AP is called with k and j in the reverse order from ThreephaseSignumPowerT1AndT2's own parameters, so its
            // first navigator is k.
            AP(i, k, j, channelindex, app);
        }
    }
}
