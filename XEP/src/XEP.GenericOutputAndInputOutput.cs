namespace Zenbeto.KNXApp.Configuration.Transform {
using System.Collections;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
    public static partial class XEP {
        /// <summary>
        /// Writes the id, type and name attributes of a generic output object and then its single
        /// communication-object entry through WriteComObj. The attributes must be written before WriteComObj is called,
        /// because attributes can only be added while the element's start tag is still open;
        /// writing them after child content would fail.
        /// </summary>
        private static void GenericOutput(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> app, System.Collections.Generic.IList<XPathNavigator> zoneId, System.Collections.Generic.IList<XPathNavigator> roomId, System.Collections.Generic.IList<XPathNavigator> elementId, XPathNavigator name, double size, System.Collections.Generic.IList<XPathItem> type, System.Collections.Generic.IList<XPathItem> unit, System.Collections.Generic.IList<XPathItem> comobjname) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            XmlQueryOutput idOutput = output;
            int idIndex = -1;
            idIndex++;
            // The id is the string value of the first node in elementId. When elementId is empty the attribute is
            // written as an empty string rather than being left out.
            idOutput.WriteStringUnchecked(idIndex >= elementId.Count ? "" : elementId[idIndex].Value);
            output.WriteEndAttribute();
            // The type attribute is fixed for this object kind, and GenericInputOutput writes a different literal.
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericOutput");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            // The name attribute is made of two pieces from WriteChannelText for the same number, the first with
            // part 1 and the second with part 2. They are joined by a newline, so WriteChannelText writes text
            // into the open attribute and the order of the two calls sets the order of the text.
            XmlQueryRuntime firstRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> firstApp = app;
            XmlQueryItemSequence firstNumber = default(XmlQueryItemSequence);
            XmlQueryItemSequence firstNumberReuse = firstNumber;
            int firstIndex = -1;
            firstIndex++;
            // The number passed on is the first item of elementId read as an XPath number, minus 1, plus
            // 2, so it ends up one higher than the id. For example, an id of "5" gives 6. If elementId is
            // empty or its first value is not numeric, the empty string or text converts to NaN
            // and NaN is passed on rather than an error being raised.
            firstNumber = XmlQueryItemSequence.CreateOrReuse(firstNumberReuse, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(firstIndex >= elementId.Count ? "" : elementId[firstIndex].Value) - (double)1L + (double)2L, 1, runtime));
            XmlQueryItemSequence firstNumberArg = firstNumber;
            XmlQueryItemSequence firstPart = default(XmlQueryItemSequence);
            firstPart = XmlQueryItemSequence.CreateOrReuse(firstPart, XmlILStorageConverter.DoubleToAtomicValue(1.0, 1, runtime));
            WriteChannelText((XmlQueryRuntime)firstRuntime, (System.Collections.Generic.IList<XPathNavigator>)firstApp, (XmlQueryItemSequence)firstNumberArg, (XmlQueryItemSequence)firstPart);
            // This newline separates the two name parts inside one attribute value. Removing it
            // would run the parts together.
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> secondApp = app;
            XmlQueryItemSequence secondNumber = default(XmlQueryItemSequence);
            XmlQueryItemSequence secondNumberReuse = secondNumber;
            int secondIndex = -1;
            secondIndex++;
            secondNumber = XmlQueryItemSequence.CreateOrReuse(secondNumberReuse, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(secondIndex >= elementId.Count ? "" : elementId[secondIndex].Value) - (double)1L + (double)2L, 1, runtime));
            XmlQueryItemSequence secondNumberArg = secondNumber;
            XmlQueryItemSequence secondPart = default(XmlQueryItemSequence);
            secondPart = XmlQueryItemSequence.CreateOrReuse(secondPart, XmlILStorageConverter.DoubleToAtomicValue((double)2L, 1, runtime));
            WriteChannelText((XmlQueryRuntime)secondRuntime, (System.Collections.Generic.IList<XPathNavigator>)secondApp, (XmlQueryItemSequence)secondNumberArg, (XmlQueryItemSequence)secondPart);
            output.WriteEndAttribute();
            XmlQueryRuntime objectRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> objectApp = app;
            int objectIndex = -1;
            objectIndex++;
            // This uses the same derivation as the name lines: the first value of elementId plus one, as a
            // plain double. An id of "12" gives 13, and an empty elementId gives NaN. It must stay in step
            // with the numbers given to WriteChannelText above, so both refer to the same object number.
            double objectNumber = XsltConvert.ToDouble(objectIndex >= elementId.Count ? "" : elementId[objectIndex].Value) - (double)1L + (double)2L;
            XPathNavigator objectName = name;
            System.Collections.Generic.IList<XPathItem> objectComName = comobjname;
            XmlQueryItemSequence flagValue = default(XmlQueryItemSequence);
            // Flag, type extra, unit extra and the three options are all passed as empty strings.
            // For a plain output only the name, type, unit and size come from the caller.
            flagValue = XmlQueryItemSequence.CreateOrReuse(flagValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence flagArg = flagValue;
            System.Collections.Generic.IList<XPathItem> objectType = type;
            XmlQueryItemSequence typeExtraValue = default(XmlQueryItemSequence);
            typeExtraValue = XmlQueryItemSequence.CreateOrReuse(typeExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence typeExtraArg = typeExtraValue;
            System.Collections.Generic.IList<XPathItem> objectUnit = unit;
            XmlQueryItemSequence unitExtraValue = default(XmlQueryItemSequence);
            unitExtraValue = XmlQueryItemSequence.CreateOrReuse(unitExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence unitExtraArg = unitExtraValue;
            XmlQueryItemSequence firstOptionValue = default(XmlQueryItemSequence);
            firstOptionValue = XmlQueryItemSequence.CreateOrReuse(firstOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence firstOptionArg = firstOptionValue;
            XmlQueryItemSequence secondOptionValue = default(XmlQueryItemSequence);
            secondOptionValue = XmlQueryItemSequence.CreateOrReuse(secondOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence secondOptionArg = secondOptionValue;
            XmlQueryItemSequence thirdOptionValue = default(XmlQueryItemSequence);
            thirdOptionValue = XmlQueryItemSequence.CreateOrReuse(thirdOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence thirdOptionArg = thirdOptionValue;
            string label = "";
            XmlQueryItemSequence sizeValue = default(XmlQueryItemSequence);
            // Size is wrapped as a one-item numeric sequence, and WriteComObj receives the double unchanged.
            sizeValue = XmlQueryItemSequence.CreateOrReuse(sizeValue, XmlILStorageConverter.DoubleToAtomicValue(size, 1, runtime));
            WriteComObj(objectRuntime, objectApp, objectNumber, objectName, objectComName, flagArg, objectType, typeExtraArg, objectUnit, unitExtraArg, firstOptionArg, secondOptionArg, thirdOptionArg, label, sizeValue);
        }
        /// <summary>
        /// Does the same as GenericOutput for a combined input/output object: the same id and name rules, but
        /// with the type "GenericInputOutput". It then emits two communication-object entries
        /// through WriteComObj, the input first and then the output. Both entries share one number, name,
        /// type, unit and size, and differ only in the com-object name node and the flag.
        /// </summary>
        private static void GenericInputOutput(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> app, System.Collections.Generic.IList<XPathNavigator> zoneId, System.Collections.Generic.IList<XPathNavigator> roomId, System.Collections.Generic.IList<XPathNavigator> elementId, XPathNavigator name, double size, string type, string unit, XPathNavigator comobjname_in, XPathNavigator comobjname_out) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartAttributeLocalName("id");
            XmlQueryOutput idOutput = output;
            int idIndex = -1;
            idIndex++;
            idOutput.WriteStringUnchecked(idIndex >= elementId.Count ? "" : elementId[idIndex].Value);
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("GenericInputOutput");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            XmlQueryRuntime firstRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> firstApp = app;
            XmlQueryItemSequence firstNumber = default(XmlQueryItemSequence);
            XmlQueryItemSequence firstNumberReuse = firstNumber;
            int firstIndex = -1;
            firstIndex++;
            // As in GenericOutput, the number is the first value of elementId plus one. For example, "3" gives 4, and
            // an empty elementId gives NaN.
            firstNumber = XmlQueryItemSequence.CreateOrReuse(firstNumberReuse, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(firstIndex >= elementId.Count ? "" : elementId[firstIndex].Value) - (double)1L + (double)2L, 1, runtime));
            XmlQueryItemSequence firstNumberArg = firstNumber;
            XmlQueryItemSequence firstPart = default(XmlQueryItemSequence);
            firstPart = XmlQueryItemSequence.CreateOrReuse(firstPart, XmlILStorageConverter.DoubleToAtomicValue(1.0, 1, runtime));
            WriteChannelText((XmlQueryRuntime)firstRuntime, (System.Collections.Generic.IList<XPathNavigator>)firstApp, (XmlQueryItemSequence)firstNumberArg, (XmlQueryItemSequence)firstPart);
            output.WriteStringUnchecked("\n");
            XmlQueryRuntime secondRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> secondApp = app;
            XmlQueryItemSequence secondNumber = default(XmlQueryItemSequence);
            XmlQueryItemSequence secondNumberReuse = secondNumber;
            int secondIndex = -1;
            secondIndex++;
            secondNumber = XmlQueryItemSequence.CreateOrReuse(secondNumberReuse, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(secondIndex >= elementId.Count ? "" : elementId[secondIndex].Value) - (double)1L + (double)2L, 1, runtime));
            XmlQueryItemSequence secondNumberArg = secondNumber;
            XmlQueryItemSequence secondPart = default(XmlQueryItemSequence);
            secondPart = XmlQueryItemSequence.CreateOrReuse(secondPart, XmlILStorageConverter.DoubleToAtomicValue((double)2L, 1, runtime));
            WriteChannelText((XmlQueryRuntime)secondRuntime, (System.Collections.Generic.IList<XPathNavigator>)secondApp, (XmlQueryItemSequence)secondNumberArg, (XmlQueryItemSequence)secondPart);
            // The name attribute closes here, before WriteComObj runs, so the entries that follow are
            // written after the attributes rather than inside them.
            output.WriteEndAttribute();
            XmlQueryRuntime inputRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> inputApp = app;
            int inputIndex = -1;
            inputIndex++;
            // The input entry and the output entry compute the same number from elementId, so both entries
            // refer to one object number.
            double inputNumber = XsltConvert.ToDouble(inputIndex >= elementId.Count ? "" : elementId[inputIndex].Value) - (double)1L + (double)2L;
            XPathNavigator inputName = name;
            XmlQueryNodeSequence inputComNameValue = default(XmlQueryNodeSequence);
            // The com-object name is given to WriteComObj as a node sequence holding comobjname_in. This
            // differs from GenericOutput, which passes an item list.
            inputComNameValue = XmlQueryNodeSequence.CreateOrReuse(inputComNameValue, (XPathNavigator)comobjname_in);
            XmlQueryNodeSequence inputComNameArg = inputComNameValue;
            XmlQueryNodeSequence inputFlagValue = default(XmlQueryNodeSequence);
            // Only the input entry receives a flag, a text fragment containing "true", while the
            // output entry passes an empty string in that position. Swapping the two would mark
            // the wrong entry.
            inputFlagValue = XmlQueryNodeSequence.CreateOrReuse(inputFlagValue, (XPathNavigator)inputRuntime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_IndipendentInputOutput.xsl"));
            XmlQueryNodeSequence inputFlagArg = inputFlagValue;
            XmlQueryItemSequence inputTypeValue = default(XmlQueryItemSequence);
            // Type and unit arrive here as plain strings and are wrapped as one-item string
            // sequences, whereas GenericOutput forwards the caller's item lists unchanged.
            inputTypeValue = XmlQueryItemSequence.CreateOrReuse(inputTypeValue, XmlILStorageConverter.StringToAtomicValue(type, 2, runtime));
            XmlQueryItemSequence inputTypeArg = inputTypeValue;
            XmlQueryItemSequence inputTypeExtraValue = default(XmlQueryItemSequence);
            inputTypeExtraValue = XmlQueryItemSequence.CreateOrReuse(inputTypeExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence inputTypeExtraArg = inputTypeExtraValue;
            XmlQueryItemSequence inputUnitValue = default(XmlQueryItemSequence);
            inputUnitValue = XmlQueryItemSequence.CreateOrReuse(inputUnitValue, XmlILStorageConverter.StringToAtomicValue(unit, 2, runtime));
            XmlQueryItemSequence inputUnitArg = inputUnitValue;
            XmlQueryItemSequence inputUnitExtraValue = default(XmlQueryItemSequence);
            inputUnitExtraValue = XmlQueryItemSequence.CreateOrReuse(inputUnitExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence inputUnitExtraArg = inputUnitExtraValue;
            XmlQueryItemSequence inputFirstOptionValue = default(XmlQueryItemSequence);
            inputFirstOptionValue = XmlQueryItemSequence.CreateOrReuse(inputFirstOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence inputFirstOptionArg = inputFirstOptionValue;
            XmlQueryItemSequence inputSecondOptionValue = default(XmlQueryItemSequence);
            inputSecondOptionValue = XmlQueryItemSequence.CreateOrReuse(inputSecondOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence inputSecondOptionArg = inputSecondOptionValue;
            XmlQueryItemSequence inputThirdOptionValue = default(XmlQueryItemSequence);
            inputThirdOptionValue = XmlQueryItemSequence.CreateOrReuse(inputThirdOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence inputThirdOptionArg = inputThirdOptionValue;
            string inputLabel = "";
            XmlQueryItemSequence inputSizeValue = default(XmlQueryItemSequence);
            inputSizeValue = XmlQueryItemSequence.CreateOrReuse(inputSizeValue, XmlILStorageConverter.DoubleToAtomicValue(size, 1, runtime));
            // The input entry is written before the output entry, and that order decides their
            // order in the result.
            WriteComObj(inputRuntime, inputApp, inputNumber, inputName, inputComNameArg, inputFlagArg, inputTypeArg, inputTypeExtraArg, inputUnitArg, inputUnitExtraArg, inputFirstOptionArg, inputSecondOptionArg, inputThirdOptionArg, inputLabel, inputSizeValue);
            XmlQueryRuntime outputRuntime = runtime;
            System.Collections.Generic.IList<XPathNavigator> outputApp = app;
            int outputIndex = -1;
            outputIndex++;
            double outputNumber = XsltConvert.ToDouble(outputIndex >= elementId.Count ? "" : elementId[outputIndex].Value) - (double)1L + (double)2L;
            XPathNavigator outputName = name;
            XmlQueryNodeSequence outputComNameValue = default(XmlQueryNodeSequence);
            // The output entry takes comobjname_out. Every other argument is built the same way as
            // for the input, except the flag.
            outputComNameValue = XmlQueryNodeSequence.CreateOrReuse(outputComNameValue, (XPathNavigator)comobjname_out);
            XmlQueryNodeSequence outputComNameArg = outputComNameValue;
            XmlQueryItemSequence outputFlagValue = default(XmlQueryItemSequence);
            outputFlagValue = XmlQueryItemSequence.CreateOrReuse(outputFlagValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputFlagArg = outputFlagValue;
            XmlQueryItemSequence outputTypeValue = default(XmlQueryItemSequence);
            outputTypeValue = XmlQueryItemSequence.CreateOrReuse(outputTypeValue, XmlILStorageConverter.StringToAtomicValue(type, 2, runtime));
            XmlQueryItemSequence outputTypeArg = outputTypeValue;
            XmlQueryItemSequence outputTypeExtraValue = default(XmlQueryItemSequence);
            outputTypeExtraValue = XmlQueryItemSequence.CreateOrReuse(outputTypeExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputTypeExtraArg = outputTypeExtraValue;
            XmlQueryItemSequence outputUnitValue = default(XmlQueryItemSequence);
            outputUnitValue = XmlQueryItemSequence.CreateOrReuse(outputUnitValue, XmlILStorageConverter.StringToAtomicValue(unit, 2, runtime));
            XmlQueryItemSequence outputUnitArg = outputUnitValue;
            XmlQueryItemSequence outputUnitExtraValue = default(XmlQueryItemSequence);
            outputUnitExtraValue = XmlQueryItemSequence.CreateOrReuse(outputUnitExtraValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputUnitExtraArg = outputUnitExtraValue;
            XmlQueryItemSequence outputFirstOptionValue = default(XmlQueryItemSequence);
            outputFirstOptionValue = XmlQueryItemSequence.CreateOrReuse(outputFirstOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputFirstOptionArg = outputFirstOptionValue;
            XmlQueryItemSequence outputSecondOptionValue = default(XmlQueryItemSequence);
            outputSecondOptionValue = XmlQueryItemSequence.CreateOrReuse(outputSecondOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputSecondOptionArg = outputSecondOptionValue;
            XmlQueryItemSequence outputThirdOptionValue = default(XmlQueryItemSequence);
            outputThirdOptionValue = XmlQueryItemSequence.CreateOrReuse(outputThirdOptionValue, XmlILStorageConverter.StringToAtomicValue("", 2, runtime));
            XmlQueryItemSequence outputThirdOptionArg = outputThirdOptionValue;
            string outputLabel = "";
            XmlQueryItemSequence outputSizeValue = default(XmlQueryItemSequence);
            outputSizeValue = XmlQueryItemSequence.CreateOrReuse(outputSizeValue, XmlILStorageConverter.DoubleToAtomicValue(size, 1, runtime));
            WriteComObj(outputRuntime, outputApp, outputNumber, outputName, outputComNameArg, outputFlagArg, outputTypeArg, outputTypeExtraArg, outputUnitArg, outputUnitExtraArg, outputFirstOptionArg, outputSecondOptionArg, outputThirdOptionArg, outputLabel, outputSizeValue);
        }
    }
}
