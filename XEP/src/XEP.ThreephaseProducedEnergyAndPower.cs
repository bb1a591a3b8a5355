namespace Zenbeto.KNXApp.Configuration.Transform {
	using System.Collections.Generic;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using System.Xml.Xsl.Runtime;
	
	public static partial class XEP {
		
		/// <summary>
		/// Writes two ProducedEnergy entries for one channel, the T3 entry with phase-num 3 and
		/// then the TOT entry with phase-num 0, and then hands on to ThreephaseAbsolutePowerT1AndT2. The output order follows
		/// the call order, so moving either WriteComObj call reorders the entries in the output.
		/// </summary>
		private static void ThreephaseProducedEnergyT3AndTot(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator firstNode, XPathNavigator secondNode, double channelindex, IList<XPathNavigator> app) {
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime firstRuntime = runtime;
			IList<XPathNavigator> firstApp = app;
			double firstChannelIndex = channelindex;
			// The kind is a text fragment, not a string. All the other per-entry values are
			// wrapped in node sequences before they are passed to WriteComObj.
			XPathNavigator firstKind = runtime.TextRtfConstruction("ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
			XmlQueryNodeSequence firstNameSequence = default (XmlQueryNodeSequence);
			firstNameSequence = XmlQueryNodeSequence.CreateOrReuse(firstNameSequence, runtime.TextRtfConstruction("Energy_Generated_T3_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstName = firstNameSequence;
			XmlQueryNodeSequence firstFlagSequence = default (XmlQueryNodeSequence);
			firstFlagSequence = XmlQueryNodeSequence.CreateOrReuse(firstFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstFlag = firstFlagSequence;
			XmlQueryNodeSequence firstTypeSequence = default (XmlQueryNodeSequence);
			firstTypeSequence = XmlQueryNodeSequence.CreateOrReuse(firstTypeSequence, runtime.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstType = firstTypeSequence;
			XmlQueryItemSequence firstEmptySequence = default (XmlQueryItemSequence);
			// An empty string goes in as a one-item atomic sequence, which is not the same as an
			// empty sequence.
			firstEmptySequence = XmlQueryItemSequence.CreateOrReuse(firstEmptySequence, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence firstEmpty = firstEmptySequence;
			XmlQueryNodeSequence firstElements = default (XmlQueryNodeSequence);
			firstElements = XmlQueryNodeSequence.CreateOrReuse(firstElements);
			XmlQueryNodeSequence firstElementsTarget = firstElements;
			ElementContentIterator firstIterator = default (ElementContentIterator);
			// This collects the child elements of current that match the atomized names 20 and 1.
			// If there are none, the sequence stays empty and WriteComObj still runs with an empty list.
			firstIterator.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
			while (firstIterator.MoveNext()) {
				// AddClone stores a copy of the navigator. The stored node therefore stays put
				// when the iterator moves on to the next match.
				firstElementsTarget.AddClone(firstIterator.Current);
				firstElementsTarget = firstElements;
			}
			XmlQueryNodeSequence firstCopied = firstElements;
			XmlQueryNodeSequence firstPhaseNumKeySequence = default (XmlQueryNodeSequence);
			firstPhaseNumKeySequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNumKey = firstPhaseNumKeySequence;
			XmlQueryNodeSequence firstPhaseNumSequence = default (XmlQueryNodeSequence);
			// The T3 entry carries phase-num 3.
			firstPhaseNumSequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumSequence, runtime.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNum = firstPhaseNumSequence;
			XmlQueryNodeSequence firstPhaseNameKeySequence = default (XmlQueryNodeSequence);
			firstPhaseNameKeySequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNameKey = firstPhaseNameKeySequence;
			XmlQueryNodeSequence firstPhaseNameSequence = default (XmlQueryNodeSequence);
			XmlQueryNodeSequence firstPhaseNameSeed = firstPhaseNameSequence;
			// From this call until EndRtfConstruction, the local output points at a result-tree
			// fragment and not at the real output. Everything that WriteChannelText writes, and the newline below
			// it, becomes the phase-name value instead of going into the document. A return or
			// throw before EndRtfConstruction would leave the fragment open.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
			XmlQueryRuntime firstHeadRuntime = runtime;
			IList<XPathNavigator> firstHeadApp = app;
			XmlQueryItemSequence firstHeadIndex = default (XmlQueryItemSequence);
			// channelindex goes to WriteChannelText as an atomic item. WriteComObj gets the same value as a plain double,
			// so the two calls take the index in different forms.
			firstHeadIndex = XmlQueryItemSequence.CreateOrReuse(firstHeadIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence firstHeadIndexArg = firstHeadIndex;
			XmlQueryNodeSequence firstHeadValue = default (XmlQueryNodeSequence);
			firstHeadValue = XmlQueryNodeSequence.CreateOrReuse(firstHeadValue, runtime.TextRtfConstruction("6", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(firstHeadRuntime, firstHeadApp, firstHeadIndexArg, firstHeadValue);
			// This newline separates the two WriteChannelText results inside the phase-name fragment. It goes
			// into the fragment and not into the document, because output was redirected just
			// above.
			output.WriteStringUnchecked("\n");
			XmlQueryRuntime firstTailRuntime = runtime;
			IList<XPathNavigator> firstTailApp = app;
			XmlQueryItemSequence firstTailIndex = default (XmlQueryItemSequence);
			firstTailIndex = XmlQueryItemSequence.CreateOrReuse(firstTailIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence firstTailIndexArg = firstTailIndex;
			XmlQueryNodeSequence firstTailValue = default (XmlQueryNodeSequence);
			firstTailValue = XmlQueryNodeSequence.CreateOrReuse(firstTailValue, runtime.TextRtfConstruction("7", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(firstTailRuntime, firstTailApp, firstTailIndexArg, firstTailValue);
			// EndRtfConstruction closes the fragment and resets output to the outer writer. It has
			// to run before WriteComObj, which writes through the runtime's normal output.
			firstPhaseNameSequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameSeed, runtime.EndRtfConstruction(out output));
			XmlQueryNodeSequence firstPhaseName = firstPhaseNameSequence;
			// The text argument to WriteComObj is always empty in these calls.
			string firstText = "";
			XmlQueryItemSequence firstSize = default (XmlQueryItemSequence);
			// The size is passed as the double 32. Every entry written by ThreephaseProducedEnergyT3AndTot and ThreephaseAbsolutePowerT1AndT2 uses this same
			// size.
			firstSize = XmlQueryItemSequence.CreateOrReuse(firstSize, XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
			WriteComObj(firstRuntime, firstApp, firstChannelIndex, firstKind, firstName, firstFlag, firstType, firstEmpty, firstCopied, firstPhaseNumKey, firstPhaseNum, firstPhaseNameKey, firstPhaseName, firstText, firstSize);
			XmlQueryRuntime secondRuntime = runtime;
			IList<XPathNavigator> secondApp = app;
			double secondChannelIndex = channelindex;
			XPathNavigator secondKind = runtime.TextRtfConstruction("ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
			XmlQueryNodeSequence secondNameSequence = default (XmlQueryNodeSequence);
			secondNameSequence = XmlQueryNodeSequence.CreateOrReuse(secondNameSequence, runtime.TextRtfConstruction("Energy_Generated_TOT_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondName = secondNameSequence;
			XmlQueryNodeSequence secondFlagSequence = default (XmlQueryNodeSequence);
			secondFlagSequence = XmlQueryNodeSequence.CreateOrReuse(secondFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondFlag = secondFlagSequence;
			XmlQueryNodeSequence secondTypeSequence = default (XmlQueryNodeSequence);
			secondTypeSequence = XmlQueryNodeSequence.CreateOrReuse(secondTypeSequence, runtime.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondType = secondTypeSequence;
			XmlQueryItemSequence secondEmptySequence = default (XmlQueryItemSequence);
			secondEmptySequence = XmlQueryItemSequence.CreateOrReuse(secondEmptySequence, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence secondEmpty = secondEmptySequence;
			XmlQueryNodeSequence secondElements = default (XmlQueryNodeSequence);
			secondElements = XmlQueryNodeSequence.CreateOrReuse(secondElements);
			XmlQueryNodeSequence secondElementsTarget = secondElements;
			ElementContentIterator secondIterator = default (ElementContentIterator);
			// The child elements are collected again for the second entry, so each WriteComObj call gets its
			// own sequence.
			secondIterator.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
			while (secondIterator.MoveNext()) {
				secondElementsTarget.AddClone(secondIterator.Current);
				secondElementsTarget = secondElements;
			}
			XmlQueryNodeSequence secondCopied = secondElements;
			XmlQueryNodeSequence secondPhaseNumKeySequence = default (XmlQueryNodeSequence);
			secondPhaseNumKeySequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNumKey = secondPhaseNumKeySequence;
			XmlQueryNodeSequence secondPhaseNumSequence = default (XmlQueryNodeSequence);
			// The total entry carries phase-num 0, which sets it apart from the per-phase entries.
			secondPhaseNumSequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumSequence, runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNum = secondPhaseNumSequence;
			XmlQueryNodeSequence secondPhaseNameKeySequence = default (XmlQueryNodeSequence);
			secondPhaseNameKeySequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNameKey = secondPhaseNameKeySequence;
			XmlQueryNodeSequence secondPhaseNameSequence = default (XmlQueryNodeSequence);
			XmlQueryNodeSequence secondPhaseNameSeed = secondPhaseNameSequence;
			// This opens a second phase-name fragment, separate from the first. The fragment for
			// the TOT entry is built from WriteChannelText called with 8 and then with 9.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
			XmlQueryRuntime secondHeadRuntime = runtime;
			IList<XPathNavigator> secondHeadApp = app;
			XmlQueryItemSequence secondHeadIndex = default (XmlQueryItemSequence);
			secondHeadIndex = XmlQueryItemSequence.CreateOrReuse(secondHeadIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence secondHeadIndexArg = secondHeadIndex;
			XmlQueryNodeSequence secondHeadValue = default (XmlQueryNodeSequence);
			secondHeadValue = XmlQueryNodeSequence.CreateOrReuse(secondHeadValue, runtime.TextRtfConstruction("8", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(secondHeadRuntime, secondHeadApp, secondHeadIndexArg, secondHeadValue);
			output.WriteStringUnchecked("\n");
			XmlQueryRuntime secondTailRuntime = runtime;
			IList<XPathNavigator> secondTailApp = app;
			XmlQueryItemSequence secondTailIndex = default (XmlQueryItemSequence);
			secondTailIndex = XmlQueryItemSequence.CreateOrReuse(secondTailIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence secondTailIndexArg = secondTailIndex;
			XmlQueryNodeSequence secondTailValue = default (XmlQueryNodeSequence);
			secondTailValue = XmlQueryNodeSequence.CreateOrReuse(secondTailValue, runtime.TextRtfConstruction("9", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(secondTailRuntime, secondTailApp, secondTailIndexArg, secondTailValue);
			// The fragment must close here, before the second WriteComObj call, for the same reason as the
			// first one.
			secondPhaseNameSequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameSeed, runtime.EndRtfConstruction(out output));
			XmlQueryNodeSequence secondPhaseName = secondPhaseNameSequence;
			string secondText = "";
			XmlQueryItemSequence secondSize = default (XmlQueryItemSequence);
			secondSize = XmlQueryItemSequence.CreateOrReuse(secondSize, XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
			WriteComObj(secondRuntime, secondApp, secondChannelIndex, secondKind, secondName, secondFlag, secondType, secondEmpty, secondCopied, secondPhaseNumKey, secondPhaseNum, secondPhaseNameKey, secondPhaseName, secondText, secondSize);
			// The two nodes reach ThreephaseAbsolutePowerT1AndT2 in the order secondNode, firstNode, which is the reverse of
			// this method's own parameter order. ThreephaseAbsolutePowerT1AndT2 swaps them back when it calls ThreephaseAbsolutePowerT3AndTot, so a change
			// to either signature has to keep both swaps in step.
			ThreephaseAbsolutePowerT1AndT2(runtime, current, app, channelindex, secondNode, firstNode);
		}
		
		/// <summary>
		/// Writes two AbsolutePower entries for one channel, the T1 entry with phase-num 1 and then
		/// the T2 entry with phase-num 2, and then hands on to ThreephaseAbsolutePowerT3AndTot. Like ThreephaseProducedEnergyT3AndTot, it builds every
		/// argument afresh for each entry, so the two WriteComObj calls share no sequence objects.
		/// </summary>
		private static void ThreephaseAbsolutePowerT1AndT2(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathNavigator> app, double channelindex, XPathNavigator secondNode, XPathNavigator firstNode) {
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime firstRuntime = runtime;
			IList<XPathNavigator> firstApp = app;
			double firstChannelIndex = channelindex;
			XPathNavigator firstKind = runtime.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
			XmlQueryNodeSequence firstNameSequence = default (XmlQueryNodeSequence);
			firstNameSequence = XmlQueryNodeSequence.CreateOrReuse(firstNameSequence, runtime.TextRtfConstruction("Power_Value_T1_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstName = firstNameSequence;
			XmlQueryNodeSequence firstFlagSequence = default (XmlQueryNodeSequence);
			firstFlagSequence = XmlQueryNodeSequence.CreateOrReuse(firstFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstFlag = firstFlagSequence;
			XmlQueryNodeSequence firstTypeSequence = default (XmlQueryNodeSequence);
			// Power values use the float type, while the energy entries in ThreephaseProducedEnergyT3AndTot use signed.
			firstTypeSequence = XmlQueryNodeSequence.CreateOrReuse(firstTypeSequence, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstType = firstTypeSequence;
			XmlQueryItemSequence firstEmptySequence = default (XmlQueryItemSequence);
			firstEmptySequence = XmlQueryItemSequence.CreateOrReuse(firstEmptySequence, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence firstEmpty = firstEmptySequence;
			XmlQueryNodeSequence firstElements = default (XmlQueryNodeSequence);
			firstElements = XmlQueryNodeSequence.CreateOrReuse(firstElements);
			XmlQueryNodeSequence firstElementsTarget = firstElements;
			ElementContentIterator firstIterator = default (ElementContentIterator);
			// The power entries select children by atomized name 21, where the energy entries in
			// ThreephaseProducedEnergyT3AndTot use 20. The lookup inside namespace 1 is the same for both.
			firstIterator.Create(current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
			while (firstIterator.MoveNext()) {
				firstElementsTarget.AddClone(firstIterator.Current);
				firstElementsTarget = firstElements;
			}
			XmlQueryNodeSequence firstCopied = firstElements;
			XmlQueryNodeSequence firstPhaseNumKeySequence = default (XmlQueryNodeSequence);
			firstPhaseNumKeySequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNumKey = firstPhaseNumKeySequence;
			XmlQueryNodeSequence firstPhaseNumSequence = default (XmlQueryNodeSequence);
			firstPhaseNumSequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNumSequence, runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNum = firstPhaseNumSequence;
			XmlQueryNodeSequence firstPhaseNameKeySequence = default (XmlQueryNodeSequence);
			firstPhaseNameKeySequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence firstPhaseNameKey = firstPhaseNameKeySequence;
			XmlQueryNodeSequence firstPhaseNameSequence = default (XmlQueryNodeSequence);
			XmlQueryNodeSequence firstPhaseNameSeed = firstPhaseNameSequence;
			// While this fragment is open, the WriteChannelText calls for the T1 entry, with 2 and then 3, write
			// into the phase name and not into the document.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
			XmlQueryRuntime firstHeadRuntime = runtime;
			IList<XPathNavigator> firstHeadApp = app;
			XmlQueryItemSequence firstHeadIndex = default (XmlQueryItemSequence);
			firstHeadIndex = XmlQueryItemSequence.CreateOrReuse(firstHeadIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence firstHeadIndexArg = firstHeadIndex;
			XmlQueryNodeSequence firstHeadValue = default (XmlQueryNodeSequence);
			firstHeadValue = XmlQueryNodeSequence.CreateOrReuse(firstHeadValue, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(firstHeadRuntime, firstHeadApp, firstHeadIndexArg, firstHeadValue);
			output.WriteStringUnchecked("\n");
			XmlQueryRuntime firstTailRuntime = runtime;
			IList<XPathNavigator> firstTailApp = app;
			XmlQueryItemSequence firstTailIndex = default (XmlQueryItemSequence);
			firstTailIndex = XmlQueryItemSequence.CreateOrReuse(firstTailIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence firstTailIndexArg = firstTailIndex;
			XmlQueryNodeSequence firstTailValue = default (XmlQueryNodeSequence);
			firstTailValue = XmlQueryNodeSequence.CreateOrReuse(firstTailValue, runtime.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(firstTailRuntime, firstTailApp, firstTailIndexArg, firstTailValue);
			firstPhaseNameSequence = XmlQueryNodeSequence.CreateOrReuse(firstPhaseNameSeed, runtime.EndRtfConstruction(out output));
			XmlQueryNodeSequence firstPhaseName = firstPhaseNameSequence;
			string firstText = "";
			XmlQueryItemSequence firstSize = default (XmlQueryItemSequence);
			firstSize = XmlQueryItemSequence.CreateOrReuse(firstSize, XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
			WriteComObj(firstRuntime, firstApp, firstChannelIndex, firstKind, firstName, firstFlag, firstType, firstEmpty, firstCopied, firstPhaseNumKey, firstPhaseNum, firstPhaseNameKey, firstPhaseName, firstText, firstSize);
			XmlQueryRuntime secondRuntime = runtime;
			IList<XPathNavigator> secondApp = app;
			double secondChannelIndex = channelindex;
			XPathNavigator secondKind = runtime.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
			XmlQueryNodeSequence secondNameSequence = default (XmlQueryNodeSequence);
			secondNameSequence = XmlQueryNodeSequence.CreateOrReuse(secondNameSequence, runtime.TextRtfConstruction("Power_Value_T2_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondName = secondNameSequence;
			XmlQueryNodeSequence secondFlagSequence = default (XmlQueryNodeSequence);
			secondFlagSequence = XmlQueryNodeSequence.CreateOrReuse(secondFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondFlag = secondFlagSequence;
			XmlQueryNodeSequence secondTypeSequence = default (XmlQueryNodeSequence);
			secondTypeSequence = XmlQueryNodeSequence.CreateOrReuse(secondTypeSequence, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondType = secondTypeSequence;
			XmlQueryItemSequence secondEmptySequence = default (XmlQueryItemSequence);
			secondEmptySequence = XmlQueryItemSequence.CreateOrReuse(secondEmptySequence, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
			XmlQueryItemSequence secondEmpty = secondEmptySequence;
			XmlQueryNodeSequence secondElements = default (XmlQueryNodeSequence);
			secondElements = XmlQueryNodeSequence.CreateOrReuse(secondElements);
			XmlQueryNodeSequence secondElementsTarget = secondElements;
			ElementContentIterator secondIterator = default (ElementContentIterator);
			// The lookup is repeated for the T2 entry, so it does not share the sequence that was
			// built for T1.
			secondIterator.Create(current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
			while (secondIterator.MoveNext()) {
				secondElementsTarget.AddClone(secondIterator.Current);
				secondElementsTarget = secondElements;
			}
			XmlQueryNodeSequence secondCopied = secondElements;
			XmlQueryNodeSequence secondPhaseNumKeySequence = default (XmlQueryNodeSequence);
			secondPhaseNumKeySequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumKeySequence, runtime.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNumKey = secondPhaseNumKeySequence;
			XmlQueryNodeSequence secondPhaseNumSequence = default (XmlQueryNodeSequence);
			secondPhaseNumSequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNumSequence, runtime.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNum = secondPhaseNumSequence;
			XmlQueryNodeSequence secondPhaseNameKeySequence = default (XmlQueryNodeSequence);
			secondPhaseNameKeySequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameKeySequence, runtime.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			XmlQueryNodeSequence secondPhaseNameKey = secondPhaseNameKeySequence;
			XmlQueryNodeSequence secondPhaseNameSequence = default (XmlQueryNodeSequence);
			XmlQueryNodeSequence secondPhaseNameSeed = secondPhaseNameSequence;
			// The phase name for the T2 entry is built from WriteChannelText called with 4 and then 5, between
			// this call and EndRtfConstruction.
			runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
			XmlQueryRuntime secondHeadRuntime = runtime;
			IList<XPathNavigator> secondHeadApp = app;
			XmlQueryItemSequence secondHeadIndex = default (XmlQueryItemSequence);
			secondHeadIndex = XmlQueryItemSequence.CreateOrReuse(secondHeadIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence secondHeadIndexArg = secondHeadIndex;
			XmlQueryNodeSequence secondHeadValue = default (XmlQueryNodeSequence);
			secondHeadValue = XmlQueryNodeSequence.CreateOrReuse(secondHeadValue, runtime.TextRtfConstruction("4", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(secondHeadRuntime, secondHeadApp, secondHeadIndexArg, secondHeadValue);
			output.WriteStringUnchecked("\n");
			XmlQueryRuntime secondTailRuntime = runtime;
			IList<XPathNavigator> secondTailApp = app;
			XmlQueryItemSequence secondTailIndex = default (XmlQueryItemSequence);
			secondTailIndex = XmlQueryItemSequence.CreateOrReuse(secondTailIndex, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime));
			XmlQueryItemSequence secondTailIndexArg = secondTailIndex;
			XmlQueryNodeSequence secondTailValue = default (XmlQueryNodeSequence);
			secondTailValue = XmlQueryNodeSequence.CreateOrReuse(secondTailValue, runtime.TextRtfConstruction("5", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
			WriteChannelText(secondTailRuntime, secondTailApp, secondTailIndexArg, secondTailValue);
			secondPhaseNameSequence = XmlQueryNodeSequence.CreateOrReuse(secondPhaseNameSeed, runtime.EndRtfConstruction(out output));
			XmlQueryNodeSequence secondPhaseName = secondPhaseNameSequence;
			string secondText = "";
			XmlQueryItemSequence secondSize = default (XmlQueryItemSequence);
			secondSize = XmlQueryItemSequence.CreateOrReuse(secondSize, XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime));
			WriteComObj(secondRuntime, secondApp, secondChannelIndex, secondKind, secondName, secondFlag, secondType, secondEmpty, secondCopied, secondPhaseNumKey, secondPhaseNum, secondPhaseNameKey, secondPhaseName, secondText, secondSize);
			// Here firstNode and secondNode go back into the order ThreephaseProducedEnergyT3AndTot received them, undoing the
			// swap made when ThreephaseProducedEnergyT3AndTot called this method.
			ThreephaseAbsolutePowerT3AndTot(runtime, current, firstNode, secondNode, channelindex, app);
		}
	}
}
