/*
 * Builds three consecutive communication-object descriptions for one element, named Humidity,
 * SetPointIncDec and HVACMode, at offsets 5, 6 and 7 past a base taken from the first index node.
 * Each block follows the same pattern. It computes an object number, wraps its constant strings as
 * text nodes or atomic items in one-item sequences, then passes fourteen positional arguments to
 * WriteComObj. The blocks share only the runtime, the context node list and the index node list,
 * and no value computed in one block is read by another. Most value slots carry empty strings, so
 * the objects differ mainly in name, flag, unit, size and type.
 */
#pragma warning disable 1591
namespace Zenbeto.KNXApp.Configuration.Transform
{
	public static partial class PRIVALIN
	{
		
		/// <summary>
		/// indexNodes must hold, as its first item, a numeric element index counted from 1. An
		/// index of 1 places the three objects at 166, 167 and 168. With an empty list or a
		/// non-numeric value, XPath number conversion yields NaN, and every object number becomes
		/// NaN.
		/// </summary>
		private static void MasterSetpointComObjs5To7(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> contextNodes, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> firstNodes, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> secondNodes, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> indexNodes, System.Xml.XPath.XPathNavigator firstNode, System.Xml.XPath.XPathNavigator secondNode, System.Xml.XPath.XPathNavigator thirdNode, System.Xml.XPath.XPathNavigator fourthNode)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			// Each block copies the runtime and the context list into its own locals before
			// calling WriteComObj, so the blocks stay independent of one another.
			System.Xml.Xsl.Runtime.XmlQueryRuntime humidityRuntime = runtime;
			System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> humidityContext = contextNodes;
			// Starting at -1 and incrementing gives 0, so the lookup below reads the first index
			// node.
			int humidityIndex = -1;
			humidityIndex++;
			double humidityObjectNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((((humidityIndex >= indexNodes.Count) ? "" : indexNodes[humidityIndex].Value))) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 5;
			// The name is passed as a text node built by TextRtfConstruction, not as a .NET
			// string.
			System.Xml.XPath.XPathNavigator humidityName = runtime.TextRtfConstruction("Humidity", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence humidityFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
			// Starting from a default (null) sequence, CreateOrReuse builds a fresh one-item
			// sequence. The flag "true" is a text node in this fifth argument, whereas
			// SetPointIncDec passes an empty atomic item in the same position.
			humidityFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(humidityFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence humidityFlag = humidityFlagSequence;
			// Value1 follows the flag and takes the sixth argument.
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue1Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			// An empty string atomized with type code 2 fills each unused value slot. The number
			// and order of these slots must still match the parameter positions WriteComObj expects.
			humidityValue1Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humidityValue1Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue1 = humidityValue1Sequence;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence humidityUnitSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
			// The unit "%" goes in the seventh argument, between the first and second empty value
			// slots. No other block passes a unit; the others put an empty value item in this
			// position.
			humidityUnitSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(humidityUnitSequence, runtime.TextRtfConstruction("%", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence humidityUnit = humidityUnitSequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue2Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			// Slots Value2 to Value5 repeat the same empty atomic item, but each gets its own
			// sequence object rather than sharing one.
			humidityValue2Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humidityValue2Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue2 = humidityValue2Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue3Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			humidityValue3Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humidityValue3Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue3 = humidityValue3Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue4Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			humidityValue4Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humidityValue4Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue4 = humidityValue4Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue5Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			humidityValue5Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humidityValue5Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humidityValue5 = humidityValue5Sequence;
			// The text argument is a plain empty .NET string in all three blocks, unlike the
			// sequence-wrapped arguments around it.
			string humidityText = "";
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humiditySizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			// Size 16 is stored as a double atomic item with type code 1; the other two blocks
			// pass 1 in this slot.
			humiditySizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(humiditySizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence humiditySize = humiditySizeSequence;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence humidityTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
			// The type "float" is passed as a text-node sequence. The other two blocks pass an
			// empty atomic item in the type slot, so WriteComObj receives a node here and an
			// atomic value in the other calls.
			humidityTypeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(humidityTypeSequence, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
			// Arguments are positional only, so swapping humidityUnit with a neighbouring value
			// slot would change which parameter receives "%" without any compile error.
			WriteComObj(humidityRuntime, humidityContext, humidityObjectNumber, humidityName, humidityFlag, humidityValue1, humidityUnit, humidityValue2, humidityValue3, humidityValue4, humidityValue5, humidityText, humiditySize, humidityTypeSequence);
			// This block repeats the same index lookup with its own counter, so it again reads
			// indexNodes[0] rather than moving to the next node.
			System.Xml.Xsl.Runtime.XmlQueryRuntime setPointRuntime = runtime;
			System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> setPointContext = contextNodes;
			int setPointIndex = -1;
			setPointIndex++;
			// Same formula with offset 6: an index of 3 and a count of 10 give 187, one above the
			// Humidity object.
			double setPointObjectNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((((setPointIndex >= indexNodes.Count) ? "" : indexNodes[setPointIndex].Value))) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 6;
			System.Xml.XPath.XPathNavigator setPointName = runtime.TextRtfConstruction("SetPointIncDec", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue1Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			// This block has no flag node. Value slots 1 to 7 fill arguments five through eleven,
			// all with empty atomic items, where the other blocks place a flag and, for Humidity,
			// a unit.
			setPointValue1Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue1Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue1 = setPointValue1Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue2Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue2Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue2Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue2 = setPointValue2Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue3Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue3Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue3Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue3 = setPointValue3Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue4Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue4Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue4Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue4 = setPointValue4Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue5Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue5Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue5Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue5 = setPointValue5Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue6Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue6Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue6Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue6 = setPointValue6Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue7Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointValue7Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointValue7Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointValue7 = setPointValue7Sequence;
			string setPointText = "";
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			// Size 1 is used here and for HVACMode, against 16 for Humidity.
			setPointSizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointSizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointSize = setPointSizeSequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence setPointTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			setPointTypeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(setPointTypeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			WriteComObj(setPointRuntime, setPointContext, setPointObjectNumber, setPointName, setPointValue1, setPointValue2, setPointValue3, setPointValue4, setPointValue5, setPointValue6, setPointValue7, setPointText, setPointSize, setPointTypeSequence);
			// The HVACMode block follows the Humidity layout with a "true" flag in the fifth
			// argument. In the seventh argument, where Humidity places its unit, it passes an
			// empty value item instead.
			System.Xml.Xsl.Runtime.XmlQueryRuntime hvacModeRuntime = runtime;
			System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> hvacModeContext = contextNodes;
			int hvacModeIndex = -1;
			hvacModeIndex++;
			// Offset 7: an index of 1 gives (1 − 1) × count + 161 + 7 = 168 whatever
			// NUM_ELEMENT_COMOBJS returns, because the multiplier term vanishes for the first
			// element.
			double hvacModeObjectNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((((hvacModeIndex >= indexNodes.Count) ? "" : indexNodes[hvacModeIndex].Value))) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))) + 161 + 7;
			System.Xml.XPath.XPathNavigator hvacModeName = runtime.TextRtfConstruction("HVACMode", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl");
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence hvacModeFlagSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
			hvacModeFlagSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hvacModeFlagSequence, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Thermo_SetPoint.xsl"));
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence hvacModeFlag = hvacModeFlagSequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue1Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue1Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue1Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue1 = hvacModeValue1Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue2Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue2Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue2Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue2 = hvacModeValue2Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue3Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue3Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue3Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue3 = hvacModeValue3Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue4Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue4Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue4Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue4 = hvacModeValue4Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue5Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue5Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue5Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue5 = hvacModeValue5Sequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue6Sequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeValue6Sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeValue6Sequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeValue6 = hvacModeValue6Sequence;
			string hvacModeText = "";
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeSizeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeSizeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeSizeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))));
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeSize = hvacModeSizeSequence;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence hvacModeTypeSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
			hvacModeTypeSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hvacModeTypeSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime))));
			// HVACMode is written last. Nothing here checks the object number, so with a NaN index
			// all three calls still run, each passing NaN.
			WriteComObj(hvacModeRuntime, hvacModeContext, hvacModeObjectNumber, hvacModeName, hvacModeFlag, hvacModeValue1, hvacModeValue2, hvacModeValue3, hvacModeValue4, hvacModeValue5, hvacModeValue6, hvacModeText, hvacModeSize, hvacModeTypeSequence);
		}
	}
}
#pragma warning restore 1591
