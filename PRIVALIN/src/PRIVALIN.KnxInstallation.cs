/*
 * Implements an XSLT transform on the System.Xml.Xsl runtime that turns a KNX project export into
 * a knxinstallation document. RootNodeTemplate gathers the project id, the project name and the
 * device instances whose ProductRefId matches ProductId, and passes them on through
 * CallWriteKnxInstallation. WriteKnxInstallation writes the options, then registers each block in
 * use with the Script1 extension object. It reads each block's stored function and room back from
 * that object while nesting zones, rooms and blocks, and then writes the alarm, notification,
 * scene and energy sections. WriteParameterValue and WriteComObjGroupAddresses answer lookups by
 * walking the product XML and the device nodes in app. All writing goes through runtime.Output,
 * which result-tree-fragment construction temporarily redirects.
 */
namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl.CompiledQuery;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN {
        
        /// <summary>
        /// Writes the value of the application parameter whose Name is the string value of name:
        /// the Value of the device's ParameterInstanceRef that refers to it through a
        /// ParameterRef, or else the Value the application program gives the parameter.
        /// </summary>
        private static void WriteParameterValue(XmlQueryRuntime runtime, IList<XPathNavigator> app, XPathNavigator name) {
            XmlQueryOutput output = runtime.Output;
            // These iterator structs start empty and are reset by each Create call, so one
            // variable serves every pass at its level of the walk.
            ElementContentIterator rootIterator = default(ElementContentIterator);
            ElementContentIterator dataIterator = default(ElementContentIterator);
            ElementContentIterator manufacturerIterator = default(ElementContentIterator);
            ElementContentIterator programListIterator = default(ElementContentIterator);
            ElementContentIterator programIterator = default(ElementContentIterator);
            ElementContentIterator staticIterator = default(ElementContentIterator);
            ElementContentIterator parameterListIterator = default(ElementContentIterator);
            ElementContentIterator parameterIterator = default(ElementContentIterator);
            ElementContentIterator refListIterator = default(ElementContentIterator);
            ElementContentIterator refIterator = default(ElementContentIterator);
            DescendantIterator instanceListIterator = default(DescendantIterator);
            DescendantIterator instanceIterator = default(DescendantIterator);
            XPathNavigator attribute = default(XPathNavigator);
            // These stay null until found and gate the loops below. The first Parameter matched
            // and the first ParameterRef found for it therefore win across all product roots and
            // programs.
            XPathNavigator parameterId = null;
            XPathNavigator parameterValue = null;
            XPathNavigator refId = null;
            // The key is the name node's string value. It is compared with exact ordinal string
            // equality, so case and spacing must match.
            String key = name.Value;
            // Every product root is walked. The nested loops descend a fixed chain of child
            // elements to each staticIterator section, where both searches below run.
            IList<XPathNavigator> productRoots = ProductXml(runtime);
            for (int index = 0; index < productRoots.Count; index++) {
                rootIterator.Create(productRoots[index], runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (rootIterator.MoveNext()) {
                    dataIterator.Create(rootIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (dataIterator.MoveNext()) {
                        manufacturerIterator.Create(dataIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (manufacturerIterator.MoveNext()) {
                            programListIterator.Create(manufacturerIterator.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                            while (programListIterator.MoveNext()) {
                                programIterator.Create(programListIterator.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                                while (programIterator.MoveNext()) {
                                    staticIterator.Create(programIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
                                    while (staticIterator.MoveNext()) {
                                        // Parameter[@Name = $name]: the first match gives the id and the default value.
                                        parameterListIterator.Create(staticIterator.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
                                        // Once parameterId is set, no later parameter list is
                                        // searched. A matching Parameter without an Id leaves
                                        // parameterId null, so the search goes on and a later
                                        // match may replace parameterValue.
                                        while (parameterId == null && parameterListIterator.MoveNext()) {
                                            parameterIterator.Create(parameterListIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
                                            while (parameterIterator.MoveNext()) {
                                                // attribute is reused. It is moved onto the current
                                                // element and then onto one of its attributes, and
                                                // MoveToParent brings it back to the element before
                                                // another attribute is read.
                                                attribute = SyncToNavigator(attribute, parameterIterator.Current);
                                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(9)) && String.Equals(attribute.Value, key)) {
                                                    attribute.MoveToParent();
                                                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                                                        // Clone keeps the found attribute, because attribute
                                                        // itself is moved again on the next element.
                                                        parameterId = attribute.Clone();
                                                    }
                                                    attribute.MoveToParent();
                                                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(9))) {
                                                        parameterValue = attribute.Clone();
                                                    }
                                                    // Stops at the first name match in this list. The
                                                    // enclosing loop also ends if that match had an Id.
                                                    break;
                                                }
                                            }
                                        }
                                        // ParameterRef[@RefId = $parameter/@Id]/@Id
                                        refListIterator.Create(staticIterator.Current, runtime.GetAtomizedName(29), runtime.GetAtomizedName(1));
                                        // Runs in this section and in every later section visited
                                        // until a ref is found, so the ParameterRef need not sit
                                        // in the same program section as the Parameter.
                                        while (parameterId != null && refId == null && refListIterator.MoveNext()) {
                                            refIterator.Create(refListIterator.Current, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                                            while (refIterator.MoveNext()) {
                                                attribute = SyncToNavigator(attribute, refIterator.Current);
                                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9)) && String.Equals(attribute.Value, parameterId.Value)) {
                                                    attribute.MoveToParent();
                                                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                                                        refId = attribute.Clone();
                                                    }
                                                    break;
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
            // Without a ParameterRef the device's instances are not consulted, and only the
            // default value can be written.
            if (refId != null) {
                // $app//k:ParameterInstanceRefs//k:ParameterInstanceRef[@RefId = $ref/@Id]/@Value
                for (int index = 0; index < app.Count; index++) {
                    // These descendant walks leave out the start node. The first instance with a
                    // matching RefId that also carries a Value attribute decides the result.
                    instanceListIterator.Create(app[index], runtime.GetNameFilter(2), false);
                    while (instanceListIterator.MoveNext()) {
                        instanceIterator.Create(instanceListIterator.Current, runtime.GetNameFilter(1), false);
                        while (instanceIterator.MoveNext()) {
                            attribute = SyncToNavigator(attribute, instanceIterator.Current);
                            if (attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9)) && String.Equals(attribute.Value, refId.Value)) {
                                attribute.MoveToParent();
                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(9))) {
                                    // Returning here keeps the default below from also being
                                    // written. For example, a Parameter with Id P1 and Value "1",
                                    // a ParameterRef with Id R1 and RefId P1, and an instance with
                                    // RefId R1 and Value "3" write "3". With no such instance, the
                                    // method writes "1".
                                    output.WriteString(attribute.Value);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // With neither an instance value nor a default, nothing is written and the caller sees
            // an empty string.
            if (parameterValue != null) {
                output.WriteString(parameterValue.Value);
            }
        }
        
        /// <summary>
        /// Writes the group address (the Address number) that the device sends communication
        /// object number num to: ComObject[@Number = num] in the application program, its
        /// ComObjectRef, the device's ComObjectInstanceRef for that ref and its Connectors/Send
        /// GroupAddressRefId, looked up among the project's GroupAddresses. Several addresses are
        /// separated by a space; an object that is not connected writes nothing.
        /// </summary>
        private static void WriteComObjGroupAddresses(XmlQueryRuntime runtime, IList<XPathNavigator> app, IList<XPathItem> num) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator rootIterator = default(ElementContentIterator);
            ElementContentIterator dataIterator = default(ElementContentIterator);
            ElementContentIterator manufacturerIterator = default(ElementContentIterator);
            ElementContentIterator programListIterator = default(ElementContentIterator);
            ElementContentIterator programIterator = default(ElementContentIterator);
            ElementContentIterator staticIterator = default(ElementContentIterator);
            ElementContentIterator tableIterator = default(ElementContentIterator);
            ElementContentIterator objectIterator = default(ElementContentIterator);
            ElementContentIterator refListIterator = default(ElementContentIterator);
            ElementContentIterator refIterator = default(ElementContentIterator);
            DescendantIterator instanceListIterator = default(DescendantIterator);
            DescendantIterator instanceIterator = default(DescendantIterator);
            DescendantIterator connectorsIterator = default(DescendantIterator);
            DescendantIterator sendIterator = default(DescendantIterator);
            ElementContentIterator projectRootIterator = default(ElementContentIterator);
            ElementContentIterator projectIterator = default(ElementContentIterator);
            ElementContentIterator installationListIterator = default(ElementContentIterator);
            ElementContentIterator installationIterator = default(ElementContentIterator);
            ElementContentIterator addressListIterator = default(ElementContentIterator);
            DescendantIterator addressIterator = default(DescendantIterator);
            XPathNavigator attribute = default(XPathNavigator);
            XPathNavigator objectId = null;
            XPathNavigator refId = null;
            // Both num and each Number attribute are converted to double, so "7" and "7.0" match.
            // A non-numeric value becomes NaN, which equals nothing, so no object is found and
            // nothing is written.
            Double number = XsltConvert.ToDouble(num);
            // Controls the separator: a space is written before every address except the first.
            Boolean first = true;
            IList<XPathNavigator> productRoots = ProductXml(runtime);
            for (int index = 0; index < productRoots.Count; index++) {
                rootIterator.Create(productRoots[index], runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (rootIterator.MoveNext()) {
                    dataIterator.Create(rootIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (dataIterator.MoveNext()) {
                        manufacturerIterator.Create(dataIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (manufacturerIterator.MoveNext()) {
                            programListIterator.Create(manufacturerIterator.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                            while (programListIterator.MoveNext()) {
                                programIterator.Create(programListIterator.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                                while (programIterator.MoveNext()) {
                                    staticIterator.Create(programIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
                                    while (staticIterator.MoveNext()) {
                                        // ComObjectTable/ComObject[@Number = $num]/@Id
                                        tableIterator.Create(staticIterator.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(1));
                                        // Uses the same first-match rule as WriteParameterValue:
                                        // once a ComObject with an Id is found, no further table
                                        // is searched.
                                        while (objectId == null && tableIterator.MoveNext()) {
                                            objectIterator.Create(tableIterator.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(1));
                                            while (objectIterator.MoveNext()) {
                                                attribute = SyncToNavigator(attribute, objectIterator.Current);
                                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(9)) && XsltConvert.ToDouble(attribute.Value) == number) {
                                                    attribute.MoveToParent();
                                                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                                                        objectId = attribute.Clone();
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        // ComObjectRefs/ComObjectRef[@RefId = $object/@Id]/@Id
                                        refListIterator.Create(staticIterator.Current, runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
                                        // Keeps looking in later sections until a ComObjectRef
                                        // whose RefId equals the object's Id turns up.
                                        while (objectId != null && refId == null && refListIterator.MoveNext()) {
                                            refIterator.Create(refListIterator.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(1));
                                            while (refIterator.MoveNext()) {
                                                attribute = SyncToNavigator(attribute, refIterator.Current);
                                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9)) && String.Equals(attribute.Value, objectId.Value)) {
                                                    attribute.MoveToParent();
                                                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                                                        refId = attribute.Clone();
                                                    }
                                                    break;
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
            // When the number is unknown or no ComObjectRef refers to the object, the method
            // writes nothing.
            if (refId == null) {
                return;
            }
            for (int index = 0; index < app.Count; index++) {
                // $app//k:ComObjectInstanceRefs//k:ComObjectInstanceRef[@RefId = $ref/@Id]//k:Connectors//k:Send
                instanceListIterator.Create(app[index], runtime.GetNameFilter(6), false);
                while (instanceListIterator.MoveNext()) {
                    instanceIterator.Create(instanceListIterator.Current, runtime.GetNameFilter(5), false);
                    while (instanceIterator.MoveNext()) {
                        attribute = SyncToNavigator(attribute, instanceIterator.Current);
                        // Skips instances that have no RefId or a different RefId; their
                        // Connectors are not searched.
                        if (!attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(9)) || !String.Equals(attribute.Value, refId.Value)) {
                            continue;
                        }
                        connectorsIterator.Create(instanceIterator.Current, runtime.GetNameFilter(4), false);
                        while (connectorsIterator.MoveNext()) {
                            sendIterator.Create(connectorsIterator.Current, runtime.GetNameFilter(3), false);
                            while (sendIterator.MoveNext()) {
                                attribute = SyncToNavigator(attribute, sendIterator.Current);
                                // A Send without a GroupAddressRefId adds nothing.
                                if (!attribute.MoveToAttribute(runtime.GetAtomizedName(43), runtime.GetAtomizedName(9))) {
                                    continue;
                                }
                                // Copied to a string because attribute is moved to the document
                                // root next and reused for the address search.
                                String addressRef = attribute.Value;
                                // /k:KNX/k:Project/k:Installations/k:Installation/k:GroupAddresses//k:GroupAddress[@Id = $send/@GroupAddressRefId]/@Address
                                attribute.MoveToRoot();
                                projectRootIterator.Create(attribute, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                                while (projectRootIterator.MoveNext()) {
                                    projectIterator.Create(projectRootIterator.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                                    while (projectIterator.MoveNext()) {
                                        installationListIterator.Create(projectIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                                        while (installationListIterator.MoveNext()) {
                                            installationIterator.Create(installationListIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                                            while (installationIterator.MoveNext()) {
                                                addressListIterator.Create(installationIterator.Current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(1));
                                                while (addressListIterator.MoveNext()) {
                                                    addressIterator.Create(addressListIterator.Current, runtime.GetNameFilter(7), false);
                                                    while (addressIterator.MoveNext()) {
                                                        attribute = SyncToNavigator(attribute, addressIterator.Current);
                                                        // There is no break, so every GroupAddress whose Id
                                                        // matches is written, and duplicate Ids would repeat
                                                        // an address.
                                                        if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9)) && String.Equals(attribute.Value, addressRef)) {
                                                            attribute.MoveToParent();
                                                            if (attribute.MoveToAttribute(runtime.GetAtomizedName(44), runtime.GetAtomizedName(9))) {
                                                                // For example, two Sends that point at group
                                                                // addresses with Address 2049 and 2050 write "2049
                                                                // 2050".
                                                                if (!first) {
                                                                    output.WriteString(" ");
                                                                }
                                                                output.WriteString(attribute.Value);
                                                                first = false;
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
            }
        }

        /// <summary>
        /// The "/" template: binds the project id, the project name and the device instances of
        /// the application's products, then writes the configuration through CallWriteKnxInstallation.
        /// </summary>
        private static void RootNodeTemplate(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator rootIterator = default(ElementContentIterator);
            ElementContentIterator projectIterator = default(ElementContentIterator);
            ElementContentIterator informationIterator = default(ElementContentIterator);
            ElementContentIterator installationListIterator = default(ElementContentIterator);
            ElementContentIterator installationIterator = default(ElementContentIterator);
            DescendantIterator deviceIterator = default(DescendantIterator);
            XPathNavigator attribute = default(XPathNavigator);
            // Empty sequences that the walk below fills; they are passed on as the template's
            // variables.
            XmlQueryNodeSequence ProjectId = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence ProjectName = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence AppDev = XmlQueryNodeSequence.CreateOrReuse(null);
            // Read once, before the walk, and compared against every device instance.
            IList<XPathNavigator> productIds = ProductId(runtime);
            rootIterator.Create(node, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (rootIterator.MoveNext()) {
                projectIterator.Create(rootIterator.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                while (projectIterator.MoveNext()) {
                    // k:KNX/k:Project/@Id
                    attribute = SyncToNavigator(attribute, projectIterator.Current);
                    // Every Project element that has an Id adds one item, so ProjectId can hold
                    // several values.
                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(9))) {
                        ProjectId.AddClone(attribute);
                    }
                    // k:KNX/k:Project/k:ProjectInformation/@Name
                    informationIterator.Create(projectIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                    while (informationIterator.MoveNext()) {
                        attribute = SyncToNavigator(attribute, informationIterator.Current);
                        if (attribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(9))) {
                            ProjectName.AddClone(attribute);
                        }
                    }
                    // k:KNX/k:Project/k:Installations/k:Installation//k:DeviceInstance[@ProductRefId = $ProductId]
                    installationListIterator.Create(projectIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(1));
                    while (installationListIterator.MoveNext()) {
                        installationIterator.Create(installationListIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                        while (installationIterator.MoveNext()) {
                            // Finds device instances at any depth under each Installation, not
                            // only direct children.
                            deviceIterator.Create(installationIterator.Current, runtime.GetNameFilter(0), false);
                            while (deviceIterator.MoveNext()) {
                                attribute = SyncToNavigator(attribute, deviceIterator.Current);
                                if (attribute.MoveToAttribute(runtime.GetAtomizedName(17), runtime.GetAtomizedName(9))) {
                                    // A device is kept if its ProductRefId equals any ProductId
                                    // value. The break adds it once even when that id is listed
                                    // twice.
                                    for (int index = 0; index < productIds.Count; index++) {
                                        if (String.Equals(attribute.Value, productIds[index].Value)) {
                                            AppDev.AddClone(deviceIterator.Current);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Any of the collected sequences may be empty. They are passed on together with node,
            // the document root.
            CallWriteKnxInstallation(runtime, ProjectId, ProjectName, AppDev, node);
        }
        
        /// <summary>
        /// Writes the knxinstallation document: the options, then the blocks of the device sorted
        /// into zones and rooms (each block whose function is not 0 is registered with the script
        /// object first, with its function and associated room), the burglar alarm, the
        /// notifications, the scenes and the energy counters.
        /// </summary>
        private static void WriteKnxInstallation(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathNavigator> AppDev, IList<XPathNavigator> ProjectName, IList<XPathNavigator> ProjectId) {
            XmlQueryOutput output = runtime.Output;
            // Shared state for the whole method: blocks registered in the first pass are read back
            // from this object for each room.
            Script1 script = (Script1)runtime.GetEarlyBoundObject(0);
            NodeKindContentIterator elementIterator = default(NodeKindContentIterator);
            NodeKindContentIterator zoneIterator = default(NodeKindContentIterator);
            NodeKindContentIterator roomIterator = default(NodeKindContentIterator);
            NodeKindContentIterator itemIterator = default(NodeKindContentIterator);
            XPathNavigator attribute = default(XPathNavigator);
            output.WriteStartElement("", "knxinstallation", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            output.WriteNamespaceDeclaration("k", "http://knx.org/xml/project/11");
            output.WriteNamespaceDeclaration("s", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd/scripts");
            output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
            output.WriteNamespaceDeclaration("exslt", "http://exslt.org/common");
            output.WriteStartAttributeUnchecked("name");
            // Only the first project name is used. With no project name, the attribute is written
            // empty.
            output.WriteStringUnchecked(((0 >= ProjectName.Count) ? "" : ProjectName[0].Value));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("version");
            output.WriteStringUnchecked("1.1");
            output.WriteEndAttributeUnchecked();
            // Options is written before any block, so it comes first under knxinstallation.
            Options(runtime, node, AppDev);
            
            // Blocks: s:setFunction, s:setAssociatedRoom and s:appendElement for each block in use.
            elementIterator.Create(XsltConvert.ToNodeSet(AllElementsSet(runtime))[0], XPathNodeType.Element);
            while (elementIterator.MoveNext()) {
                // Holds the block's attribute, or stays empty if the element lacks that attribute.
                XmlQueryNodeSequence block = XmlQueryNodeSequence.CreateOrReuse(null);
                attribute = SyncToNavigator(attribute, elementIterator.Current);
                if (attribute.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9))) {
                    block.AddClone(attribute);
                }
                // StartRtfConstruction points output at a result tree fragment, so the text
                // WriteBlockFunction writes is captured rather than emitted. EndRtfConstruction
                // restores output and returns the fragment. The local must be reassigned through
                // out each time, or later writes would go to the wrong target.
                runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                WriteBlockFunction(runtime, AppDev, block);
                XPathNavigator function = runtime.EndRtfConstruction(out output);
                // An empty value or "0" means the block is unused. Such a block is not registered
                // and never appears in any room. For example, "0" is skipped, while "4" is
                // registered with the room that its parameter names.
                if (function.Value.Length != 0 && !String.Equals(function.Value, "0")) {
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                    WriteBlockAssociatedRoomParameter(runtime, AppDev, block);
                    XPathNavigator room = runtime.EndRtfConstruction(out output);
                    // The function and the room are stored before appendElement adds the block to
                    // the list that getElementsPathNavigator returns.
                    script.setFunction(block[0].Value, function.Value);
                    script.setAssociatedRoom(block[0].Value, room.Value);
                    script.appendElement(block[0].Value);
                }
            }
            // "elements" holds the registered count. "processed-elements" starts at 0 and grows by
            // one for each block written under a room.
            script.store("elements", script.getElementCount());
            script.store("processed-elements", 0);
            XPathNavigator elements = script.getElementsPathNavigator();
            // elements is iterated for every room below, so a null result stops the transform with
            // this message.
            if (elements == null) {
                runtime.ThrowException("Extension functions cannot return null values.");
            }
            
            // Zones, their rooms (Room_<n>_Associated_Zone) and the rooms' blocks.
            output.WriteStartElement("", "zones", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            // Each zone in ZonesSet opens a zone element with its id and two-line name, followed
            // by its rooms.
            zoneIterator.Create(XsltConvert.ToNodeSet(ZonesSet(runtime))[0], XPathNodeType.Element);
            while (zoneIterator.MoveNext()) {
                // Cloned so that moving to the attribute leaves the iterator's position alone;
                // zone.Value is then the zone id.
                XPathNavigator zone = zoneIterator.Current.Clone();
                zone.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                output.WriteStartElement("", "zone", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteStartAttributeUnchecked("id");
                output.WriteStringUnchecked(zone.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("name");
                // The name is two parameter values joined by a newline. For zone 2 the parameters
                // are Zone_2_Name_Line_1 and Zone_2_Name_Line_2.
                WriteParameterValue(runtime, AppDev, runtime.TextRtfConstruction("Zone_" + zone.Value + "_Name_Line_1", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                output.WriteStringUnchecked("\n");
                WriteParameterValue(runtime, AppDev, runtime.TextRtfConstruction("Zone_" + zone.Value + "_Name_Line_2", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                output.WriteEndAttributeUnchecked();
                output.WriteStartElement("", "rooms", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                // Every room is tested against every zone, and a room is nested only under the
                // zone that its parameter names.
                roomIterator.Create(XsltConvert.ToNodeSet(RoomsSet(runtime))[0], XPathNodeType.Element);
                while (roomIterator.MoveNext()) {
                    XPathNavigator room = roomIterator.Current.Clone();
                    room.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                    // The associated-zone value is captured in a fragment and compared as a string
                    // with the zone id. Room_5_Associated_Zone = "2" puts room 5 under zone 2,
                    // while "02" matches no zone and the room is written nowhere.
                    runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
                    WriteParameterValue(runtime, AppDev, runtime.TextRtfConstruction("Room_" + room.Value + "_Associated_Zone", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    if (!String.Equals(runtime.EndRtfConstruction(out output).Value, zone.Value)) {
                        continue;
                    }
                    output.WriteStartElement("", "room", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                    output.WriteStartAttributeUnchecked("id");
                    output.WriteStringUnchecked(room.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("name");
                    WriteParameterValue(runtime, AppDev, runtime.TextRtfConstruction("Room_" + room.Value + "_Name_Line_1", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    output.WriteStringUnchecked("\n");
                    WriteParameterValue(runtime, AppDev, runtime.TextRtfConstruction("Room_" + room.Value + "_Name_Line_2", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartElement("", "elements", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                    // elementIterator is reset over the registered blocks for each room. The first
                    // pass has finished by now, so its position is no longer needed.
                    elementIterator.Create(elements, XPathNodeType.Element);
                    while (elementIterator.MoveNext()) {
                        XmlQueryNodeSequence block = XmlQueryNodeSequence.CreateOrReuse(null);
                        attribute = SyncToNavigator(attribute, elementIterator.Current);
                        // A block goes into this room only when the room stored by
                        // setAssociatedRoom equals the room id, compared as strings.
                        if (!attribute.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9)) || !String.Equals(System.Convert.ToString(script.getAssociatedRoom(attribute.Value)), room.Value)) {
                            continue;
                        }
                        block.AddClone(attribute);
                        // The function from the script and the room id are passed as typed atomic
                        // values, along with the block, zone and room nodes.
                        XmlQueryItemSequence function = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(System.Convert.ToString(script.getFunction(attribute.Value)), 2, runtime));
                        XmlQueryItemSequence value = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(room.Value, 2, runtime));
                        XmlQueryNodeSequence roomId = XmlQueryNodeSequence.CreateOrReuse(null, room);
                        WriteFunctionElement(runtime, function, value, block, zone, room, roomId, elementIterator.Current, elements, block, ProjectId, ProjectName, AppDev, node);
                        // processed-elements grows by one per written block. Blocks whose room
                        // lies in no zone are never counted.
                        script.increment("processed-elements");
                        script.updateProgress();
                    }
                    // Closes elements, then room.
                    output.WriteEndElement();
                    output.WriteEndElement();
                }
                // Closes rooms, then zone.
                output.WriteEndElement();
                output.WriteEndElement();
            }
            // Closes zones.
            output.WriteEndElement();
            
            output.WriteStartElement("", "burglar-alarm", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            // Burglar_Group writes the contents of burglar-alarm.
            Burglar_Group(runtime, AppDev);
            output.WriteEndElement();
            
            output.WriteStartElement("", "notifications", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            // WriteNumberedElements builds a fragment from MAX_NOTIFICATIONS. The attribute of
            // each element child is passed to WriteNotification, one notification per item.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
            WriteNumberedElements(runtime, MAX_NOTIFICATIONS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
            itemIterator.Create(XsltConvert.ToNodeSet(runtime.EndRtfConstruction(out output))[0], XPathNodeType.Element);
            while (itemIterator.MoveNext()) {
                attribute = SyncToNavigator(attribute, itemIterator.Current);
                attribute.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                WriteNotification(runtime, AppDev, XmlQueryNodeSequence.CreateOrReuse(null, attribute));
            }
            output.WriteEndElement();
            
            output.WriteStartElement("", "scenes", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            // Same pattern as the notifications, using MAX_SCENES and WriteScene.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
            WriteNumberedElements(runtime, MAX_SCENES(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
            itemIterator.Create(XsltConvert.ToNodeSet(runtime.EndRtfConstruction(out output))[0], XPathNodeType.Element);
            while (itemIterator.MoveNext()) {
                attribute = SyncToNavigator(attribute, itemIterator.Current);
                attribute.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                WriteScene(runtime, AppDev, XmlQueryNodeSequence.CreateOrReuse(null, attribute));
            }
            output.WriteEndElement();
            
            output.WriteStartElement("", "energy", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
            // Same pattern, using MAX_ENERGY_COUNTERS for the electric counters. The water and gas
            // counters follow inside the same energy element.
            runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl", out output);
            WriteNumberedElements(runtime, MAX_ENERGY_COUNTERS(runtime), runtime.TextRtfConstruction("item", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"), runtime.TextRtfConstruction("n", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Utils.xsl"));
            itemIterator.Create(XsltConvert.ToNodeSet(runtime.EndRtfConstruction(out output))[0], XPathNodeType.Element);
            while (itemIterator.MoveNext()) {
                attribute = SyncToNavigator(attribute, itemIterator.Current);
                attribute.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                ElectricEnergyCounter(runtime, AppDev, XmlQueryNodeSequence.CreateOrReuse(null, attribute));
            }
            WaterCounter(runtime, AppDev);
            WATER_GAS_COUNTER_Group(runtime, AppDev);
            output.WriteEndElement();
            
            // Closes knxinstallation; every element opened above has now been closed in reverse
            // order.
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes one area per item of areas, each with one sector per item of sectors; AlarmSectorSensors writes
        /// a sector's sensors from the block list slots_n.
        /// </summary>
        private static void AlarmAreas_Group(XmlQueryRuntime runtime, XPathNavigator sectors, XPathNavigator areas, XPathNavigator mask, XPathNavigator disarming, XPathNavigator globalControl, XPathNavigator slots_n, IList<XPathNavigator> app) {
            XmlQueryOutput output = runtime.Output;
            NodeKindContentIterator areaIterator = default(NodeKindContentIterator);
            NodeKindContentIterator sectorIterator = default(NodeKindContentIterator);
            // Walks the element children of the first node of areas, and each child's attribute
            // becomes the area id.
            areaIterator.Create(XsltConvert.ToNodeSet(areas)[0], XPathNodeType.Element);
            while (areaIterator.MoveNext()) {
                XPathNavigator area = areaIterator.Current.Clone();
                area.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                output.WriteStartElement("", "area", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                output.WriteStartAttributeUnchecked("id");
                output.WriteStringUnchecked(area.Value);
                output.WriteEndAttributeUnchecked();
                // sectors is walked again for each area, so every area gets every sector. For
                // example, 2 areas and 4 sectors write 8 sector elements.
                sectorIterator.Create(XsltConvert.ToNodeSet(sectors)[0], XPathNodeType.Element);
                while (sectorIterator.MoveNext()) {
                    XPathNavigator sector = sectorIterator.Current.Clone();
                    sector.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(9));
                    output.WriteStartElement("", "sector", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                    output.WriteStartAttributeUnchecked("id");
                    output.WriteStringUnchecked(sector.Value);
                    output.WriteEndAttributeUnchecked();
                    // Called once for each area and sector pair with both ids, plus slots_n and
                    // app for the sensor lookup.
                    AlarmSectorSensors(runtime, sectorIterator.Current, XmlQueryNodeSequence.CreateOrReuse(null, sector), mask, globalControl, XmlQueryNodeSequence.CreateOrReuse(null, area), disarming, areaIterator.Current, sectors, areas, mask, slots_n, app);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
        }
    }
}
