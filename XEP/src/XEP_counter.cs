namespace Zenbeto.KNXApp.Configuration.Transform {
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Writes one single-phase counter for channel channelindex from the node context. Nothing is
        /// written when the channel name is empty, unless DEBUG_COMOBJ is on. The caller must
        /// already have an element open on runtime.Output, since this writes a child element and its
        /// attributes there.
        /// </summary>
        private static void MonophaseCounter(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> app, double channelindex) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output;
            output = runtime.Output;
            // Everything written to output from here until EndRtfConstruction goes into a result tree
            // fragment instead of the real output. The name is built this way so it can be tested
            // and reused as an attribute value; output must be taken again from EndRtfConstruction
            // before any element is written.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out output);
            // Index 0 and index 1 are produced by separate WriteChannelText calls for the same channel, and
            // the newline written between them becomes part of the captured name. Reordering these
            // three steps changes the name text and the test below, which compares against a lone
            // newline.
            WriteChannelText(runtime, app, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default( System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)))), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(default( System.Xml.Xsl.Runtime.XmlQueryNodeSequence), runtime.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            output.WriteStringUnchecked("\n");
            WriteChannelText(runtime, app, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(default( System.Xml.Xsl.Runtime.XmlQueryItemSequence), ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, runtime)))), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(default( System.Xml.Xsl.Runtime.XmlQueryNodeSequence), runtime.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")));
            // EndRtfConstruction gives output back as the real output writer. The counter element below
            // depends on this; if it ran before the fragment was closed, the element would end up
            // inside the name fragment.
            System.Xml.XPath.XPathNavigator xEP_EnergyName = runtime.EndRtfConstruction(out output);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varEnergyNull = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergyParameters = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator i_knxobject_connectiveparameter_KNXParameter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varResetEnergy_null = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varResetEnergy_val_null = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_val_null = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_origin_null = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varMaskEnergy_null = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xEP_EnergySuperiors4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xEP_EnergySuperiors5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varEnergyNull2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator d_knxobject_connectiveparameter_KNXParameter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varResetEnergy_null2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varResetEnergy_val_null2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_val_null2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_origin_null2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varMaskEnergy_null2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xEP_EnergySuperiors8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xEP_EnergySuperiors9 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varEnergyNull3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator c_knxobject_connectiveparameter_KNXParameter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varResetEnergy_null3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varResetEnergy_val_null3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_val_null3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_origin_null3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varMaskEnergy_null3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence xEP_EnergySuperiors11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xEP_EnergySuperiors12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence varEnergyNull4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varResetEnergy_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varResetEnergy_val_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_val_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_origin_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_ref_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), varEEmit_short_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), 
                    varMaskEnergy_null4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The counter element is written only when the name built above is not exactly a
            // single newline, or when DEBUG_COMOBJ converts to true. The name is the output of two
            // WriteChannelText calls joined by a newline, so it equals "\n" only when both calls emit
            // nothing; in that case the channel has no name and no counter is written.
            if (((xEP_EnergyName.Value != "\n") 
                        || System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(DEBUG_COMOBJ(runtime)))) {
                output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("fn", "urn:my-scripts");
                output.WriteStartAttributeUnchecked("id");
                // The id is the channel index formatted with XPath number-to-string rules, so a
                // value of 3 gives "3" and not "3.0".
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(channelindex));
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("name");
                output.WriteStringUnchecked(xEP_EnergyName.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("type");
                // The type attribute is always "Monophase"; this method writes nothing else for
                // it.
                output.WriteStringUnchecked("Monophase");
                output.WriteEndAttributeUnchecked();
                // The parameter nodes are cloned into a fresh sequence on each call. Each of the
                // first three parameter writes below gets its own sequence, collected from context in
                // the same way, rather than sharing one.
                xEP_EnergyParameters = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergyParameters);
                // Picks the child elements of context that match atomized names 20 and 1. Consumed and
                // produced energy both use name 20, while absolute power below uses name 21.
                i_knxobject_connectiveparameter_KNXParameter.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
                while (i_knxobject_connectiveparameter_KNXParameter.MoveNext()) {
                    xEP_EnergyParameters.AddClone(i_knxobject_connectiveparameter_KNXParameter.Current);
                }
                // Consumed energy uses the "Energy_Consumed_App" superior with "true" and
                // "signed". The empty-string arguments mark the reset, emit and energy options as
                // unset. The last argument, a mask of 32, is the same for both energy counters and
                // for absolute power.
                WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors, runtime.TextRtfConstruction("Energy_Consumed_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors2, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(default( System.Xml.Xsl.Runtime.XmlQueryNodeSequence), runtime.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEnergyNull, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), xEP_EnergyParameters, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_val_null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_val_null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_origin_null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), 
                                "", System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varMaskEnergy_null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime)))));
                xEP_EnergySuperiors6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors6);
                d_knxobject_connectiveparameter_KNXParameter.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
                while (d_knxobject_connectiveparameter_KNXParameter.MoveNext()) {
                    xEP_EnergySuperiors6.AddClone(d_knxobject_connectiveparameter_KNXParameter.Current);
                }
                // Produced energy uses the same arguments as consumed energy except for the
                // superior "Energy_Generated_App". Its parameter nodes are collected again from context
                // with name 20.
                WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("ProducedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors3, runtime.TextRtfConstruction("Energy_Generated_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors4, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors5, runtime.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEnergyNull2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), xEP_EnergySuperiors6, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_null2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_val_null2, 
                                ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_val_null2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_origin_null2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varMaskEnergy_null2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime)))));
                xEP_EnergySuperiors10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors10);
                // Absolute power takes its parameter nodes from the children matching name 21, not
                // name 20.
                c_knxobject_connectiveparameter_KNXParameter.Create(context, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
                while (c_knxobject_connectiveparameter_KNXParameter.MoveNext()) {
                    xEP_EnergySuperiors10.AddClone(c_knxobject_connectiveparameter_KNXParameter.Current);
                }
                // Power is passed "float" where the energy entries use "signed".
                WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("AbsolutePower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors7, runtime.TextRtfConstruction("Power_Value_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors8, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors9, runtime.TextRtfConstruction("float", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEnergyNull3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), xEP_EnergySuperiors10, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_null3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_val_null3, 
                                ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_val_null3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_origin_null3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varMaskEnergy_null3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(32, 1, runtime)))));
                // The sign entry passes no type and no parameter node list. It adds the ref and
                // short emit options, also empty, and uses a mask of 8 where the other entries use
                // 32. The empty values take the type, unit and meta slots of WriteComObj.
                WriteComObj(runtime, app, channelindex, runtime.TextRtfConstruction("SignumPower", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors11, runtime.TextRtfConstruction("Power_Sign_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xEP_EnergySuperiors12, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl")), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEnergyNull4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varResetEnergy_val_null4, 
                                ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_val_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_origin_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_ref_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varEEmit_short_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 2, runtime)))), "", System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(varMaskEnergy_null4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime)))));
                // Closes the counter element. This runs only inside the guarded branch, so the
                // start and end elements always come in pairs.
                output.WriteEndElement();
            }
        }
    }
}
