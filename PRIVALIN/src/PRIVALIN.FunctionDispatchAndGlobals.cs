/*
 * Part of the static class PRIVALIN, run against an XmlQueryRuntime: it turns numeric function
 * codes into names and into calls to per-function templates, walks nodes with XSLT's built-in
 * template rules, and lazily computes global values kept in runtime slots 13 to 21. The globals
 * form a chain: ManString gives the manufacturer folder, HardwareXml loads that folder's hardware
 * document, ProductRef picks reference attributes from it, and both ProductId and ProductXml build
 * on those references. Each global is computed on its first call, stored in its slot and read back
 * on every later call, even when a document failed to load and the stored sequence is empty. Code
 * 9 in WriteFunctionName reads parameter values by nesting result-tree fragments, so its Start and
 * End calls must stay paired in order.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Writes the name for the function code in function.Value to the current output, comparing
        /// the text exactly, so "1" gives Dimmer and "11" gives CombinedObj. Only code 9 reads
        /// block and app. It assembles its name from two parameter lookups instead of writing a
        /// fixed string.
        /// </summary>
        private static void WriteFunctionName(XmlQueryRuntime runtime, XPathNavigator function, IList<XPathNavigator> block, IList<XPathNavigator> app) {
            // Each StartRtfConstruction and EndRtfConstruction below reassigns output through its
            // out parameter. After every End it again points at the enclosing writer, and once the
            // code-9 trees are closed it is this caller's writer again.
            XmlQueryOutput output = runtime.Output;
            if (string.Equals(function.Value, "1")) {
                output.WriteStringUnchecked("Dimmer");
            }
            else {
                if (string.Equals(function.Value, "2")) {
                    output.WriteStringUnchecked("RGB");
                }
                else {
                    if (string.Equals(function.Value, "3")) {
                        output.WriteStringUnchecked("Light");
                    }
                    else {
                        if (string.Equals(function.Value, "4")) {
                            output.WriteStringUnchecked("Relay");
                        }
                        else {
                            if (string.Equals(function.Value, "5")) {
                                output.WriteStringUnchecked("Shutter");
                            }
                            else {
                                if (string.Equals(function.Value, "6")) {
                                    output.WriteStringUnchecked("Venetian");
                                }
                                else {
                                    if (string.Equals(function.Value, "7")) {
                                        output.WriteStringUnchecked("Master_HVAC");
                                    }
                                    else {
                                        if (string.Equals(function.Value, "8")) {
                                            output.WriteStringUnchecked("Master_Setpoint");
                                        }
                                        else {
                                            if (string.Equals(function.Value, "9")) {
                                                // Code 9 builds the name from two lookups. This
                                                // outer tree receives the size value that WriteParameterValue writes;
                                                // the tree opened next holds only the lookup key.
                                                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
                                                XmlQueryRuntime sizeRuntime = runtime;
                                                IList<XPathNavigator> sizeApp = app;
                                                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
                                                output.WriteStringUnchecked("Block_");
                                                XmlQueryOutput sizeKeyOutput = output;
                                                // The index starts at -1 and is raised to 0, so only
                                                // the first block item is read. If block is empty,
                                                // the test yields "" and the key becomes
                                                // "Block__Input_Size". If the first item is "2", the
                                                // key is "Block_2_Input_Size".
                                                int sizeIndex = -1;
                                                sizeIndex = (sizeIndex + 1);
                                                // The key text goes through sizeKeyOutput, which is
                                                // the inner tree's writer captured just above. The
                                                // suffix on the next line is written to that same
                                                // tree.
                                                sizeKeyOutput.WriteStringUnchecked(((sizeIndex >= block.Count) ? "" : block[sizeIndex].Value));
                                                output.WriteStringUnchecked("_Input_Size");
                                                // Ending the inner tree here hands the finished key
                                                // to WriteParameterValue. The next end then closes the outer tree that
                                                // WriteParameterValue wrote the size into.
                                                WriteParameterValue(sizeRuntime, sizeApp, runtime.EndRtfConstruction(out output));
                                                // This End closes the outer tree opened before the
                                                // key, so size.Value is whatever text
                                                // WriteParameterValue wrote there. If it wrote
                                                // nothing, size.Value is "" and none of the width
                                                // names below match.
                                                XPathNavigator size = runtime.EndRtfConstruction(out output);
                                                // Converts the size code into a width name inside
                                                // its own tree: "0" becomes "1_Bit", and "1" to "4"
                                                // become "1_Byte" to "4_Byte". Any other value
                                                // leaves the tree empty, so sizeName.Value is "".
                                                // That makes the format key below end in
                                                // "_Input_Format_" and the final name just "Input_".
                                                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
                                                if (string.Equals(size.Value, "0")) {
                                                    output.WriteStringUnchecked("1_Bit");
                                                }
                                                else {
                                                    if (string.Equals(size.Value, "1")) {
                                                        output.WriteStringUnchecked("1_Byte");
                                                    }
                                                    else {
                                                        if (string.Equals(size.Value, "2")) {
                                                            output.WriteStringUnchecked("2_Byte");
                                                        }
                                                        else {
                                                            if (string.Equals(size.Value, "3")) {
                                                                output.WriteStringUnchecked("3_Byte");
                                                            }
                                                            else {
                                                                if (string.Equals(size.Value, "4")) {
                                                                    output.WriteStringUnchecked("4_Byte");
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                XPathNavigator sizeName = runtime.EndRtfConstruction(out output);
                                                // The second lookup uses the same outer and inner
                                                // tree nesting as the size lookup. Its key ends with
                                                // the width name, so block "2" with size "1" asks
                                                // WriteParameterValue for
                                                // "Block_2_Input_Format_1_Byte".
                                                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
                                                XmlQueryRuntime formatRuntime = runtime;
                                                IList<XPathNavigator> formatApp = app;
                                                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Functions.xsl", out output);
                                                output.WriteStringUnchecked("Block_");
                                                XmlQueryOutput formatKeyOutput = output;
                                                int formatIndex = -1;
                                                formatIndex = (formatIndex + 1);
                                                // The first block item is read again with a fresh
                                                // index. Both keys therefore always name the same
                                                // block, and an empty block list gives
                                                // "Block__Input_Format_" followed by the width name.
                                                formatKeyOutput.WriteStringUnchecked(((formatIndex >= block.Count) ? "" : block[formatIndex].Value));
                                                output.WriteStringUnchecked("_Input_Format_");
                                                output.WriteStringUnchecked(sizeName.Value);
                                                WriteParameterValue(formatRuntime, formatApp, runtime.EndRtfConstruction(out output));
                                                // Closing this outer tree returns output to the
                                                // caller's writer. The writes that follow are this
                                                // method's visible result, while size, sizeName and
                                                // format stay readable as finished trees.
                                                XPathNavigator format = runtime.EndRtfConstruction(out output);
                                                // The name is "Input_" plus the width name, and only
                                                // 1-bit inputs add a format suffix. For example,
                                                // size "1" gives "Input_1_Byte" whatever format
                                                // holds, and size "0" with format "2" gives
                                                // "Input_1_Bit_HeatCool".
                                                output.WriteStringUnchecked("Input_");
                                                output.WriteStringUnchecked(sizeName.Value);
                                                if (string.Equals(size.Value, "0")) {
                                                    // The underscore is written before format is tested.
                                                    // For a 1-bit input with a format outside "0" to
                                                    // "8", the result is therefore "Input_1_Bit_" with
                                                    // nothing after the underscore.
                                                    output.WriteStringUnchecked("_");
                                                    if (string.Equals(format.Value, "0")) {
                                                        output.WriteStringUnchecked("OnOff");
                                                    }
                                                    else {
                                                        if (string.Equals(format.Value, "1")) {
                                                            output.WriteStringUnchecked("Boolean");
                                                        }
                                                        else {
                                                            if (string.Equals(format.Value, "2")) {
                                                                output.WriteStringUnchecked("HeatCool");
                                                            }
                                                            else {
                                                                if (string.Equals(format.Value, "3")) {
                                                                    output.WriteStringUnchecked("Enable");
                                                                }
                                                                else {
                                                                    if (string.Equals(format.Value, "4")) {
                                                                        output.WriteStringUnchecked("Alarm");
                                                                    }
                                                                    else {
                                                                        if (string.Equals(format.Value, "5")) {
                                                                            output.WriteStringUnchecked("Occupied");
                                                                        }
                                                                        else {
                                                                            if (string.Equals(format.Value, "6")) {
                                                                                output.WriteStringUnchecked("Open");
                                                                            }
                                                                            else {
                                                                                if (string.Equals(format.Value, "7")) {
                                                                                    output.WriteStringUnchecked("Window");
                                                                                }
                                                                                else {
                                                                                    if (string.Equals(format.Value, "8")) {
                                                                                        output.WriteStringUnchecked("Sensor");
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else {
                                                if (string.Equals(function.Value, "10")) {
                                                    output.WriteStringUnchecked("Output");
                                                }
                                                else {
                                                    if (string.Equals(function.Value, "11")) {
                                                        output.WriteStringUnchecked("CombinedObj");
                                                    }
                                                    else {
                                                        // Reached for any text that does not equal "1" to
                                                        // "11" exactly. This includes "12", an empty value,
                                                        // or "03" with its leading zero.
                                                        output.WriteStringUnchecked("UNKNOWN");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Forwards to WriteKnxInstallation with the project and device arguments in reverse order. Keep this order
        /// in step with WriteKnxInstallation's parameters.
        /// </summary>
        private static void CallWriteKnxInstallation(XmlQueryRuntime runtime, IList<XPathNavigator> ProjectId, IList<XPathNavigator> ProjectName, IList<XPathNavigator> AppDev, XPathNavigator node) {
            XmlQueryOutput output = runtime.Output;
            WriteKnxInstallation(runtime, node, AppDev, ProjectName, ProjectId);
        }
        
        /// <summary>
        /// Writes one element in the KNXApp schema namespace for the code held in function and
        /// fills it by calling the template for that code. Each comparison uses
        /// XsltLibrary.EqualityOperator, the XPath general comparison, so a multi-item sequence
        /// matches when any of its items compares true against the constant.
        /// </summary>
        private static void WriteFunctionElement(XmlQueryRuntime runtime, IList<XPathItem> function, IList<XPathItem> value, IList<XPathNavigator> contextNodes, XPathNavigator firstNode, XPathNavigator secondNode, IList<XPathNavigator> groupNodes, XPathNavigator thirdNode, XPathNavigator fourthNode, IList<XPathNavigator> itemNodes, IList<XPathNavigator> ProjectId, IList<XPathNavigator> ProjectName, IList<XPathNavigator> AppDev, XPathNavigator fifthNode) {
            XmlQueryOutput output = runtime.Output;
            XsltLibrary library = runtime.XsltFunctions;
            // The first argument to EqualityOperator picks the operator. Here 1 asks for
            // inequality, and the 0 passed in every branch below asks for equality.
            Double notEqual = 1;
            IList<XPathItem> functionItems = function;
            // Each constant sequence starts as default and is filled by CreateOrReuse only when
            // its branch is reached. For code "3", only the constants for "0" to "3" are ever
            // built.
            XmlQueryItemSequence zero = default(XmlQueryItemSequence);
            zero = XmlQueryItemSequence.CreateOrReuse(zero, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("0", 2, runtime))));
            XmlQueryItemSequence one = default(XmlQueryItemSequence);
            XmlQueryItemSequence two = default(XmlQueryItemSequence);
            XmlQueryItemSequence three = default(XmlQueryItemSequence);
            XmlQueryItemSequence four = default(XmlQueryItemSequence);
            XmlQueryItemSequence five = default(XmlQueryItemSequence);
            XmlQueryItemSequence six = default(XmlQueryItemSequence);
            XmlQueryItemSequence seven = default(XmlQueryItemSequence);
            XmlQueryItemSequence eight = default(XmlQueryItemSequence);
            XmlQueryItemSequence nine = default(XmlQueryItemSequence);
            XmlQueryItemSequence ten = default(XmlQueryItemSequence);
            XmlQueryItemSequence eleven = default(XmlQueryItemSequence);
            // If function is empty, the general comparison is false, so no element is written at
            // all. The same happens when every item equals "0", because no pair then differs.
            if (library.EqualityOperator(notEqual, functionItems, zero)) {
                // The element has an empty prefix and the schema namespace. The k, msxsl, s and
                // exslt prefix declarations are written straight after it, before any template
                // call adds content.
                output.WriteStartElement("", "element", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
                output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                output.WriteNamespaceDeclaration("s", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd/scripts");
                output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
                XsltLibrary library1 = runtime.XsltFunctions;
                Double equal1 = 0;
                IList<XPathItem> function1 = function;
                one = XmlQueryItemSequence.CreateOrReuse(one, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("1", 2, runtime))));
                // Codes "1" to "8", "10" and "11" each pass AppDev, itemNodes, groupNodes and
                // contextNodes to the template for that code, in that same order.
                if (library1.EqualityOperator(equal1, function1, one)) {
                    DimmerTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                }
                else {
                    XsltLibrary library2 = runtime.XsltFunctions;
                    Double equal2 = 0;
                    IList<XPathItem> function2 = function;
                    two = XmlQueryItemSequence.CreateOrReuse(two, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("2", 2, runtime))));
                    if (library2.EqualityOperator(equal2, function2, two)) {
                        RgbDimmerTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                    }
                    else {
                        XsltLibrary library3 = runtime.XsltFunctions;
                        Double equal3 = 0;
                        IList<XPathItem> function3 = function;
                        three = XmlQueryItemSequence.CreateOrReuse(three, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("3", 2, runtime))));
                        if (library3.EqualityOperator(equal3, function3, three)) {
                            LightTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                        }
                        else {
                            XsltLibrary library4 = runtime.XsltFunctions;
                            Double equal4 = 0;
                            IList<XPathItem> function4 = function;
                            four = XmlQueryItemSequence.CreateOrReuse(four, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("4", 2, runtime))));
                            if (library4.EqualityOperator(equal4, function4, four)) {
                                RelayTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                            }
                            else {
                                XsltLibrary library5 = runtime.XsltFunctions;
                                Double equal5 = 0;
                                IList<XPathItem> function5 = function;
                                five = XmlQueryItemSequence.CreateOrReuse(five, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("5", 2, runtime))));
                                if (library5.EqualityOperator(equal5, function5, five)) {
                                    ShutterTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                }
                                else {
                                    XsltLibrary library6 = runtime.XsltFunctions;
                                    Double equal6 = 0;
                                    IList<XPathItem> function6 = function;
                                    six = XmlQueryItemSequence.CreateOrReuse(six, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("6", 2, runtime))));
                                    if (library6.EqualityOperator(equal6, function6, six)) {
                                        VenetianTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                    }
                                    else {
                                        XsltLibrary library7 = runtime.XsltFunctions;
                                        Double equal7 = 0;
                                        IList<XPathItem> function7 = function;
                                        seven = XmlQueryItemSequence.CreateOrReuse(seven, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("7", 2, runtime))));
                                        if (library7.EqualityOperator(equal7, function7, seven)) {
                                            MasterHvacTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                        }
                                        else {
                                            XsltLibrary library8 = runtime.XsltFunctions;
                                            Double equal8 = 0;
                                            IList<XPathItem> function8 = function;
                                            eight = XmlQueryItemSequence.CreateOrReuse(eight, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("8", 2, runtime))));
                                            if (library8.EqualityOperator(equal8, function8, eight)) {
                                                MasterSetpointTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                            }
                                            else {
                                                XsltLibrary library9 = runtime.XsltFunctions;
                                                Double equal9 = 0;
                                                IList<XPathItem> function9 = function;
                                                nine = XmlQueryItemSequence.CreateOrReuse(nine, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("9", 2, runtime))));
                                                if (library9.EqualityOperator(equal9, function9, nine)) {
                                                    // This is the only branch that converts itemNodes
                                                    // with NavigatorsToItems. GenericInputTemplate
                                                    // receives that argument as a list of items, not of
                                                    // navigators.
                                                    GenericInputTemplate(runtime, AppDev, XmlILStorageConverter.NavigatorsToItems(itemNodes), groupNodes, contextNodes);
                                                }
                                                else {
                                                    XsltLibrary library10 = runtime.XsltFunctions;
                                                    Double equal10 = 0;
                                                    IList<XPathItem> function10 = function;
                                                    ten = XmlQueryItemSequence.CreateOrReuse(ten, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("10", 2, runtime))));
                                                    if (library10.EqualityOperator(equal10, function10, ten)) {
                                                        GenericOutputTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                                    }
                                                    else {
                                                        XsltLibrary library11 = runtime.XsltFunctions;
                                                        Double equal11 = 0;
                                                        IList<XPathItem> function11 = function;
                                                        eleven = XmlQueryItemSequence.CreateOrReuse(eleven, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("11", 2, runtime))));
                                                        // A code that is not "0" but matches none of "1" to
                                                        // "11", such as "12", still has its element written.
                                                        // That element holds nothing apart from its
                                                        // namespace declarations.
                                                        if (library11.EqualityOperator(equal11, function11, eleven)) {
                                                            GenericInputOutputTemplate(runtime, AppDev, itemNodes, groupNodes, contextNodes);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Closes the element opened above on every path through the chain. Each template
                // must therefore leave the elements it writes balanced.
                output.WriteEndElement();
            }
        }
        
        private static int Init(XmlQueryRuntime runtime) {
            // Registers the script namespace with the runtime. The result is kept in global slot
            // 13 by EnsureInit.
            return (runtime.XsltFunctions.CheckScriptNamespace("http://www.zenbeto.com/Schemas/KNXApp_v10.xsd/scripts") + 0);
        }
        
        /// <summary>
        /// Matches the built-in XSLT template behaviour. The root goes to RootNodeTemplate, elements recurse into
        /// their children, and other nodes may write their text.
        /// </summary>
        private static void ApplyBuiltInTemplates(XmlQueryRuntime runtime, XPathNavigator node) {
            XmlQueryOutput output = runtime.Output;
            // A root node goes to RootNodeTemplate, and the method returns without walking its
            // children here.
            if (((XPathNodeType.Root != node.NodeType) 
                        == false)) {
                RootNodeTemplate(runtime, node);
                return;
            }
            ContentIterator children = default(ContentIterator);
            // Both tests shift 1 by the node type's enum value and mask the result. Types outside
            // the first mask have their children walked in document order, with one recursive call
            // per child, so the recursion depth follows the tree depth.
            if (((1 << (int)(node.NodeType)) & 508) == 0) {
                children.Create(node);
                for (; children.MoveNext(); ) {
                    ApplyBuiltInTemplates(runtime, children.Current);
                }
            }
            else {
                // Of the node types inside the first mask, only those also outside the second mask
                // write their string value. The remaining types produce no output.
                if (((1 << (int)(node.NodeType)) & 395) == 0) {
                    output.WriteString(node.Value);
                }
            }
        }
        
        /// <summary>
        /// Runs Init at most once per runtime. The first call stores its result in slot 13, and
        /// every call returns the stored value converted to int.
        /// </summary>
        private static int EnsureInit(XmlQueryRuntime runtime) {
            if (!runtime.IsGlobalComputed(13)) {
                runtime.SetGlobalValue(13, Init(runtime));
            }
            return System.Convert.ToInt32(runtime.GetGlobalValue(13));
        }
        
        /// <summary>
        /// Builds the manufacturer folder name as "M-" plus manifacturer converted to text, so a
        /// value of 12 gives "M-12", and caches it in slot 14. HardwareXml, ProductRef and
        /// ProductXml all build paths or prefixes from this string.
        /// </summary>
        private static String ManString(XmlQueryRuntime runtime) {
            if (!runtime.IsGlobalComputed(14)) {
                runtime.SetGlobalValue(14, "M-" + XsltConvert.ToString(manifacturer(runtime)));
            }
            return ((String)(runtime.GetGlobalValue(14)));
        }
        
        /// <summary>
        /// Loads Hardware.xml from the manufacturer folder under relpath and caches the result in
        /// slot 15 as a sequence of at most one document node. ProductRef and ProductId both
        /// iterate this list.
        /// </summary>
        private static IList<XPathNavigator> HardwareXml(XmlQueryRuntime runtime) {
            XmlQueryNodeSequence sequence = default(XmlQueryNodeSequence);
            if (!runtime.IsGlobalComputed(15)) {
                XmlQueryRuntime target = runtime;
                int slot = 15;
                sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
                XmlQueryNodeSequence results = sequence;
                // The path is plain concatenation, so relpath "data/" and ManString "M-12" request
                // "data/M-12/Hardware.xml". No separator is added after relpath. GetDataSource
                // resolves the relative path against the base URI passed as its second argument.
                XPathNavigator document = runtime.ExternalContext.GetDataSource(XsltConvert.ToString(relpath(runtime)) + ManString(runtime) + "/Hardware.xml", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl");
                // A null document leaves the sequence empty, and the empty sequence is still
                // stored below. A missing file is therefore not requested again for this runtime,
                // and the product lookups built on it find nothing.
                if (document != null) {
                    results.AddClone(document);
                    results = sequence;
                }
                target.SetGlobalValue(slot, sequence);
            }
            return ((IList<XPathNavigator>)(runtime.GetGlobalValue(15)));
        }
        
        /// <summary>
        /// Collects reference attributes from the hardware documents and caches them in slot 16, in
        /// traversal order. An attribute is kept when its value starts with ManString + "_A-" +
        /// appid. With "M-12" and appid "0A1B", for example, "M-12_A-0A1B-20" is kept and
        /// "M-12_A-0A1C-20" is not.
        /// </summary>
        private static IList<XPathNavigator> ProductRef(XmlQueryRuntime runtime) {
            XmlQueryNodeSequence sequence = default(XmlQueryNodeSequence);
            ElementContentIterator rootIterator = default(ElementContentIterator);
            ElementContentIterator dataIterator = default(ElementContentIterator);
            ElementContentIterator manufacturerIterator = default(ElementContentIterator);
            ElementContentIterator hardwareListIterator = default(ElementContentIterator);
            ElementContentIterator hardwareIterator = default(ElementContentIterator);
            ElementContentIterator programListIterator = default(ElementContentIterator);
            ElementContentIterator programIterator = default(ElementContentIterator);
            ElementContentIterator programRefIterator = default(ElementContentIterator);
            XPathNavigator refAttribute = default(XPathNavigator);
            if (!runtime.IsGlobalComputed(16)) {
                XmlQueryRuntime target = runtime;
                int slot = 16;
                sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
                XmlQueryNodeSequence results = sequence;
                IList<XPathNavigator> hardware = HardwareXml(runtime);
                for (int index = 0; index < hardware.Count; index++) {
                    XPathNavigator document = hardware[index];
                    // Eight nested child-element walks follow a fixed path. Element names come
                    // from the runtime's atomized name table by index, all in the namespace at
                    // index 1. The fourth and fifth levels both use name 4, so that element name
                    // must appear nested twice for anything to be found.
                    rootIterator.Create(document, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                    for (; rootIterator.MoveNext(); ) {
                        dataIterator.Create(rootIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                        for (; dataIterator.MoveNext(); ) {
                            manufacturerIterator.Create(dataIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                            for (; manufacturerIterator.MoveNext(); ) {
                                hardwareListIterator.Create(manufacturerIterator.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                for (; hardwareListIterator.MoveNext(); ) {
                                    hardwareIterator.Create(hardwareListIterator.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                    for (; hardwareIterator.MoveNext(); ) {
                                        programListIterator.Create(hardwareIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                                        for (; programListIterator.MoveNext(); ) {
                                            programIterator.Create(programListIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                                            for (; programIterator.MoveNext(); ) {
                                                programRefIterator.Create(programIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                                for (; programRefIterator.MoveNext(); ) {
                                                    // refAttribute is set from the current element
                                                    // through SyncToNavigator, then moved to the
                                                    // attribute named by index 8. Elements without that
                                                    // attribute add nothing.
                                                    refAttribute = SyncToNavigator(refAttribute, programRefIterator.Current);
                                                    if (refAttribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9))) {
                                                        // ManString is built once and read from slot 14 on
                                                        // every later test. Each matching attribute is added
                                                        // as its own clone, so several program references in
                                                        // one document can all be kept.
                                                        if (XsltFunctions.StartsWith(refAttribute.Value, ManString(runtime) + "_A-" + XsltConvert.ToString(appid(runtime)))) {
                                                            results.AddClone(refAttribute);
                                                            results = sequence;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The sequence is stored even when it is empty, so a document with no matching
                // references yields an empty list from every later call.
                target.SetGlobalValue(slot, sequence);
            }
            return ((IList<XPathNavigator>)(runtime.GetGlobalValue(16)));
        }
        
        /// <summary>
        /// Returns, cached in slot 17, the id attributes (name index 12) of product elements under
        /// each hardware element whose program references include a value also listed by
        /// ProductRef. The walk to the references follows the same path as in ProductRef, and the
        /// product walk then runs under the same hardware element that matched.
        /// </summary>
        private static IList<XPathNavigator> ProductId(XmlQueryRuntime runtime) {
            XmlQueryNodeSequence sequence = default(XmlQueryNodeSequence);
            ElementContentIterator rootIterator = default(ElementContentIterator);
            ElementContentIterator dataIterator = default(ElementContentIterator);
            ElementContentIterator manufacturerIterator = default(ElementContentIterator);
            ElementContentIterator hardwareListIterator = default(ElementContentIterator);
            ElementContentIterator hardwareIterator = default(ElementContentIterator);
            ElementContentIterator programListIterator = default(ElementContentIterator);
            ElementContentIterator programIterator = default(ElementContentIterator);
            ElementContentIterator programRefIterator = default(ElementContentIterator);
            XPathNavigator refAttribute = default(XPathNavigator);
            ElementContentIterator productListIterator = default(ElementContentIterator);
            ElementContentIterator productIterator = default(ElementContentIterator);
            XPathNavigator idAttribute = default(XPathNavigator);
            if (!runtime.IsGlobalComputed(17)) {
                XmlQueryRuntime target = runtime;
                int slot = 17;
                sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
                XmlQueryNodeSequence results = sequence;
                IList<XPathNavigator> hardware = HardwareXml(runtime);
                for (int index = 0; index < hardware.Count; index++) {
                    XPathNavigator document = hardware[index];
                    rootIterator.Create(document, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                    for (; rootIterator.MoveNext(); ) {
                        dataIterator.Create(rootIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                        for (; dataIterator.MoveNext(); ) {
                            manufacturerIterator.Create(dataIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                            for (; manufacturerIterator.MoveNext(); ) {
                                hardwareListIterator.Create(manufacturerIterator.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                for (; hardwareListIterator.MoveNext(); ) {
                                    hardwareIterator.Create(hardwareListIterator.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                    for (; hardwareIterator.MoveNext(); ) {
                                        // matched is reset for each hardware element. Once it is
                                        // set, the !matched guards end all three program loops,
                                        // while the break below leaves only the scan over
                                        // ProductRef.
                                        bool matched = false;
                                        programListIterator.Create(hardwareIterator.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                                        for (; !matched && programListIterator.MoveNext(); ) {
                                            programIterator.Create(programListIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                                            for (; !matched && programIterator.MoveNext(); ) {
                                                programRefIterator.Create(programIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                                                for (; !matched && programRefIterator.MoveNext(); ) {
                                                    refAttribute = SyncToNavigator(refAttribute, programRefIterator.Current);
                                                    if (refAttribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9))) {
                                                        // ProductRef is called once per attribute, but after
                                                        // its first call it returns the stored slot-16 list
                                                        // without walking the documents again. The match
                                                        // uses exact string equality.
                                                        IList<XPathNavigator> productRefs = ProductRef(runtime);
                                                        for (int refIndex = 0; refIndex < productRefs.Count; refIndex++) {
                                                            if (string.Equals(refAttribute.Value, productRefs[refIndex].Value)) {
                                                                matched = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Ids are collected only for matched hardware, from the
                                        // elements named by indexes 10 and 11 beneath it. One
                                        // hardware element can add several ids, and each matched
                                        // hardware element adds its own.
                                        if (matched) {
                                            productListIterator.Create(hardwareIterator.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                                            for (; productListIterator.MoveNext(); ) {
                                                productIterator.Create(productListIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                                                for (; productIterator.MoveNext(); ) {
                                                    idAttribute = SyncToNavigator(idAttribute, productIterator.Current);
                                                    if (idAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                                                        results.AddClone(idAttribute);
                                                        results = sequence;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                target.SetGlobalValue(slot, sequence);
            }
            return ((IList<XPathNavigator>)(runtime.GetGlobalValue(17)));
        }
        
        /// <summary>
        /// Loads the program file named by the first ProductRef value from the manufacturer folder
        /// and caches it in slot 18 as at most one document. For example, relpath "data/",
        /// ManString "M-12" and first reference "M-12_A-0A1B" give "data/M-12/M-12_A-0A1B.xml".
        /// </summary>
        private static IList<XPathNavigator> ProductXml(XmlQueryRuntime runtime) {
            XmlQueryNodeSequence sequence = default(XmlQueryNodeSequence);
            if (!runtime.IsGlobalComputed(18)) {
                XmlQueryRuntime target = runtime;
                int slot = 18;
                sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
                XmlQueryNodeSequence results = sequence;
                string basePath = XsltConvert.ToString(relpath(runtime));
                string folder = ManString(runtime) + "/";
                // The index goes from -1 to 0, so only the first reference is used. When
                // ProductRef is empty, the name part is "" and the request is for ".xml" inside
                // the manufacturer folder.
                int index = -1;
                IList<XPathNavigator> productRefs = ProductRef(runtime);
                index = (index + 1);
                XPathNavigator document = runtime.ExternalContext.GetDataSource(basePath + folder + ((index >= productRefs.Count) ? "" : productRefs[index].Value) + ".xml", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl");
                // A null document stores an empty sequence, just as in HardwareXml, and no later
                // call tries the load again.
                if (document != null) {
                    results.AddClone(document);
                    results = sequence;
                }
                target.SetGlobalValue(slot, sequence);
            }
            return ((IList<XPathNavigator>)(runtime.GetGlobalValue(18)));
        }
        
        /// <summary>
        /// Builds and caches in slot 19 a tree made by WriteNumberedElements from MAX_ZONES with the names "item" and
        /// "n". RoomsSet and AllElementsSet do the same for rooms and elements in slots 20 and 21.
        /// </summary>
        private static XPathNavigator ZonesSet(XmlQueryRuntime runtime) {
            if (!runtime.IsGlobalComputed(19)) {
                XmlQueryRuntime target = runtime;
                int slot = 19;
                XmlQueryOutput output = default(XmlQueryOutput);
                // The numbered tree is built in its own result-tree fragment and the finished
                // navigator is stored. Every later call returns that same tree, and MAX_ZONES is
                // read only on the first call.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                // WriteNumberedElements receives the names "item" and "n" as text fragments built
                // by TextRtfConstruction, together with the count from MAX_ZONES.
                WriteNumberedElements(runtime, MAX_ZONES(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
                target.SetGlobalValue(slot, runtime.EndRtfConstruction(out output));
            }
            return ((XPathNavigator)(runtime.GetGlobalValue(19)));
        }
        
        /// <summary>
        /// Follows the same steps as ZonesSet, with the count from MAX_ROOMS, which is read only
        /// when slot 20 is first filled.
        /// </summary>
        private static XPathNavigator RoomsSet(XmlQueryRuntime runtime) {
            if (!runtime.IsGlobalComputed(20)) {
                XmlQueryRuntime target = runtime;
                int slot = 20;
                XmlQueryOutput output = default(XmlQueryOutput);
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                WriteNumberedElements(runtime, MAX_ROOMS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
                target.SetGlobalValue(slot, runtime.EndRtfConstruction(out output));
            }
            return ((XPathNavigator)(runtime.GetGlobalValue(20)));
        }
        
        /// <summary>
        /// Follows the same steps again, with MAX_ELEMENTS and slot 21. The stored navigator is
        /// returned unchanged on every later call.
        /// </summary>
        private static XPathNavigator AllElementsSet(XmlQueryRuntime runtime) {
            if (!runtime.IsGlobalComputed(21)) {
                XmlQueryRuntime target = runtime;
                int slot = 21;
                XmlQueryOutput output = default(XmlQueryOutput);
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                WriteNumberedElements(runtime, MAX_ELEMENTS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
                target.SetGlobalValue(slot, runtime.EndRtfConstruction(out output));
            }
            return ((XPathNavigator)(runtime.GetGlobalValue(21)));
        }
    }
}
