/*
 * Lazily computes and caches the stylesheet's global values in numbered runtime slots 0 to 14, and
 * holds two output routines. Each accessor first checks IsGlobalComputed for its slot and, if the
 * slot is already set, returns the stored value. Otherwise it computes the value once, stores it
 * with SetGlobalValue and reads it back, so later calls in the same run get the same object. Slots
 * 0 to 9 are parameters read from the external context, each with a numeric or text default; slot
 * 10 caches a script namespace check; slot 11 holds a node set filtered against the appid
 * parameter; and slots 12 to 14 hold result fragments sized by MAX_ZONES, MAX_ROOMS and
 * MAX_ELEMENTS. Root copies the text content of a node tree to the output, and AP writes two
 * communication objects whose channel lists are first captured into temporary fragments.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    using System.Xml.Schema;
    
    
    public static partial class XEP {
        
        // Attributes
        
        private static IList<XPathItem> DEBUG_COMOBJ(XmlQueryRuntime runtime) {
            // The slot check means the parameter is looked up and converted at most once per
            // runtime; every later call returns the stored sequence without touching the external
            // context.
            if (runtime.IsGlobalComputed(0)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(0)));
            }
            // GetParameter is called with an empty namespace URI, and a null result selects the
            // default branch below.
            object parameterValue = runtime.ExternalContext.GetParameter(@"DEBUG_COMOBJ", @"");
            if ((parameterValue != null)) {
                // A supplied value is converted by ChangeTypeXsltResult with type index 0 before
                // it is stored, and the cast on return expects that converted form to be an item
                // list.
                runtime.SetGlobalValue(0, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // With no supplied value the default is a one-item sequence holding the number 0
                // as an atomic value.
                runtime.SetGlobalValue(0, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(0, 1, runtime)))));
            }
            // Reading back through GetGlobalValue, rather than returning a local, makes both
            // branches return the exact object held in the slot.
            return ((IList<XPathItem>)(runtime.GetGlobalValue(0)));
        }
        
        private static IList<XPathItem> MAX_NOTIFICATIONS(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(1)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(1)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_NOTIFICATIONS", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(1, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 8.
                runtime.SetGlobalValue(1, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(1)));
        }
        
        private static IList<XPathItem> MAX_ALARM_AREAS(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(2)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(2)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_ALARM_AREAS", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(2, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 1.
                runtime.SetGlobalValue(2, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(2)));
        }
        
        private static IList<XPathItem> MAX_ALARM_SECTORS_PER_AREA(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(3)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(3)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_ALARM_SECTORS_PER_AREA", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(3, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 4.
                runtime.SetGlobalValue(3, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(4, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(3)));
        }
        
        private static IList<XPathItem> MAX_SCENES(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(4)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(4)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_SCENES", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(4, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 8.
                runtime.SetGlobalValue(4, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(4)));
        }
        
        private static IList<XPathItem> MAX_ZONES(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(5)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(5)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_ZONES", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(5, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 8. ZONEWO
                // passes this value to WriteNumberedElements, so changing it changes that
                // fragment.
                runtime.SetGlobalValue(5, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(5)));
        }
        
        private static IList<XPathItem> MAX_ROOMS(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(6)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(6)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_ROOMS", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(6, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 32. WOROOM
                // passes this value to WriteNumberedElements.
                runtime.SetGlobalValue(6, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(6)));
        }
        
        private static IList<XPathItem> NUM_GENERIC_SWITCH(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(7)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(7)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"NUM_GENERIC_SWITCH", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(7, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 32.
                runtime.SetGlobalValue(7, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(7)));
        }
        
        private static IList<XPathItem> MAX_ELEMENTS(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(8)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(8)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"MAX_ELEMENTS", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(8, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Default when no parameter is supplied: a one-item sequence holding 36. WOELEMENT
                // passes this value to WriteNumberedElements.
                runtime.SetGlobalValue(8, XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(36, 1, runtime)))));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(8)));
        }
        
        private static IList<XPathItem> appid(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(9)) {
                return ((IList<XPathItem>)(runtime.GetGlobalValue(9)));
            }
            object parameterValue = runtime.ExternalContext.GetParameter(@"appid", @"");
            if ((parameterValue != null)) {
                runtime.SetGlobalValue(9, runtime.ChangeTypeXsltResult(0, parameterValue));
            }
            else {
                // Unlike the numeric parameters, the default here is a text node in a node
                // sequence, not an atomic value. AppDev compares candidates against whatever this
                // accessor returns.
                runtime.SetGlobalValue(9, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"58128", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/XEP.xsl")));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(9)));
        }
        
        private static int Init(XmlQueryRuntime runtime) {
            // Returns the int produced by CheckScriptNamespace for the urn:my-scripts namespace.
            // ScriptInit is the caching wrapper around this call.
            return runtime.XsltFunctions.CheckScriptNamespace(@"urn:my-scripts");
        }
        
        private static int ScriptInit(XmlQueryRuntime runtime) {
            // Slot 10 holds a boxed int, so the namespace check runs once per runtime. The
            // unboxing cast below relies on Init's int having been stored there.
            if (!runtime.IsGlobalComputed(10)) {
                runtime.SetGlobalValue(10, Init(runtime));
            }
            return ((int)(runtime.GetGlobalValue(10)));
        }
        
        /// <summary>
        /// Collects, in document order, each element reached by descending from the document root
        /// through children named by atomized names 0, 2, 3 and 4. An element is kept only when its
        /// children named by atomized name 5 compare equal to appid, and the resulting node list is
        /// cached in slot 11.
        /// </summary>
        private static IList<XPathNavigator> AppDev(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(11)) {
                return ((IList<XPathNavigator>)(runtime.GetGlobalValue(11)));
            }
            XmlQueryNodeSequence seqTmp;
            seqTmp = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence varBuild = seqTmp;
            XPathNavigator ctxt;
            ctxt = default(XPathNavigator);
            // The walk always starts from the default data source, moved to its root, whatever the
            // current context node is.
            ctxt = SyncToNavigator(ctxt, runtime.ExternalContext.DefaultDataSource);
            ctxt.MoveToRoot();
            ElementContentIterator ei0, ei1, ei2, ei3, ei4;
            ei0 = default(ElementContentIterator);
            ei1 = default(ElementContentIterator);
            ei2 = default(ElementContentIterator);
            ei3 = default(ElementContentIterator);
            ei4 = default(ElementContentIterator);
            XmlQueryNodeSequence var1 = null;
            // All five levels use atomized name 1 as the namespace, so an element with the right
            // local name in another namespace is skipped at every level.
            ei0.Create(ctxt, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (ei0.MoveNext()) {
              ei1.Create(ei0.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
              while (ei1.MoveNext()) {
                ei2.Create(ei1.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                while (ei2.MoveNext()) {
                  ei3.Create(ei2.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                  while (ei3.MoveNext()) {
                    XsltLibrary var0 = runtime.XsltFunctions;
                    double arg0 = 0;
                    // The previous candidate's sequence is handed back to CreateOrReuse, so a
                    // single variable serves every candidate. It is refilled with the current
                    // element's matching children before the comparison.
                    var1 = XmlQueryNodeSequence.CreateOrReuse(var1);
                    ei4.Create(ei3.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (ei4.MoveNext()) {
                      var1.AddClone(ei4.Current);
                    }
                    // EqualityOperator is called with operator code 0 on the two sequences.
                    // appid(runtime) is cached after its first call, so each pass of this loop
                    // gets the same stored sequence.
                    if (var0.EqualityOperator(arg0, var1, appid(runtime))) {
                      // The level-four element itself, not its matching child, is what goes into
                      // the result.
                      varBuild.AddClone(ei3.Current);
                    }
                  }
                }
              }
            }
            // If nothing matched, an empty sequence is cached, so later calls return it without
            // walking the document again.
            runtime.SetGlobalValue(11, varBuild);
            return ((IList<XPathNavigator>)(runtime.GetGlobalValue(11)));
        }
        
        /// <summary>
        /// Builds a result fragment by calling WriteNumberedElements with the MAX_ZONES value and
        /// the text nodes item and n, then caches the navigator over that fragment in slot 12.
        /// </summary>
        private static XPathNavigator ZONEWO(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(12)) {
                return ((XPathNavigator)(runtime.GetGlobalValue(12)));
            }
            XmlQueryOutput seqOut;
            // Everything WriteNumberedElements writes goes into the fragment opened here until
            // EndRtfConstruction closes it. Moving the call outside this pair would send its
            // output to the main output instead.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/XEP.xsl", out seqOut);
            WriteNumberedElements(runtime, MAX_ZONES(runtime), runtime.TextRtfConstruction(@"item", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction(@"n", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            runtime.SetGlobalValue(12, runtime.EndRtfConstruction(out seqOut));
            return ((XPathNavigator)(runtime.GetGlobalValue(12)));
        }
        
        /// <summary>
        /// Same construction as ZONEWO but sized by MAX_ROOMS, with the result cached in slot 13.
        /// </summary>
        private static XPathNavigator WOROOM(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(13)) {
                return ((XPathNavigator)(runtime.GetGlobalValue(13)));
            }
            XmlQueryOutput seqOut;
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/XEP.xsl", out seqOut);
            WriteNumberedElements(runtime, MAX_ROOMS(runtime), runtime.TextRtfConstruction(@"item", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction(@"n", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            runtime.SetGlobalValue(13, runtime.EndRtfConstruction(out seqOut));
            return ((XPathNavigator)(runtime.GetGlobalValue(13)));
        }
        
        /// <summary>
        /// Same construction as ZONEWO but sized by MAX_ELEMENTS, with the result cached in slot
        /// 14.
        /// </summary>
        private static XPathNavigator WOELEMENT(XmlQueryRuntime runtime) {
            if (runtime.IsGlobalComputed(14)) {
                return ((XPathNavigator)(runtime.GetGlobalValue(14)));
            }
            XmlQueryOutput seqOut;
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/XEP.xsl", out seqOut);
            WriteNumberedElements(runtime, MAX_ELEMENTS(runtime), runtime.TextRtfConstruction(@"item", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"), runtime.TextRtfConstruction(@"n", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Utils.xsl"));
            runtime.SetGlobalValue(14, runtime.EndRtfConstruction(out seqOut));
            return ((XPathNavigator)(runtime.GetGlobalValue(14)));
        }
        
        /// <summary>
        /// Writes the string values of text-like nodes found under a node to the current output. A
        /// document root node is handed to ElementRoot instead.
        /// </summary>
        private static void Root(XmlQueryRuntime runtime, XPathNavigator node) {
            XmlQueryOutput output = runtime.Output;
            // Root nodes return right away, so the content iteration below only ever runs for
            // elements.
            if (node.NodeType == XPathNodeType.Root) {
                ElementRoot(runtime, node);
                return;
            }
            if (node.NodeType == XPathNodeType.Element) {
                ContentIterator contIter;
                contIter = default(ContentIterator);
                contIter.Create(node);
                // Each child is passed back into Root, so nested elements are flattened
                // depth-first into their text, in document order.
                while (contIter.MoveNext()) {
                    Root(runtime, contIter.Current);
                }
            }
            else {
                // Comments, processing instructions and namespace nodes fail every test here and
                // write nothing.
                if (node.NodeType == XPathNodeType.Attribute || node.NodeType == XPathNodeType.Text || node.NodeType == XPathNodeType.SignificantWhitespace || node.NodeType == XPathNodeType.Whitespace) {
                    output.WriteString(node.Value);
                }
            }
        }
        
        /// <summary>
        /// Writes two communication objects for one channel index. The first carries phase number 3
        /// and channel texts 6 and 7; the second, the total, carries phase number 0 and channel
        /// texts 8 and 9. Both pass 8 as the last argument.
        /// </summary>
        private static void AP(XmlQueryRuntime runtime, XPathNavigator iactivator, XPathNavigator idevice, double channelindex, IList<XPathNavigator> app) {
            const string energyUri = @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl";
            XmlQueryOutput seqOut = runtime.Output;
            
            // Phase 3
            XPathNavigator signumPowerT3 = runtime.TextRtfConstruction(@"SignumPower", energyUri);
            // All of the phase block's arguments are built before the fragment is opened. They are
            // standalone nodes and values, so none of them end up inside channelsT3.
            XmlQueryNodeSequence appNameT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"Power_Sign_T3_App", energyUri));
            XmlQueryNodeSequence enabledT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"true", energyUri));
            // The three extra arguments are separate one-item sequences, each built through
            // StringToAtomicValue with type index 2, rather than one shared sequence.
            XmlQueryItemSequence extraT3a = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryItemSequence extraT3b = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryItemSequence extraT3c = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryNodeSequence phaseNumKeyT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"phase-num", energyUri));
            XmlQueryNodeSequence phaseNumT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"3", energyUri));
            XmlQueryNodeSequence phaseNameKeyT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"phase-name", energyUri));
            // StartRtfConstruction redirects seqOut to a new fragment. The two WriteChannelText calls
            // must fall between this call and EndRtfConstruction, or their output would go to the
            // main output instead of channelsT3.
            runtime.StartRtfConstruction(energyUri, out seqOut);
            // The channel index is wrapped separately for each WriteChannelText call as a one-item
            // numeric sequence. WriteComObj, by contrast, receives channelindex as a plain double.
            XmlQueryItemSequence channelT3a = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            WriteChannelText(runtime, app, channelT3a, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"6", energyUri)));
            // The newline separates the two channel texts. It is written after the fragment is
            // opened, so it lands in channelsT3 and not in the main output.
            seqOut.WriteStringUnchecked("\n");
            XmlQueryItemSequence channelT3b = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            WriteChannelText(runtime, app, channelT3b, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"7", energyUri)));
            // EndRtfConstruction restores seqOut to the enclosing output. WriteComObj therefore
            // writes to the main output, not to the fragment.
            XmlQueryNodeSequence channelsT3 = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out seqOut));
            // Both blocks pass this one-item sequence holding 8 as WriteComObj's last argument,
            // with an empty string just before it.
            XmlQueryItemSequence maxT3 = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime))));
            // The phase block is fully written before the total block starts, so the phase-3
            // object always comes before the total in the output.
            WriteComObj(runtime, app, channelindex, signumPowerT3, appNameT3, enabledT3, extraT3a, extraT3b, extraT3c, phaseNumKeyT3, phaseNumT3, phaseNameKeyT3, channelsT3, @"", maxT3);
            
            // Total
            XPathNavigator signumPowerTot = runtime.TextRtfConstruction(@"SignumPower", energyUri);
            XmlQueryNodeSequence appNameTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"Power_Sign_TOT_App", energyUri));
            XmlQueryNodeSequence enabledTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"true", energyUri));
            XmlQueryItemSequence extraTotA = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryItemSequence extraTotB = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryItemSequence extraTotC = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
            XmlQueryNodeSequence phaseNumKeyTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"phase-num", energyUri));
            // The total block differs from the phase block only in its app name text, phase number
            // 0 and channel texts 8 and 9.
            XmlQueryNodeSequence phaseNumTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"0", energyUri));
            XmlQueryNodeSequence phaseNameKeyTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"phase-name", energyUri));
            // A second fragment is opened for the total's channels. Because the first was closed
            // by EndRtfConstruction above, the two channel lists stay in separate fragments.
            runtime.StartRtfConstruction(energyUri, out seqOut);
            XmlQueryItemSequence channelTotA = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            WriteChannelText(runtime, app, channelTotA, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"8", energyUri)));
            seqOut.WriteStringUnchecked("\n");
            XmlQueryItemSequence channelTotB = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            WriteChannelText(runtime, app, channelTotB, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"9", energyUri)));
            // Closing the fragment here restores the main output before WriteComObj runs, as in
            // the phase block.
            XmlQueryNodeSequence channelsTot = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out seqOut));
            XmlQueryItemSequence maxTot = XmlQueryItemSequence.CreateOrReuse(null, ((XPathItem)(XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime))));
            WriteComObj(runtime, app, channelindex, signumPowerTot, appNameTot, enabledTot, extraTotA, extraTotB, extraTotC, phaseNumKeyTot, phaseNumTot, phaseNameKeyTot, channelsTot, @"", maxTot);
        }
    }
}
