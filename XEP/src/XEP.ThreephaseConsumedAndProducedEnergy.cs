/*
 * Emits four object descriptions for one channel by calling WriteComObj four times, spread over
 * two methods that run as a chain. ThreephaseConsumedEnergyT3AndTot writes consumed tariff 3 and
 * total, then calls ThreephaseProducedEnergyT1AndT2, which writes produced tariff 1 and 2 and then
 * hands on to ThreephaseProducedEnergyT3AndTot. Every object is built the same way: short text
 * fragments for group, name, flags and keys, a copy of the matching child elements of the context
 * node, and a phase name assembled in a temporary output fragment from two WriteChannelText calls.
 * The only shared state is the runtime and its current output, which each phase-name step swaps
 * out and back, so these steps must stay strictly nested.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.Schema;

    public static partial class XEP {

        /// <summary>
        /// Base URI passed to every TextRtfConstruction and StartRtfConstruction call in these
        /// methods, so changing it here changes it for all four objects at once. Other parts of the
        /// partial class can use it as well.
        /// </summary>
        private const string EnergyLibraryUri = @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl";

        /// <summary>
        /// Writes the consumed-energy tariff 3 and total objects for one channel, then continues in
        /// ThreephaseProducedEnergyT1AndT2. Both objects share the same group, flags, size and phase source. They differ only in
        /// object name, phase number and the two name parts passed to WriteChannelText.
        /// </summary>
        static void ThreephaseConsumedEnergyT3AndTot(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator navigatorA, XPathNavigator navigatorB, double channelindex, IList<XPathNavigator> app) {
            // Holds whichever writer is current. It is only written to between
            // StartRtfConstruction and EndRtfConstruction, where it points at the fragment being
            // built.
            XmlQueryOutput output = runtime.Output;

            // The group stays a bare navigator while the other text values are wrapped in
            // sequences, matching the parameter types WriteComObj takes in those positions.
            XPathNavigator t3Group = runtime.TextRtfConstruction("ConsumedEnergy", EnergyLibraryUri);
            XmlQueryNodeSequence t3Object = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Energy_Consumed_T3_App", EnergyLibraryUri));
            XmlQueryNodeSequence t3Enabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", EnergyLibraryUri));
            XmlQueryNodeSequence t3Sign = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("signed", EnergyLibraryUri));
            // The empty string is converted to an atomic value and wrapped as a one-item sequence.
            // The same conversion is repeated for each object instead of sharing one instance.
            XmlQueryItemSequence t3EmptyValue = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime));
            XmlQueryNodeSequence t3Phases = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator t3PhaseIterator = default(ElementContentIterator);
            // Collects copies of the matching child elements of context. If there are none,
            // t3Phases stays empty and WriteComObj still runs with an empty sequence. The context node is
            // read again for each object rather than shared, so every WriteComObj call gets its own
            // sequence.
            t3PhaseIterator.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
            while (t3PhaseIterator.MoveNext()) {
                t3Phases.AddClone(t3PhaseIterator.Current);
            }
            // Phase number and phase name are passed as separate key and value sequences. The
            // phase number text is "3" for tariff 3, while the total object further down uses "0".
            XmlQueryNodeSequence t3PhaseNumKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-num", EnergyLibraryUri));
            XmlQueryNodeSequence t3PhaseNum = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("3", EnergyLibraryUri));
            XmlQueryNodeSequence t3PhaseNameKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-name", EnergyLibraryUri));
            // Output is redirected into a new fragment from here until EndRtfConstruction, so both
            // WriteChannelText calls below write into the phase name and not into the channel description.
            // Anything written between these two calls ends up inside the name.
            runtime.StartRtfConstruction(EnergyLibraryUri, out output);
            // The channel index is converted to an atomic value again for every WriteChannelText call, and each
            // call gets its own sequence.
            XmlQueryItemSequence t3FirstChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            // Name part "6", together with "7" below, forms the tariff 3 phase name. Across the
            // four objects the pairs are 6/7, 8/9, 2/3 and 4/5.
            XmlQueryNodeSequence t3FirstPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("6", EnergyLibraryUri));
            WriteChannelText(runtime, app, t3FirstChannel, t3FirstPart);
            // The newline separates the two name parts. For channel 5 the fragment holds WriteChannelText's text
            // for (5, part "6"), a line break, then WriteChannelText's text for (5, part "7").
            output.WriteStringUnchecked("\n");
            XmlQueryItemSequence t3SecondChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence t3SecondPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("7", EnergyLibraryUri));
            WriteChannelText(runtime, app, t3SecondChannel, t3SecondPart);
            // EndRtfConstruction restores the previous output through the out parameter. Every
            // later write in this method depends on that, so each Start must be paired with
            // exactly one End before WriteComObj is called.
            XmlQueryNodeSequence t3PhaseName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            // Free text is the only argument passed as a raw string, and it is empty for each of
            // the four objects.
            string t3Text = "";
            // Size is the number 32 converted as a double, the same for all four objects.
            XmlQueryItemSequence t3Size = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
            // WriteComObj gets the channel twice: here as the raw double, and inside the phase
            // name through the two WriteChannelText calls.
            WriteComObj(runtime, app, channelindex, t3Group, t3Object, t3Enabled, t3Sign, t3EmptyValue, t3Phases, t3PhaseNumKey, t3PhaseNum, t3PhaseNameKey, t3PhaseName, t3Text, t3Size);

            // The total object repeats the tariff 3 steps with fresh fragments and a fresh copy of
            // the phases. Nothing built above is reused, so the two WriteComObj calls never share
            // a sequence.
            XPathNavigator totalGroup = runtime.TextRtfConstruction("ConsumedEnergy", EnergyLibraryUri);
            XmlQueryNodeSequence totalObject = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Energy_Consumed_TOT_App", EnergyLibraryUri));
            XmlQueryNodeSequence totalEnabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", EnergyLibraryUri));
            XmlQueryNodeSequence totalSign = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("signed", EnergyLibraryUri));
            XmlQueryItemSequence totalEmptyValue = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime));
            XmlQueryNodeSequence totalPhases = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator totalPhaseIterator = default(ElementContentIterator);
            // Uses the same element test as for tariff 3, so both objects receive identical phase
            // copies.
            totalPhaseIterator.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
            while (totalPhaseIterator.MoveNext()) {
                totalPhases.AddClone(totalPhaseIterator.Current);
            }
            XmlQueryNodeSequence totalPhaseNumKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-num", EnergyLibraryUri));
            // Phase number "0" sets the total apart from the tariff objects, which use 1, 2 and 3.
            XmlQueryNodeSequence totalPhaseNum = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("0", EnergyLibraryUri));
            XmlQueryNodeSequence totalPhaseNameKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-name", EnergyLibraryUri));
            // This second fragment is opened only after the first was closed by EndRtfConstruction
            // above. The total's name parts are "8" and "9".
            runtime.StartRtfConstruction(EnergyLibraryUri, out output);
            XmlQueryItemSequence totalFirstChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence totalFirstPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("8", EnergyLibraryUri));
            WriteChannelText(runtime, app, totalFirstChannel, totalFirstPart);
            output.WriteStringUnchecked("\n");
            XmlQueryItemSequence totalSecondChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence totalSecondPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("9", EnergyLibraryUri));
            WriteChannelText(runtime, app, totalSecondChannel, totalSecondPart);
            // Closing the fragment restores output before the total's WriteComObj call.
            XmlQueryNodeSequence totalPhaseName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            string totalText = "";
            XmlQueryItemSequence totalSize = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
            WriteComObj(runtime, app, channelindex, totalGroup, totalObject, totalEnabled, totalSign, totalEmptyValue, totalPhases, totalPhaseNumKey, totalPhaseNum, totalPhaseNameKey, totalPhaseName, totalText, totalSize);

            // The order of calls fixes the order of objects in the output: consumed T3, consumed
            // total, then produced T1 and T2 in ThreephaseProducedEnergyT1AndT2, then whatever ThreephaseProducedEnergyT3AndTot writes. Reordering these
            // calls reorders the channel description.
            ThreephaseProducedEnergyT1AndT2(runtime, context, app, channelindex, navigatorB, navigatorA);
        }

        /// <summary>
        /// Writes the produced-energy tariff 1 and 2 objects in the same way as ThreephaseConsumedEnergyT3AndTot, then passes
        /// control on to ThreephaseProducedEnergyT3AndTot. The navigator arguments arrive in the order B, A here and are handed
        /// to ThreephaseProducedEnergyT3AndTot as A, B.
        /// </summary>
        static void ThreephaseProducedEnergyT1AndT2(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathNavigator> app, double channelindex, XPathNavigator navigatorB, XPathNavigator navigatorA) {
            // Output starts from runtime.Output again. This method is entered only after the
            // consumed objects' fragments have been closed.
            XmlQueryOutput output = runtime.Output;

            // Group text switches to "ProducedEnergy" for both objects in this method. Enabled
            // flag, sign, empty value, text and size are the same as for the consumed objects.
            XPathNavigator t1Group = runtime.TextRtfConstruction("ProducedEnergy", EnergyLibraryUri);
            XmlQueryNodeSequence t1Object = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Energy_Generated_T1_App", EnergyLibraryUri));
            XmlQueryNodeSequence t1Enabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", EnergyLibraryUri));
            XmlQueryNodeSequence t1Sign = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("signed", EnergyLibraryUri));
            XmlQueryItemSequence t1EmptyValue = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime));
            XmlQueryNodeSequence t1Phases = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator t1PhaseIterator = default(ElementContentIterator);
            // Each produced object also copies the matching children of context on its own.
            t1PhaseIterator.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
            while (t1PhaseIterator.MoveNext()) {
                t1Phases.AddClone(t1PhaseIterator.Current);
            }
            XmlQueryNodeSequence t1PhaseNumKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-num", EnergyLibraryUri));
            // Tariff 1 uses phase number "1" and name parts "2" and "3".
            XmlQueryNodeSequence t1PhaseNum = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("1", EnergyLibraryUri));
            XmlQueryNodeSequence t1PhaseNameKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-name", EnergyLibraryUri));
            // The fragment is opened and closed the same way as for the consumed objects. Any
            // write added between here and EndRtfConstruction becomes part of the tariff 1 phase
            // name.
            runtime.StartRtfConstruction(EnergyLibraryUri, out output);
            XmlQueryItemSequence t1FirstChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence t1FirstPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("2", EnergyLibraryUri));
            WriteChannelText(runtime, app, t1FirstChannel, t1FirstPart);
            output.WriteStringUnchecked("\n");
            XmlQueryItemSequence t1SecondChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence t1SecondPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("3", EnergyLibraryUri));
            WriteChannelText(runtime, app, t1SecondChannel, t1SecondPart);
            // Restoring output here is what lets tariff 2 open its own fragment cleanly further
            // down.
            XmlQueryNodeSequence t1PhaseName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            string t1Text = "";
            XmlQueryItemSequence t1Size = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
            WriteComObj(runtime, app, channelindex, t1Group, t1Object, t1Enabled, t1Sign, t1EmptyValue, t1Phases, t1PhaseNumKey, t1PhaseNum, t1PhaseNameKey, t1PhaseName, t1Text, t1Size);

            // Tariff 2 repeats tariff 1 with object name Energy_Generated_T2_App, phase number "2"
            // and name parts "4" and "5".
            XPathNavigator t2Group = runtime.TextRtfConstruction("ProducedEnergy", EnergyLibraryUri);
            XmlQueryNodeSequence t2Object = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("Energy_Generated_T2_App", EnergyLibraryUri));
            XmlQueryNodeSequence t2Enabled = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("true", EnergyLibraryUri));
            XmlQueryNodeSequence t2Sign = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("signed", EnergyLibraryUri));
            XmlQueryItemSequence t2EmptyValue = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.StringToAtomicValue(string.Empty, 2, runtime));
            XmlQueryNodeSequence t2Phases = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator t2PhaseIterator = default(ElementContentIterator);
            t2PhaseIterator.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
            while (t2PhaseIterator.MoveNext()) {
                t2Phases.AddClone(t2PhaseIterator.Current);
            }
            XmlQueryNodeSequence t2PhaseNumKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-num", EnergyLibraryUri));
            XmlQueryNodeSequence t2PhaseNum = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("2", EnergyLibraryUri));
            XmlQueryNodeSequence t2PhaseNameKey = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("phase-name", EnergyLibraryUri));
            // Every write between here and EndRtfConstruction goes into the tariff 2 phase name,
            // including the newline between the two parts.
            runtime.StartRtfConstruction(EnergyLibraryUri, out output);
            XmlQueryItemSequence t2FirstChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence t2FirstPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("4", EnergyLibraryUri));
            WriteChannelText(runtime, app, t2FirstChannel, t2FirstPart);
            output.WriteStringUnchecked("\n");
            XmlQueryItemSequence t2SecondChannel = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
            XmlQueryNodeSequence t2SecondPart = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("5", EnergyLibraryUri));
            WriteChannelText(runtime, app, t2SecondChannel, t2SecondPart);
            XmlQueryNodeSequence t2PhaseName = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            string t2Text = "";
            XmlQueryItemSequence t2Size = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
            // Tariff 2 is written before control leaves this method, so it comes before anything
            // ThreephaseProducedEnergyT3AndTot writes.
            WriteComObj(runtime, app, channelindex, t2Group, t2Object, t2Enabled, t2Sign, t2EmptyValue, t2Phases, t2PhaseNumKey, t2PhaseNum, t2PhaseNameKey, t2PhaseName, t2Text, t2Size);

            // The navigators are forwarded by name, with navigatorA first, so navigatorA is the
            // third argument of this call and navigatorB the fourth.
            ThreephaseProducedEnergyT3AndTot(runtime, context, navigatorA, navigatorB, channelindex, app);
        }
    }
}
