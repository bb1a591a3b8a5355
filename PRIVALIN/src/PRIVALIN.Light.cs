using System.CodeDom.Compiler;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;
namespace Zenbeto.KNXApp.Configuration.Transform
{
    public static partial class PRIVALIN
    {
        /// <summary>
        /// Writes the id, type and name attributes of one light element to the runtime's output. It
        /// then passes four communication objects to WriteComObj at offsets 0 to 3 from the block's
        /// base number: OnOff, Lock, PriorityOnOff and a second OnOff. Only the first node of
        /// blockIds is ever read, and if the list is empty every use of it falls back to the empty
        /// string.
        /// </summary>
        private static void LightTemplate(XmlQueryRuntime runtime, IList<XPathNavigator> current, IList<XPathNavigator> first, IList<XPathNavigator> second, IList<XPathNavigator> blockIds)
        {
            XmlQueryOutput output = runtime.Output;
            // The attributes are written before any WriteComObj call because an element's
            // attributes have to come before its content in the output. Moving a call above them
            // would put content ahead of the attributes.
            output.WriteStartAttributeLocalName("id");
            {
                XmlQueryOutput idOutput = output;
                // The index is always 0 after the increment, so this reads the first block id. An
                // empty blockIds yields an empty id attribute instead of an exception.
                int index = -1;
                index++;
                idOutput.WriteStringUnchecked(index >= blockIds.Count ? "" : blockIds[index].Value);
            }
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("type");
            output.WriteStringUnchecked("Light");
            output.WriteEndAttribute();
            output.WriteStartAttributeLocalName("name");
            {
                XmlQueryRuntime nameRuntime = runtime;
                IList<XPathNavigator> nameCurrent = current;
                // StartRtfConstruction swaps output for a fresh fragment writer, and
                // EndRtfConstruction hands the attribute writer back through the same out
                // variable. Everything written to output in between becomes the lookup key, not
                // attribute text, so the two calls must stay paired. Example: block id 3 gives the
                // key "Block_3_Name_Light_Line_1".
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl", out output);
                output.WriteStringUnchecked("Block_");
                {
                    XmlQueryOutput blockOutput = output;
                    int index = -1;
                    index++;
                    blockOutput.WriteStringUnchecked(index >= blockIds.Count ? "" : blockIds[index].Value);
                }
                output.WriteStringUnchecked("_Name_Light_Line_1");
                // EndRtfConstruction is evaluated as an argument, so output already holds the
                // attribute writer again by the time WriteParameterValue is called.
                WriteParameterValue(nameRuntime, nameCurrent, runtime.EndRtfConstruction(out output));
            }
            output.WriteStringUnchecked("\n");
            {
                XmlQueryRuntime nameRuntime = runtime;
                IList<XPathNavigator> nameCurrent = current;
                // Same construction as above with the Line_2 key. Block id 3 gives
                // "Block_3_Name_Light_Line_2".
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl", out output);
                output.WriteStringUnchecked("Block_");
                {
                    XmlQueryOutput blockOutput = output;
                    int index = -1;
                    index++;
                    blockOutput.WriteStringUnchecked(index >= blockIds.Count ? "" : blockIds[index].Value);
                }
                output.WriteStringUnchecked("_Name_Light_Line_2");
                WriteParameterValue(nameRuntime, nameCurrent, runtime.EndRtfConstruction(out output));
            }
            // Closes the name attribute. This needs the attribute writer, which the second
            // EndRtfConstruction restored into output.
            output.WriteEndAttribute();
            {
                XmlQueryRuntime callRuntime = runtime;
                IList<XPathNavigator> callCurrent = current;
                int index = -1;
                index++;
                // Object number = (block id - 1) * NUM_ELEMENT_COMOBJS + 161 + offset. Example:
                // block 2 with 10 objects per element gives (2 - 1) * 10 + 161 + 0 = 171. An empty
                // blockIds, or an id that is not a number, converts to NaN, and NaN then carries
                // through the whole sum. NUM_ELEMENT_COMOBJS is called again for each object.
                double objectNumber = 
                (
                    (
                        (
                            (XsltConvert.ToDouble(index >= blockIds.Count ? "" : blockIds[index].Value) - 1)
                            ) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))
                        ) + 161
                    ) + 0;
                XPathNavigator objectName = runtime.TextRtfConstruction
                (
                    "OnOff",
                    "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                    );
                XmlQueryItemSequence temp1 = default(XmlQueryItemSequence);
                ;
                // Every unused option slot of WriteComObj gets an empty-string atomic value,
                // because the call takes every slot by position.
                temp1 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp1,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option1 = temp1;
                XmlQueryItemSequence temp2 = default(XmlQueryItemSequence);
                ;
                temp2 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp2,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option2 = temp2;
                XmlQueryItemSequence temp3 = default(XmlQueryItemSequence);
                ;
                temp3 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp3,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option3 = temp3;
                XmlQueryItemSequence temp4 = default(XmlQueryItemSequence);
                ;
                temp4 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp4,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option4 = temp4;
                XmlQueryItemSequence temp5 = default(XmlQueryItemSequence);
                ;
                temp5 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp5,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option5 = temp5;
                XmlQueryItemSequence temp6 = default(XmlQueryItemSequence);
                ;
                temp6 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp6,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option6 = temp6;
                XmlQueryItemSequence temp7 = default(XmlQueryItemSequence);
                ;
                temp7 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp7,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option7 = temp7;
                string optionText = "";
                XmlQueryItemSequence temp8 = default(XmlQueryItemSequence);
                ;
                // The numeric argument is 1 here and for Lock, and 2 for PriorityOnOff, so keep
                // each value with its object when reordering the blocks.
                temp8 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp8,
                    ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))
                    );
                XmlQueryItemSequence optionNumber = temp8;
                XmlQueryItemSequence optionLast = default(XmlQueryItemSequence);
                ;
                optionLast = XmlQueryItemSequence.CreateOrReuse
                (
                    optionLast,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                // The calls run in ascending offset order, so whatever WriteComObj writes for each
                // object reaches the output in that order.
                WriteComObj(callRuntime, callCurrent, objectNumber, objectName, option1, option2, option3, option4, option5, option6, option7, optionText, optionNumber, optionLast);
            }
            {
                XmlQueryRuntime callRuntime = runtime;
                IList<XPathNavigator> callCurrent = current;
                int index = -1;
                index++;
                // Offset 1 for Lock. Block 2 with 10 per element gives 172.
                double objectNumber = 
                (
                    (
                        (
                            (XsltConvert.ToDouble(index >= blockIds.Count ? "" : blockIds[index].Value) - 1)
                            ) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))
                        ) + 161
                    ) + 1;
                XPathNavigator objectName = runtime.TextRtfConstruction
                (
                    "Lock",
                    "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                    );
                XmlQueryItemSequence temp1 = default(XmlQueryItemSequence);
                ;
                temp1 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp1,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option1 = temp1;
                XmlQueryItemSequence temp2 = default(XmlQueryItemSequence);
                ;
                temp2 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp2,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option2 = temp2;
                XmlQueryItemSequence temp3 = default(XmlQueryItemSequence);
                ;
                temp3 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp3,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option3 = temp3;
                XmlQueryItemSequence temp4 = default(XmlQueryItemSequence);
                ;
                temp4 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp4,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option4 = temp4;
                XmlQueryItemSequence temp5 = default(XmlQueryItemSequence);
                ;
                temp5 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp5,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option5 = temp5;
                XmlQueryItemSequence temp6 = default(XmlQueryItemSequence);
                ;
                temp6 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp6,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option6 = temp6;
                XmlQueryItemSequence temp7 = default(XmlQueryItemSequence);
                ;
                temp7 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp7,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option7 = temp7;
                string optionText = "";
                XmlQueryItemSequence temp8 = default(XmlQueryItemSequence);
                ;
                temp8 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp8,
                    ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))
                    );
                XmlQueryItemSequence optionNumber = temp8;
                XmlQueryItemSequence optionLast = default(XmlQueryItemSequence);
                ;
                optionLast = XmlQueryItemSequence.CreateOrReuse
                (
                    optionLast,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                WriteComObj(callRuntime, callCurrent, objectNumber, objectName, option1, option2, option3, option4, option5, option6, option7, optionText, optionNumber, optionLast);
            }
            {
                XmlQueryRuntime callRuntime = runtime;
                IList<XPathNavigator> callCurrent = current;
                int index = -1;
                index++;
                // Offset 2 for PriorityOnOff. Block 2 with 10 per element gives 173.
                double objectNumber = 
                (
                    (
                        (
                            (XsltConvert.ToDouble(index >= blockIds.Count ? "" : blockIds[index].Value) - 1)
                            ) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))
                        ) + 161
                    ) + 2;
                XPathNavigator objectName = runtime.TextRtfConstruction
                (
                    "PriorityOnOff",
                    "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                    );
                XmlQueryItemSequence temp1 = default(XmlQueryItemSequence);
                ;
                temp1 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp1,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option1 = temp1;
                XmlQueryItemSequence temp2 = default(XmlQueryItemSequence);
                ;
                temp2 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp2,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option2 = temp2;
                XmlQueryItemSequence temp3 = default(XmlQueryItemSequence);
                ;
                temp3 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp3,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option3 = temp3;
                XmlQueryItemSequence temp4 = default(XmlQueryItemSequence);
                ;
                temp4 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp4,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option4 = temp4;
                XmlQueryItemSequence temp5 = default(XmlQueryItemSequence);
                ;
                temp5 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp5,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option5 = temp5;
                XmlQueryItemSequence temp6 = default(XmlQueryItemSequence);
                ;
                temp6 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp6,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option6 = temp6;
                XmlQueryItemSequence temp7 = default(XmlQueryItemSequence);
                ;
                temp7 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp7,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option7 = temp7;
                string optionText = "";
                XmlQueryItemSequence temp8 = default(XmlQueryItemSequence);
                ;
                // PriorityOnOff is the only object in this method whose numeric argument is 2.
                temp8 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp8,
                    ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime))
                    );
                XmlQueryItemSequence optionNumber = temp8;
                XmlQueryItemSequence optionLast = default(XmlQueryItemSequence);
                ;
                optionLast = XmlQueryItemSequence.CreateOrReuse
                (
                    optionLast,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                WriteComObj(callRuntime, callCurrent, objectNumber, objectName, option1, option2, option3, option4, option5, option6, option7, optionText, optionNumber, optionLast);
            }
            {
                XmlQueryRuntime callRuntime = runtime;
                IList<XPathNavigator> callCurrent = current;
                int index = -1;
                index++;
                // Offset 3 is the highest one used, so NUM_ELEMENT_COMOBJS must be at least 4 or
                // this object shares its number with the next block's offset-0 object. Block 2
                // with 10 per element gives 174.
                double objectNumber = 
                (
                    (
                        (
                            (XsltConvert.ToDouble(index >= blockIds.Count ? "" : blockIds[index].Value) - 1)
                            ) * XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))
                        ) + 161
                    ) + 3;
                // This object carries the name "OnOff" like the one at offset 0, so only the
                // number and the first two option slots tell them apart.
                XPathNavigator objectName = runtime.TextRtfConstruction
                (
                    "OnOff",
                    "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                    );
                XmlQueryNodeSequence nodeTemp1 = default(XmlQueryNodeSequence);
                ;
                // Unlike the other three objects, this one fills the first two option slots with
                // node values, "true" and "OnOff", instead of empty strings. These values must
                // stay in slots 1 and 2 of the call.
                nodeTemp1 = XmlQueryNodeSequence.CreateOrReuse
                (
                    nodeTemp1,
                    runtime.TextRtfConstruction
                    (
                        "true",
                        "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                        )
                    );
                XmlQueryNodeSequence option1 = nodeTemp1;
                XmlQueryNodeSequence nodeTemp2 = default(XmlQueryNodeSequence);
                ;
                nodeTemp2 = XmlQueryNodeSequence.CreateOrReuse
                (
                    nodeTemp2,
                    runtime.TextRtfConstruction
                    (
                        "OnOff",
                        "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_LightOnOff.xsl"
                        )
                    );
                XmlQueryNodeSequence option2 = nodeTemp2;
                XmlQueryItemSequence temp3 = default(XmlQueryItemSequence);
                ;
                temp3 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp3,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option3 = temp3;
                XmlQueryItemSequence temp4 = default(XmlQueryItemSequence);
                ;
                temp4 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp4,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option4 = temp4;
                XmlQueryItemSequence temp5 = default(XmlQueryItemSequence);
                ;
                temp5 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp5,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option5 = temp5;
                XmlQueryItemSequence temp6 = default(XmlQueryItemSequence);
                ;
                temp6 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp6,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option6 = temp6;
                XmlQueryItemSequence temp7 = default(XmlQueryItemSequence);
                ;
                temp7 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp7,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                XmlQueryItemSequence option7 = temp7;
                string optionText = "";
                XmlQueryItemSequence temp8 = default(XmlQueryItemSequence);
                ;
                temp8 = XmlQueryItemSequence.CreateOrReuse
                (
                    temp8,
                    ((XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime))
                    );
                XmlQueryItemSequence optionNumber = temp8;
                XmlQueryItemSequence optionLast = default(XmlQueryItemSequence);
                ;
                optionLast = XmlQueryItemSequence.CreateOrReuse
                (
                    optionLast,
                    ((XPathItem)XmlILStorageConverter.StringToAtomicValue("", 2, runtime))
                    );
                WriteComObj(callRuntime, callCurrent, objectNumber, objectName, option1, option2, option3, option4, option5, option6, option7, optionText, optionNumber, optionLast);
            }
        }
    }
}
