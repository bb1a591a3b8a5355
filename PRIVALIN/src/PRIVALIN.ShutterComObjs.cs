/*
 * Writes five communication objects for one shutter channel by calling WriteComObj five times in a
 * fixed order: PriorityUpDown, Lock, RollingShutterPosition, UpDown and Moving. Each object number
 * comes from the same base, taken from the first item of functionIndex and scaled by
 * NUM_ELEMENT_COMOBJS, plus 161 and a per-object offset from 3 to 7. The runtime and the
 * application list are passed unchanged to every call, so all five objects go through the same
 * runtime and come out in call order. Per object, only four things change: the name, the first two
 * argument slots, the numeric count value and the offset. Every other slot gets an empty string.
 */
namespace Zenbeto.KNXApp.Configuration.Transform
{
    using Microsoft.CSharp;
    using Microsoft.VisualBasic;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class PRIVALIN
    {
        /// <summary>
        /// Emits five communication objects for one shutter channel, calling WriteComObj once for each in the
        /// order of offsets 3 to 7. Every object number is built from the first item of
        /// functionIndex, so all five land in the same channel block.
        /// </summary>
        private static void ShutterComObjs3To7(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNavigator, IList<System.Xml.XPath.XPathNavigator> functionIndex, IList<System.Xml.XPath.XPathNavigator> unusedList1, IList<System.Xml.XPath.XPathNavigator> unusedList2, IList<System.Xml.XPath.XPathNavigator> application) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Each object has its own set of locals, prefixed priority, lock, position, upDown and
            // moving. Every set holds the same runtime and application references, so the five
            // WriteComObj calls share one runtime. Moving a block changes where its object appears
            // among the emitted objects.
            System.Xml.Xsl.Runtime.XmlQueryRuntime priorityRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> priorityApp = application;
            // The position starts at -1 and is raised to 0 on the next line. The lookup therefore
            // always reads the first item of functionIndex, and any further items are ignored by
            // this method.
            int priorityPos = -1;
            priorityPos = (priorityPos + 1);
            // Object number = (first functionIndex value − 1) × NUM_ELEMENT_COMOBJS + 161 + 3. For
            // example, a first value of "2" with NUM_ELEMENT_COMOBJS yielding 10 gives (2 − 1) ×
            // 10 + 161 + 3 = 174. A first value of "1" drops the scaled term, giving 164. If
            // functionIndex is empty, the empty string converts to NaN under XPath number rules,
            // and the whole number becomes NaN. A non-numeric value does the same.
            double priorityNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((priorityPos >= functionIndex.Count) ? "" : functionIndex[priorityPos].Value) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 3);
            // The object's name is built as a text result-tree fragment rather than passed as a
            // plain string. It is handed to WriteComObj as the argument right after the number.
            System.Xml.XPath.XPathNavigator priorityName = runtime.TextRtfConstruction("PriorityUpDown", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl");
            // Seven positional argument slots follow the name. For this object, and for Lock, all
            // seven are filled with the same empty atomic value, so none of them carries data.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Unused argument slots are still filled with single empty atomic values rather than
            // left null. That way WriteComObj always receives a one-item sequence for every parameter.
            prioritySeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg1 = prioritySeq1;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg2 = prioritySeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg3 = prioritySeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg4 = prioritySeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg5 = prioritySeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg6 = prioritySeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence prioritySeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            prioritySeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(prioritySeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityArg7 = prioritySeq7;
            // The text parameter is a plain empty string in all five calls. It is the only
            // parameter passed as a .NET string rather than as a query sequence.
            string priorityText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityCountSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The count slot holds the double 2 for this object. The other four objects pass 1, 8,
            // 1 and 1 in call order. All five wrap the value with the same second argument to
            // DoubleToAtomicValue, so only the number differs between calls.
            priorityCountSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(priorityCountSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(2, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityCount = priorityCountSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence priorityLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The final slot is an empty atomic string here and in every other call.
            priorityLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(priorityLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            // First call. Its object number is base + 3, the lowest of the five, and each later
            // call adds one more to the offset.
            WriteComObj(priorityRuntime, priorityApp, priorityNumber, priorityName, priorityArg1, priorityArg2, priorityArg3, priorityArg4, priorityArg5, priorityArg6, priorityArg7, priorityText, priorityCount, priorityLast);
            // The Lock block matches the PriorityUpDown block except for three things: the name,
            // the offset 4 and a count value of 1.
            System.Xml.Xsl.Runtime.XmlQueryRuntime lockRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> lockApp = application;
            int lockPos = -1;
            lockPos = (lockPos + 1);
            // Same base formula with offset 4. Continuing the example above (first value "2",
            // NUM_ELEMENT_COMOBJS = 10), this gives 175, exactly one above PriorityUpDown.
            double lockNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lockPos >= functionIndex.Count) ? "" : functionIndex[lockPos].Value) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 4);
            System.Xml.XPath.XPathNavigator lockName = runtime.TextRtfConstruction("Lock", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl");
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg1 = lockSeq1;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg2 = lockSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg3 = lockSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg4 = lockSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg5 = lockSeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg6 = lockSeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockSeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockArg7 = lockSeq7;
            string lockText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockCountSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Count value 1 for Lock, in place of the 2 used for PriorityUpDown.
            lockCountSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockCountSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockCount = lockCountSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence lockLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            lockLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lockLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            // Second call. Nothing is read back from the first call, so the two calls depend on
            // each other only through their order.
            WriteComObj(lockRuntime, lockApp, lockNumber, lockName, lockArg1, lockArg2, lockArg3, lockArg4, lockArg5, lockArg6, lockArg7, lockText, lockCount, lockLast);
            // RollingShutterPosition differs from the two earlier objects in its first two
            // argument slots. Those slots carry text fragments instead of empty atomic strings.
            System.Xml.Xsl.Runtime.XmlQueryRuntime positionRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> positionApp = application;
            int positionPos = -1;
            positionPos = (positionPos + 1);
            // Offset 5. In the running example this gives 176.
            double positionNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((positionPos >= functionIndex.Count) ? "" : functionIndex[positionPos].Value) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 5);
            System.Xml.XPath.XPathNavigator positionName = runtime.TextRtfConstruction("RollingShutterPosition", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 1 is a node sequence holding a text fragment "true", not an item sequence
            // holding an empty string. WriteComObj therefore receives a different sequence type in
            // this slot than it did for PriorityUpDown and Lock.
            positionSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(positionSeq1, runtime.TextRtfConstruction("true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionArg1 = positionSeq1;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 2 repeats the object name as a separate text fragment. The name thus
            // reaches WriteComObj twice: once as the name parameter and once in this slot.
            positionSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(positionSeq2, runtime.TextRtfConstruction("RollingShutterPosition", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence positionArg2 = positionSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Arguments 3 to 7 stay empty atomic strings, as in the earlier calls.
            positionSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionArg3 = positionSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            positionSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionArg4 = positionSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            positionSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionArg5 = positionSeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            positionSeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionSeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionArg6 = positionSeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            positionSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionSeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionArg7 = positionSeq7;
            string positionText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionCountSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Count value 8, the largest of the five objects. Like the others it is passed as a
            // single double inside an item sequence.
            positionCountSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionCountSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionCount = positionCountSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence positionLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            positionLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(positionLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            // Third call, for number base + 5.
            WriteComObj(positionRuntime, positionApp, positionNumber, positionName, positionArg1, positionArg2, positionArg3, positionArg4, positionArg5, positionArg6, positionArg7, positionText, positionCount, positionLast);
            // The UpDown block has the same shape as RollingShutterPosition. Arguments 1 and 2 are
            // again text fragments ("true" and the object name), and the count value is 1.
            System.Xml.Xsl.Runtime.XmlQueryRuntime upDownRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> upDownApp = application;
            int upDownPos = -1;
            upDownPos = (upDownPos + 1);
            // Offset 6. In the running example this gives 177.
            double upDownNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((upDownPos >= functionIndex.Count) ? "" : functionIndex[upDownPos].Value) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 6);
            System.Xml.XPath.XPathNavigator upDownName = runtime.TextRtfConstruction("UpDown", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 1 is the text fragment "true", the same value passed for
            // RollingShutterPosition and Moving.
            upDownSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(upDownSeq1, runtime.TextRtfConstruction("true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownArg1 = upDownSeq1;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 2 repeats this object's own name, "UpDown", following the pattern where the
            // name is sent both as the name parameter and as the second argument.
            upDownSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(upDownSeq2, runtime.TextRtfConstruction("UpDown", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence upDownArg2 = upDownSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Arguments 3 to 7 are empty atomic strings.
            upDownSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownArg3 = upDownSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            upDownSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownArg4 = upDownSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            upDownSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownArg5 = upDownSeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            upDownSeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownSeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownArg6 = upDownSeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            upDownSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownSeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownArg7 = upDownSeq7;
            string upDownText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownCountSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Count value 1.
            upDownCountSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownCountSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownCount = upDownCountSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence upDownLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            upDownLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(upDownLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            // Fourth call, for number base + 6.
            WriteComObj(upDownRuntime, upDownApp, upDownNumber, upDownName, upDownArg1, upDownArg2, upDownArg3, upDownArg4, upDownArg5, upDownArg6, upDownArg7, upDownText, upDownCount, upDownLast);
            // Moving is a mix of the two earlier patterns. Argument 1 is the "true" fragment, as
            // in RollingShutterPosition and UpDown, but argument 2 is an empty atomic string, as
            // in PriorityUpDown and Lock.
            System.Xml.Xsl.Runtime.XmlQueryRuntime movingRuntime = runtime;
            System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> movingApp = application;
            int movingPos = -1;
            movingPos = (movingPos + 1);
            // Offset 7, the highest. In the running example this gives 178. Taken together, the
            // five objects use five consecutive numbers from base + 3 to base + 7 (174 to 178 in
            // the example).
            double movingNumber = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble((movingPos >= functionIndex.Count) ? "" : functionIndex[movingPos].Value) - 1) * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime)) + 161 + 7);
            System.Xml.XPath.XPathNavigator movingName = runtime.TextRtfConstruction("Moving", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence movingSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Argument 1 is a node sequence with the text fragment "true".
            movingSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(movingSeq1, runtime.TextRtfConstruction("true", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_Shutter.xsl"));
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence movingArg1 = movingSeq1;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Argument 2 is an empty atomic string here, not the object name. Moving is the only
            // object with a "true" first argument whose second argument is empty.
            movingSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg2 = movingSeq2;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Arguments 3 to 7 are empty atomic strings, so only argument 1 carries data.
            movingSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg3 = movingSeq3;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            movingSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg4 = movingSeq4;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            movingSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg5 = movingSeq5;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            movingSeq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg6 = movingSeq6;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            movingSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingSeq7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingArg7 = movingSeq7;
            string movingText = "";
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingCountSeq = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // Count value 1, the same as Lock and UpDown.
            movingCountSeq = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingCountSeq, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingCount = movingCountSeq;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence movingLast = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The final slot is an empty atomic string, completing the fourteen parameters
            // WriteComObj takes.
            movingLast = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(movingLast, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(@"", 2, runtime));
            // Last call. Nothing is written to output directly in this method beyond what WriteComObj
            // produces.
            WriteComObj(movingRuntime, movingApp, movingNumber, movingName, movingArg1, movingArg2, movingArg3, movingArg4, movingArg5, movingArg6, movingArg7, movingText, movingCount, movingLast);
        }
    }
}
