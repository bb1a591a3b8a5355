namespace Zenbeto.KNXApp.Configuration.Transform
{
    public static partial class XEP
    {
        /// <summary>
        /// Writes the id, type and name attributes of one HVAC device, then the mode, preset and
        /// temperature entries through WriteComObj, then hands off to HvacMasterStatusComObjs. The attributes must come first,
        /// because after the first WriteComObj call the output is no longer positioned on attribute content.
        /// </summary>
        private static void HvacMaster(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator contextNode, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> appNodes, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> firstList, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> secondList, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> idList)
        {
            global::System.Xml.Xsl.Runtime.XmlQueryOutput @output = runtime.Output;
            @output.WriteStartAttributeLocalName(@"id");
            // If idList is empty, the id attribute is written as an empty string instead of
            // failing. Only the first entry is ever read.
            @output.WriteStringUnchecked(0 >= idList.Count ? @"" : idList[0].Value);
            @output.WriteEndAttribute();
            @output.WriteStartAttributeLocalName(@"type");
            @output.WriteStringUnchecked(@"HVACMaster");
            @output.WriteEndAttribute();
            @output.WriteStartAttributeLocalName(@"name");
            // The index passed to WriteChannelText is the id converted with XSLT number rules, minus 1, plus 2,
            // which is id + 1. For example, id "5" gives 6. An empty or non-numeric id gives NaN,
            // and that NaN is passed on unchanged.
            WriteChannelText(runtime, appNodes, global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, 1, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
            // This newline keeps the two parts of the name on separate lines inside the one
            // attribute value.
            @output.WriteStringUnchecked("\n");
            WriteChannelText(runtime, appNodes, global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, 1, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime)));
            // The name attribute has to be closed before output is redirected on the next line.
            @output.WriteEndAttribute();
            // Output is redirected into a result tree fragment, so what WriteChannelParameter writes is captured here
            // instead of going into the document. The out parameter swaps @output, and
            // EndRtfConstruction swaps it back.
            runtime.StartRtfConstruction(@"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl", out @output);
            WriteChannelParameter(runtime, appNodes, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(4, 1, runtime)));
            // The captured fragment is used twice: as the auto flag below and as an argument to
            // HvacMasterStatusComObjs.
            global::System.Xml.XPath.XPathNavigator @autoModeRtf = runtime.EndRtfConstruction(out @output);
            // Each WriteComObj call gets the same id + 1 index, a role name and an application label. Most
            // of its other parameters are passed as empty strings, and each call ends with its own
            // number: 1 here, 8 for the preset, and 16 for temperature.
            WriteComObj(runtime, appNodes, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, runtime.TextRtfConstruction(@"HVACMode", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"HeatCool Mode_App", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), @"", global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime)));
            // The auto flag is "true" only when the captured text converts to exactly 1, so "1"
            // and "1.0" both count. Empty, non-numeric or any other number gives "false", because
            // NaN != 1.
            WriteComObj(runtime, appNodes, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, runtime.TextRtfConstruction(@"HVACPreset", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"HVAC Mode_App", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"hvac-enable-auto", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(@autoModeRtf.Value) != 1 ? @"false" : @"true", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), @"", global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)));
            // This collects clones of the child elements of contextNode that match the atomized
            // name pair. If none match, WriteComObj receives an empty sequence.
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence @temperatureNodes = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null);
            global::System.Xml.Xsl.Runtime.ElementContentIterator @childIterator = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            @childIterator.Create(contextNode, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
            while (@childIterator.MoveNext())
            {
                // Clones are added so the nodes stay valid after the iterator moves on.
                @temperatureNodes.AddClone(@childIterator.Current);
            }
            WriteComObj(runtime, appNodes, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(0 >= idList.Count ? @"" : idList[0].Value) - 1 + 2, runtime.TextRtfConstruction(@"Temperature", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl"), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"TempRoom_App", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"true", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"float", @"file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Function_Thermo_HVAC.xsl")), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), @temperatureNodes, global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime)), @"", global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(16, 1, runtime)));
            // HvacMasterStatusComObjs takes secondList before firstList, which is the opposite order to this method's
            // own parameters.
            HvacMasterStatusComObjs(runtime, contextNode, @autoModeRtf, idList, secondList, firstList, appNodes);
        }
    }
}
