/*
 * Writes four parameter entries for one channel through WriteComObj, then continues with AP.
 * ThreephaseAbsolutePowerT3AndTot writes two "AbsolutePower" entries (phase numbers "3" and "0")
 * and then calls ThreephaseSignumPowerT1AndT2, which writes two "SignumPower" entries (phase
 * numbers "1" and "2") and then calls AP. runtime, app and channelindex pass unchanged through the
 * whole chain, and the two navigators are only forwarded. Each entry's phase-name argument is a
 * result-tree fragment made of two WriteChannelText outputs joined by a newline. While a fragment
 * is being built, the runtime's output writer is redirected into it, and EndRtfConstruction
 * restores the writer before each WriteComObj call.
 */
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
        /// order is always T3 value, total value, T1 sign, T2 sign. Only current, runtime, app and channelindex
        /// are read here. firstNode and secondNode are passed on to ThreephaseSignumPowerT1AndT2 unchanged, and secondNode goes into ThreephaseSignumPowerT1AndT2's secondNode slot.
        /// </summary>
        private static void ThreephaseAbsolutePowerT3AndTot(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator firstNode, XPathNavigator secondNode, double channelindex, IList<XPathNavigator> app) {
            // This local is overwritten by StartRtfConstruction before the first write through it,
            // so every write this method makes through output goes into a phase-name fragment and
            // not into the outer result.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // These aliases carry the parameters into the first WriteComObj call unchanged;
            // channelindex is not rounded or checked, so whatever double arrives goes straight
            // through.
            XmlQueryRuntime firstRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstApp = app;
            double firstChannelIndex = channelindex;
            // TextRtfConstruction wraps the literal in a text-only result-tree fragment, so
            // WriteComObj receives the group name as a navigator over a text node, not as a C#
            // string.
            System.Xml.XPath.XPathNavigator firstKind = runtime.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // CreateOrReuse gets a default sequence here, so it has nothing to reuse and builds a
            // new one-item sequence holding the parameter-name node.
            firstNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstNameSequence, runtime.TextRtfConstruction("Power_Value_T3_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstName = firstNameSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The flag goes in as the text "true", not a boolean, and all four entries in this
            // chain pass the same text in this slot.
            firstFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstFlag = firstFlagSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Only the two absolute-power entries put "float" in this slot; the sign entries put
            // an empty string item here instead.
            firstTypeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstTypeSequence, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstType = firstTypeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptySequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The empty string converted to an atomic item fills the WriteComObj slot that lies between the
            // "float" type and the copied child nodes.
            firstEmptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstEmptySequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmpty = firstEmptySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstElements = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Called with no item, CreateOrReuse yields an empty sequence that the loop below
            // fills; if the loop finds nothing, it stays empty.
            firstElements = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstElements);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstElementsTarget = firstElements;
            System.Xml.Xsl.Runtime.ElementContentIterator firstIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Only child elements of current that match atomized names 21 and 1 are collected. If none
            // match, the loop ends at once and WriteComObj receives an empty sequence in this slot.
            firstIterator.Create(current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
            // The loop runs once per matching child, in document order, and stops when MoveNext
            // returns false; there is no other exit.
            while (true) {
                if ((firstIterator.MoveNext() == false)) {
                    break;
                }
                // AddClone copies the current node into firstElements, because the iterator's Current moves
                // on with the next MoveNext. firstElementsTarget and firstElements refer to the same sequence, so the
                // reassignment below does not start a new list.
                firstElementsTarget.AddClone(firstIterator.Current);
                firstElementsTarget = firstElements;
            }
            // firstCopied is the same sequence object that the loop filled, not a copy of it.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstCopied = firstElements;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The argument list pairs each key with the value after it: "phase-num" with the phase
            // number and "phase-name" with the fragment built below.
            firstPhaseNumKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumKey = firstPhaseNumKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The T3 entry uses phase number "3"; the total entry below uses "0", and the sign
            // entries use "1" and "2".
            firstPhaseNumSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumSequence, runtime.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNum = firstPhaseNumSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            firstPhaseNameKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameKey = firstPhaseNameKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The seed is a null default, so when the fragment is closed, CreateOrReuse builds a
            // new sequence around it instead of reusing an old one.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameSeed = firstPhaseNameSequence;
            // From here until EndRtfConstruction, everything written through output goes into a
            // separate result-tree fragment, not the main output. Start and End must stay paired
            // around the two WriteChannelText calls, or their text lands in the document itself.
            // EndRtfConstruction also hands back the outer writer through output, which the rest of
            // the method relies on.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            // These aliases and the index sequence below belong to the first WriteChannelText call
            // only; the second call builds its own.
            XmlQueryRuntime firstHeadRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstHeadApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstHeadIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The channel index is wrapped as an atomic item in a fresh one-item sequence for each
            // WriteChannelText call. With channelindex 2, this call receives the item 2 together
            // with the text "6".
            firstHeadIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstHeadIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstHeadIndexArg = firstHeadIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstHeadValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Each WriteChannelText call gets its code as a text node. The code pairs are 6/7 for
            // T3, 8/9 for total, 2/3 for T1 and 4/5 for T2.
            firstHeadValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstHeadValue, runtime.TextRtfConstruction("6", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            // The first WriteChannelText call gets the channel index and "6". Its output becomes the first half
            // of the fragment passed to WriteComObj as the phase-name argument for the T3 entry.
            WriteChannelText(firstHeadRuntime, firstHeadApp, firstHeadIndexArg, firstHeadValue);
            // This newline is the only separator between the two WriteChannelText outputs in the fragment.
            // Without it the two results run together into one text.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime firstTailRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstTailApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstTailIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            firstTailIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstTailIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            // This alias holds the same channel index as the first call, so both halves of the
            // fragment refer to one channel.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstTailIndexArg = firstTailIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstTailValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            firstTailValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstTailValue, runtime.TextRtfConstruction("7", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            // The second WriteChannelText call for the T3 entry gets "7" with the same channel index.
            WriteChannelText(firstTailRuntime, firstTailApp, firstTailIndexArg, firstTailValue);
            // Closing the fragment turns everything written since StartRtfConstruction into a
            // single node sequence. That sequence fills WriteComObj's thirteenth argument.
            firstPhaseNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameSeed, runtime.EndRtfConstruction(out output));
            // With channelindex 2, this sequence holds the output of WriteChannelText(2, "6"),
            // then a newline, then the output of WriteChannelText(2, "7").
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseName = firstPhaseNameSequence;
            // An empty string is passed in this WriteComObj argument for both absolute-power entries.
            string firstText = "";
            // The width item is built in a fresh sequence like the channel-index items, using the
            // same conversion with type index 1.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstSize = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The last WriteComObj argument is 32 for both absolute-power entries, while ThreephaseSignumPowerT1AndT2 passes 8 for
            // both sign entries. The two groups differ only in this width, the group name and the
            // type/child arguments.
            firstSize = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstSize, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, runtime))));
            // WriteComObj receives, in order: the runtime, app, the channel index, the group
            // "AbsolutePower", the parameter name, "true", "float", an empty item, the copied
            // child nodes, "phase-num", the phase number, "phase-name", the fragment, an empty
            // string and the width.
            WriteComObj(firstRuntime, firstApp, firstChannelIndex, firstKind, firstName, firstFlag, firstType, firstEmpty, firstCopied, firstPhaseNumKey, firstPhaseNum, firstPhaseNameKey, firstPhaseName, firstText, firstSize);
            // By now EndRtfConstruction has restored the outer writer, so the T3 WriteComObj call
            // wrote to the real output. The total entry is built only after that call returns,
            // which makes T3 come first in the result.
            XmlQueryRuntime secondRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondApp = app;
            double secondChannelIndex = channelindex;
            // The total entry repeats the T3 sequence. It changes only the parameter name, the
            // phase number "0" and the WriteChannelText codes "8" and "9". current's matching children are collected
            // again into a new sequence, not reused from the T3 entry.
            System.Xml.XPath.XPathNavigator secondKind = runtime.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            // The total entry reuses the group name "AbsolutePower" and differs from T3 in this
            // parameter name.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondNameSequence, runtime.TextRtfConstruction("Power_Value_TOT_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondName = secondNameSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondFlag = secondFlagSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondTypeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondTypeSequence, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondType = secondTypeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptySequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // This empty item fills the same slot as firstEmpty in the T3 call. It is a new
            // sequence, not the T3 one.
            secondEmptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondEmptySequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmpty = secondEmptySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondElements = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This empty sequence is separate from firstElements, so the copies made for T3 are
            // not shared with the total entry.
            secondElements = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondElements);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondElementsTarget = secondElements;
            System.Xml.Xsl.Runtime.ElementContentIterator secondIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // The iterator walks current's children with the same names as for T3, so both
            // absolute-power entries get equal sets of copied nodes. If current has no matching
            // children, both get empty sequences.
            secondIterator.Create(current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
            while (true) {
                if ((secondIterator.MoveNext() == false)) {
                    break;
                }
                // AddClone again takes a stable copy of the iterator position before MoveNext
                // moves it on.
                secondElementsTarget.AddClone(secondIterator.Current);
                secondElementsTarget = secondElements;
            }
            // secondCopied aliases the sequence the loop just filled.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondCopied = secondElements;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondPhaseNumKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumKey = secondPhaseNumKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Phase number "0" marks the total entry, compared with "3" for the T3 entry.
            secondPhaseNumSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumSequence, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNum = secondPhaseNumSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondPhaseNameKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameKey = secondPhaseNameKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // This null seed plays the same role as firstPhaseNameSeed, so the second fragment
            // gets its own new sequence.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameSeed = secondPhaseNameSequence;
            // This is the second, independent fragment. It is opened and closed the same way as
            // the first, and the outer writer is restored by EndRtfConstruction before WriteComObj runs.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            XmlQueryRuntime secondHeadRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondHeadApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondHeadIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The channel index is wrapped again in a new item sequence, because these argument
            // sequences are not shared between calls.
            secondHeadIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondHeadIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondHeadIndexArg = secondHeadIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondHeadValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "8" supplies the first half of the total entry's phase-name fragment.
            secondHeadValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondHeadValue, runtime.TextRtfConstruction("8", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(secondHeadRuntime, secondHeadApp, secondHeadIndexArg, secondHeadValue);
            // The same single newline as in the T3 fragment separates the two halves here.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondTailRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondTailApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondTailIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            secondTailIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondTailIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondTailIndexArg = secondTailIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondTailValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "9" supplies the second half of the total entry's phase-name fragment.
            secondTailValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondTailValue, runtime.TextRtfConstruction("9", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(secondTailRuntime, secondTailApp, secondTailIndexArg, secondTailValue);
            // Closing the second fragment gives back the outer writer through output, so the
            // WriteComObj call below writes to the main result and not into a fragment.
            secondPhaseNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameSeed, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseName = secondPhaseNameSequence;
            // An empty string is passed here just as in the T3 entry.
            string secondText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondSize = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width 32 again; both absolute-power entries share it.
            secondSize = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondSize, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32d, 1, runtime))));
            // No handler surrounds these calls, so an exception from WriteChannelText or
            // WriteComObj leaves the method at once, and the sign entries and AP are then never
            // written.
            WriteComObj(secondRuntime, secondApp, secondChannelIndex, secondKind, secondName, secondFlag, secondType, secondEmpty, secondCopied, secondPhaseNumKey, secondPhaseNum, secondPhaseNameKey, secondPhaseName, secondText, secondSize);
            // ThreephaseSignumPowerT1AndT2 is reached only after both absolute-power WriteComObj calls have returned. The argument
            // order secondNode then firstNode matches ThreephaseSignumPowerT1AndT2's secondNode then firstNode.
            ThreephaseSignumPowerT1AndT2(runtime, app, channelindex, secondNode, firstNode);
        }
        
        /// <summary>
        /// Writes the power-sign parameters "Power_Sign_T1_App" (phase "1", WriteChannelText codes "2" and "3")
        /// and "Power_Sign_T2_App" (phase "2", WriteChannelText codes "4" and "5") with a width of 8. It then
        /// continues with AP, passing firstNode before secondNode.
        /// </summary>
        private static void ThreephaseSignumPowerT1AndT2(XmlQueryRuntime runtime, IList<XPathNavigator> app, double channelindex, XPathNavigator secondNode, XPathNavigator firstNode) {
            // As in ThreephaseAbsolutePowerT3AndTot, this local is replaced by
            // StartRtfConstruction before any write, so the newlines written below go only into
            // fragments.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // These aliases pass the forwarded runtime, app and channelindex unchanged into the T1
            // sign entry.
            XmlQueryRuntime firstRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstApp = app;
            double firstChannelIndex = channelindex;
            // Both sign entries use the group name "SignumPower", in the same slot that carries
            // "AbsolutePower" for the first two entries.
            System.Xml.XPath.XPathNavigator firstKind = runtime.TextRtfConstruction("SignumPower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // "Power_Sign_T1_App" is the parameter name of the third entry written for the
            // channel.
            firstNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstNameSequence, runtime.TextRtfConstruction("Power_Sign_T1_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstName = firstNameSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The flag slot holds "true" for the sign entries as well.
            firstFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstFlag = firstFlagSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptyTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Unlike the absolute-power entries, the sign entries pass no "float" type and no
            // copied child nodes. All three of these slots get an empty string item, so secondNode's
            // children are never read here.
            firstEmptyTypeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstEmptyTypeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptyType = firstEmptyTypeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptySequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // This middle empty item matches the empty item the absolute-power entries pass in the
            // same slot.
            firstEmptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstEmptySequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmpty = firstEmptySequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptyCopiedSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // This empty item takes the place of the copied child nodes, so the sign entries carry
            // no nodes from any input navigator.
            firstEmptyCopiedSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstEmptyCopiedSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstEmptyCopied = firstEmptyCopiedSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The key-value pairing follows the same layout as in the absolute-power entries, so
            // WriteComObj sees one argument shape for all four entries.
            firstPhaseNumKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumKey = firstPhaseNumKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNumSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Phase number "1" for the T1 sign entry.
            firstPhaseNumSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumSequence, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNum = firstPhaseNumSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            firstPhaseNameKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameKey = firstPhaseNameKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // A null seed again, so the closed fragment ends up in a new sequence.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseNameSeed = firstPhaseNameSequence;
            // Output is redirected into a fragment until EndRtfConstruction, in the same way as in
            // ThreephaseAbsolutePowerT3AndTot. The writer output must be given back by EndRtfConstruction before WriteComObj is called.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            XmlQueryRuntime firstHeadRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstHeadApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstHeadIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // With channelindex 2, this call receives the item 2 and the code "2".
            firstHeadIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstHeadIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstHeadIndexArg = firstHeadIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstHeadValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "2" supplies the first half of the T1 sign fragment.
            firstHeadValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstHeadValue, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(firstHeadRuntime, firstHeadApp, firstHeadIndexArg, firstHeadValue);
            // This newline separates the two WriteChannelText results inside the phase-name fragment.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime firstTailRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstTailApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstTailIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            firstTailIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstTailIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstTailIndexArg = firstTailIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstTailValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "3" supplies the second half of the T1 sign fragment.
            firstTailValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstTailValue, runtime.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(firstTailRuntime, firstTailApp, firstTailIndexArg, firstTailValue);
            // The fragment built from WriteChannelText codes "2" and "3" becomes WriteComObj's thirteenth argument for the
            // T1 sign entry.
            firstPhaseNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameSeed, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstPhaseName = firstPhaseNameSequence;
            // The text argument is empty for all four entries in the chain.
            string firstText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence firstSize = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width 8 for both sign entries, compared with 32 for the absolute-power entries in
            // ThreephaseAbsolutePowerT3AndTot.
            firstSize = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(firstSize, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8d, 1, runtime))));
            // T1 is written before T2 is built, so T1 always comes first of the two sign entries
            // in the result.
            WriteComObj(firstRuntime, firstApp, firstChannelIndex, firstKind, firstName, firstFlag, firstEmptyType, firstEmpty, firstEmptyCopied, firstPhaseNumKey, firstPhaseNum, firstPhaseNameKey, firstPhaseName, firstText, firstSize);
            // The T2 entry repeats the T1 steps with a different name, phase number and pair of
            // WriteChannelText codes; its argument sequences are all new.
            XmlQueryRuntime secondRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondApp = app;
            double secondChannelIndex = channelindex;
            System.Xml.XPath.XPathNavigator secondKind = runtime.TextRtfConstruction("SignumPower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // "Power_Sign_T2_App" is the fourth and last entry this chain writes before AP.
            secondNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondNameSequence, runtime.TextRtfConstruction("Power_Sign_T2_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondName = secondNameSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondFlag = secondFlagSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptyTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // These three empty items fill the type, middle and copied-node slots, just as for T1.
            secondEmptyTypeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondEmptyTypeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptyType = secondEmptyTypeSequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptySequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            secondEmptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondEmptySequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmpty = secondEmptySequence;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptyCopiedSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            secondEmptyCopiedSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondEmptyCopiedSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondEmptyCopied = secondEmptyCopiedSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondPhaseNumKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumKey = secondPhaseNumKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNumSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Phase number "2" for the T2 sign entry.
            secondPhaseNumSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumSequence, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNum = secondPhaseNumSequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameKeySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            secondPhaseNameKeySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameKey = secondPhaseNameKeySequence;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseNameSeed = secondPhaseNameSequence;
            // This is the fragment for the T2 sign entry, built from WriteChannelText codes "4" and "5" with the
            // same channel index.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            XmlQueryRuntime secondHeadRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondHeadApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondHeadIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            secondHeadIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondHeadIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondHeadIndexArg = secondHeadIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondHeadValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "4" supplies the first half of the T2 sign fragment.
            secondHeadValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondHeadValue, runtime.TextRtfConstruction("4", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(secondHeadRuntime, secondHeadApp, secondHeadIndexArg, secondHeadValue);
            // This newline separates the "4" and "5" halves of the fragment.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondTailRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondTailApp = app;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondTailIndex = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            secondTailIndex = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondTailIndex, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondTailIndexArg = secondTailIndex;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondTailValue = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Code "5" supplies the second half of the T2 sign fragment.
            secondTailValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondTailValue, runtime.TextRtfConstruction("5", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(secondTailRuntime, secondTailApp, secondTailIndexArg, secondTailValue);
            // Closing the fragment here restores the outer writer before the last WriteComObj
            // call, so the T2 entry lands in the main output.
            secondPhaseNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameSeed, runtime.EndRtfConstruction(out output));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondPhaseName = secondPhaseNameSequence;
            string secondText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence secondSize = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Width 8 again; both sign entries share it.
            secondSize = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(secondSize, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8d, 1, runtime))));
            // After this call the channel holds four entries, in the order phase 3, phase 0, phase
            // 1, phase 2; AP runs only once all four have been written.
            WriteComObj(secondRuntime, secondApp, secondChannelIndex, secondKind, secondName, secondFlag, secondEmptyType, secondEmpty, secondEmptyCopied, secondPhaseNumKey, secondPhaseNum, secondPhaseNameKey, secondPhaseName, secondText, secondSize);
            // AP is called with firstNode and secondNode in the reverse order from ThreephaseSignumPowerT1AndT2's own parameters, so its
            // first navigator is firstNode.
            AP(runtime, firstNode, secondNode, channelindex, app);
        }
    }
}
