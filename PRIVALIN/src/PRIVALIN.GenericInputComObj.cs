/*
 * Builds the communication-object description for one independent-input channel and hands it to
 * WriteComObj in a single call. The object number comes from the block number. Each text slot is
 * built as its own result tree fragment: the function name, the unit, the alarm area and sector
 * tags and numbers, and the encoding. All of these are chosen by matching valueSize against 1, 8,
 * 16, 24 or 32 and valueType against digit strings. Start and End calls swap runtime's current
 * writer through the out parameter, so they must stay strictly nested. The installation sector
 * text has to be read before the area and sector numbers, which are derived from it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

namespace Zenbeto.KNXApp.Configuration.Transform {
  
  public static partial class PRIVALIN {
    /// <summary>
    /// Builds one independent-input channel's communication-object values and passes them to WriteComObj.
    /// Only the first node of blockNumber is read, and an empty blockNumber gives an empty block
    /// number. Every text value is built as a result tree fragment, so each
    /// runtime.StartRtfConstruction must be paired with exactly one EndRtfConstruction in the same
    /// order.
    /// </summary>
    private static void GenericInputComObj(XmlQueryRuntime runtime, XPathNavigator valueType, XPathNavigator valueSize, XPathNavigator reservedNode1, XPathNavigator reservedNode2, IList<XPathNavigator> blockNumber, IList<XPathNavigator> reservedList, IList<XPathItem> reservedItems, IList<XPathNavigator> application) {
      // These sequences start as null, so each CreateOrReuse call below allocates a new sequence
      // rather than clearing an existing one.
      XmlQueryNodeSequence trueSeq = default(XmlQueryNodeSequence);
      XmlQueryItemSequence emptyItemSeq = default(XmlQueryItemSequence);
      XmlQueryNodeSequence unitSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence areaTagSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence areaNumberSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence sectorTagSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence sectorNumberSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence sizeSeq = default(XmlQueryNodeSequence);
      XmlQueryNodeSequence encodingSeq = default(XmlQueryNodeSequence);
      // Each StartRtfConstruction replaces output with the fragment's writer, and each
      // EndRtfConstruction puts back the writer of the enclosing fragment, so output always points
      // at the innermost open fragment.
      XmlQueryOutput output = runtime.Output;
      // This outer fragment is left open while the inner key fragment below is built and closed.
      // It catches whatever WriteParameterValue writes for the key, and that text becomes sectorText at line 35.
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      XmlQueryRuntime sectorRuntime = runtime;
      IList<XPathNavigator> sectorApplication = application;
      // The inner fragment holds only the parameter key; for example, a first block node of "3"
      // gives "Block_3_Input_1_Bit_Sensor_Installation_Sector".
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      output.WriteStringUnchecked("Block_");
      XmlQueryOutput sectorOutput = output;
      // The index is set to -1 and incremented once, so it is always 0 here; the bounds check is
      // what turns an empty list into the empty string instead of an exception.
      int sectorIndex = -1;
      sectorIndex++;
      sectorOutput.WriteStringUnchecked(sectorIndex >= blockNumber.Count?"":blockNumber[sectorIndex].Value);
      output.WriteStringUnchecked("_Input_1_Bit_Sensor_Installation_Sector");
      // Closing the key fragment first returns output to the outer fragment, so anything
      // WriteParameterValue writes lands in the sector fragment and not in the key.
      WriteParameterValue(sectorRuntime, sectorApplication, runtime.EndRtfConstruction(out output));
      XPathNavigator sectorText = runtime.EndRtfConstruction(out output);
      // Alarm handling depends only on type "8", whatever the size; for size 1 it also selects the
      // "AlarmSensor" name.
      bool isAlarmSensor = string.Equals(valueType.Value, "8");
      XmlQueryRuntime callRuntime = runtime;
      IList<XPathNavigator> callApplication = application;
      int blockIndex = -1;
      blockIndex++;
      // The number is (block − 1) × NUM_ELEMENT_COMOBJS + 161; if that function gave 10, block 3
      // would yield 2 × 10 + 161 = 181. With no block node, the empty string converts to NaN, so
      // the number is NaN.
      double comObjectNumber = (XsltConvert.ToDouble(blockIndex >= blockNumber.Count?"":blockNumber[blockIndex].Value)-1)*XsltConvert.ToDouble(NUM_ELEMENT_COMOBJS(runtime))+161+0;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      if (XsltConvert.ToDouble(valueSize.Value) == 1) {
        // Size 1 mapping: "0" OnOff, "2" HVACMode, "3" EnableAlarm, "4" Alarm, "5" Occupied, "6"
        // Closed, "7" WindowContact, "8" AlarmSensor; any other type, including "1", falls through
        // to GenericValue.
        output.WriteStringUnchecked(!(string.Equals(valueType.Value, "0"))?!(string.Equals(valueType.Value, "2"))?!(string.Equals(valueType.Value, "3"))?!(string.Equals(valueType.Value, "4"))?!(string.Equals(valueType.Value, "5"))?!(string.Equals(valueType.Value, "6"))?!(string.Equals(valueType.Value, "7"))?!(string.Equals(valueType.Value, "8"))?"GenericValue":"AlarmSensor":"WindowContact":"Closed":"Occupied":"Alarm":"EnableAlarm":"HVACMode":"OnOff");
        
      }
      else {
        if (XsltConvert.ToDouble(valueSize.Value) == 8) {
          // Size 8 mapping: "2" and "3" give Percent, "5" gives Aperture, and every other type
          // gives GenericValue.
          output.WriteStringUnchecked(!(string.Equals(valueType.Value, "2"))&&!(string.Equals(valueType.Value, "3"))?!(string.Equals(valueType.Value, "5"))?"GenericValue":"Aperture":"Percent");
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 16) {
          output.WriteStringUnchecked("GenericValue");
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 24) {
          // For size 24, types other than "0", "1" and "2" write nothing, and sizes outside 1, 8,
          // 16, 24 and 32 also leave the function name empty.
          if (string.Equals(valueType.Value, "0")) {
            output.WriteStringUnchecked("TimeOfDay");
            
          } else if (string.Equals(valueType.Value, "1")) {
            output.WriteStringUnchecked("Date");
            
          } else if (string.Equals(valueType.Value, "2")) {
            output.WriteStringUnchecked("RGBValue");
            
          }
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 32) {
          output.WriteStringUnchecked("GenericValue");
          
        }
        
      }
      
      XPathNavigator functionText = runtime.EndRtfConstruction(out output);
      // The literal "true" is wrapped as a text fragment node so it can fill a node-sequence slot
      // of WriteComObj.
      trueSeq = XmlQueryNodeSequence.CreateOrReuse(trueSeq, runtime.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl"));
      XmlQueryNodeSequence trueValue = trueSeq;
      emptyItemSeq = XmlQueryItemSequence.CreateOrReuse(emptyItemSeq, XmlILStorageConverter.StringToAtomicValue(
      "",  2, runtime));
      XmlQueryItemSequence emptyValue = emptyItemSeq;
      // The unit fragment is kept in unitSeq through CreateOrReuse. For types 0 and 1 and sizes 16
      // and 32, the unit is whatever text WriteParameterValue writes for the per-block key, not a fixed string.
      XmlQueryNodeSequence previousUnit = unitSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      // Size 8 with types "0" or "1", and sizes 16 and 32, nest a key fragment inside the open
      // unit fragment exactly as the sector lookup does. Size 8 types "2" and "3" give "%", and
      // type "5" gives "°". Size 1, size 24 and other size 8 types close an empty unit.
      if (XsltConvert.ToDouble(valueSize.Value) == 8) {
        if (string.Equals(valueType.Value, "0")) {
          XmlQueryRuntime signedRuntime = runtime;
          IList<XPathNavigator> signedApplication = application;
          runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
          output.WriteStringUnchecked("Block_");
          XmlQueryOutput signedOutput = output;
          int signedIndex = -1;
          signedIndex++;
          // Only the first block node is used, as in the sector key; an empty list produces a key
          // starting "Block__".
          signedOutput.WriteStringUnchecked(signedIndex >= blockNumber.Count?"":blockNumber[signedIndex].Value);
          output.WriteStringUnchecked("_Input_1_Byte_Signed_Value_Text");
          WriteParameterValue(signedRuntime, signedApplication, runtime.EndRtfConstruction(out output));
          
        } else if (string.Equals(valueType.Value, "1")) {
          XmlQueryRuntime unsignedRuntime = runtime;
          IList<XPathNavigator> unsignedApplication = application;
          runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
          output.WriteStringUnchecked("Block_");
          XmlQueryOutput unsignedOutput = output;
          int unsignedIndex = -1;
          unsignedIndex++;
          unsignedOutput.WriteStringUnchecked(unsignedIndex >= blockNumber.Count?"":blockNumber[unsignedIndex].Value);
          output.WriteStringUnchecked("_Input_1_Byte_Unsigned_Value_Text");
          WriteParameterValue(unsignedRuntime, unsignedApplication, runtime.EndRtfConstruction(out output));
          
        } else if (string.Equals(valueType.Value, "2")||string.Equals(valueType.Value, "3")) {
          output.WriteStringUnchecked("%");
          
        } else if (string.Equals(valueType.Value, "5")) {
          output.WriteStringUnchecked("°");
          
        }
        
      }
      else {
        if (XsltConvert.ToDouble(valueSize.Value) == 16) {
          XmlQueryRuntime twoByteRuntime = runtime;
          IList<XPathNavigator> twoByteApplication = application;
          runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
          output.WriteStringUnchecked("Block_");
          XmlQueryOutput twoByteOutput = output;
          int twoByteIndex = -1;
          twoByteIndex++;
          twoByteOutput.WriteStringUnchecked(twoByteIndex >= blockNumber.Count?"":blockNumber[twoByteIndex].Value);
          output.WriteStringUnchecked("_Input_2_Byte_Value_Text");
          // The key fragment is already closed by this point, so the parameter text is written
          // into the still-open unit fragment.
          WriteParameterValue(twoByteRuntime, twoByteApplication, runtime.EndRtfConstruction(out output));
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 32) {
          XmlQueryRuntime fourByteRuntime = runtime;
          IList<XPathNavigator> fourByteApplication = application;
          runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
          output.WriteStringUnchecked("Block_");
          XmlQueryOutput fourByteOutput = output;
          int fourByteIndex = -1;
          fourByteIndex++;
          fourByteOutput.WriteStringUnchecked(fourByteIndex >= blockNumber.Count?"":blockNumber[fourByteIndex].Value);
          output.WriteStringUnchecked("_Input_4_Byte_Value_Text");
          WriteParameterValue(fourByteRuntime, fourByteApplication, runtime.EndRtfConstruction(out output));
          
        }
        
      }
      
      // previousUnit is still null, so CreateOrReuse wraps the closed unit fragment in a new
      // sequence.
      unitSeq = XmlQueryNodeSequence.CreateOrReuse(previousUnit, runtime.EndRtfConstruction(out output));
      XmlQueryNodeSequence unitValue = unitSeq;
      XmlQueryNodeSequence previousAreaTag = areaTagSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      // For non-alarm types the fragment is still opened and closed, so WriteComObj receives an
      // empty text node rather than a missing argument.
      if (isAlarmSensor) {
        output.WriteStringUnchecked("alarm-area");
        
      }
      
      areaTagSeq = XmlQueryNodeSequence.CreateOrReuse(previousAreaTag, runtime.EndRtfConstruction(out output));
      XmlQueryNodeSequence areaTag = areaTagSeq;
      XmlQueryNodeSequence previousAreaNumber = areaNumberSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      if (isAlarmSensor) {
        // Area = floor(sector ÷ MAX_ALARM_SECTORS_PER_AREA) + 1; with sector text "4" and a
        // maximum of 4 this gives floor(1) + 1 = 2, and sector "0" gives area 1. Non-numeric
        // sector text yields "NaN".
        output.WriteStringUnchecked(XsltConvert.ToString(Math.Floor(XsltConvert.ToDouble(sectorText.Value)/XsltConvert.ToDouble(MAX_ALARM_SECTORS_PER_AREA(runtime)))+1));
        
      }
      
      areaNumberSeq = XmlQueryNodeSequence.CreateOrReuse(previousAreaNumber, runtime.EndRtfConstruction(out output));
      XmlQueryNodeSequence areaNumber = areaNumberSeq;
      XmlQueryNodeSequence previousSectorTag = sectorTagSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      if (isAlarmSensor) {
        output.WriteStringUnchecked("alarm-sector");
        
      }
      
      sectorTagSeq = XmlQueryNodeSequence.CreateOrReuse(previousSectorTag, runtime.EndRtfConstruction(out output));
      XmlQueryNodeSequence sectorTag = sectorTagSeq;
      XmlQueryNodeSequence previousSectorNumber = sectorNumberSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      if (isAlarmSensor) {
        // The sector within the area is (sector mod maximum) + 1. Sector "4" with a maximum of 4
        // gives 0 + 1 = 1, so together with the area step, sectors 0–3 map to area 1 and sector 4
        // starts area 2.
        output.WriteStringUnchecked(XsltConvert.ToString((XsltConvert.ToDouble(sectorText.Value)%XsltConvert.ToDouble(MAX_ALARM_SECTORS_PER_AREA(runtime)))+1));
        
      }
      
      sectorNumberSeq = XmlQueryNodeSequence.CreateOrReuse(previousSectorNumber, runtime.EndRtfConstruction(out output));
      XmlQueryNodeSequence sectorNumber = sectorNumberSeq;
      string emptyText = "";
      // The valueSize navigator itself is placed in the sequence; no new text fragment is built
      // for the size.
      sizeSeq = XmlQueryNodeSequence.CreateOrReuse(sizeSeq, valueSize);
      XmlQueryNodeSequence sizeValue = sizeSeq;
      XmlQueryNodeSequence previousEncoding = encodingSeq;
      runtime.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/libPRIVALIN_Function_IndipendentInput.xsl", out output);
      // At size 1 only type "1" gets "bool", so type "0" (OnOff) and all other single-bit types
      // get an empty encoding.
      if (XsltConvert.ToDouble(valueSize.Value) == 1) {
        if (string.Equals(valueType.Value, "1")) {
          output.WriteStringUnchecked("bool");
          
        }
        
      }
      else {
        // For size 8, types "1" and "3" both give "signed", "2" gives "normalized100", and "5"
        // (Aperture) gets no encoding. For sizes 16 and 32, type "2" gives "float". Size 24 writes
        // no encoding at all.
        if (XsltConvert.ToDouble(valueSize.Value) == 8) {
          if (string.Equals(valueType.Value, "0")) {
            output.WriteStringUnchecked("unsigned");
            
          } else if (string.Equals(valueType.Value, "1")) {
            output.WriteStringUnchecked("signed");
            
          } else if (string.Equals(valueType.Value, "2")) {
            output.WriteStringUnchecked("normalized100");
            
          } else if (string.Equals(valueType.Value, "3")) {
            output.WriteStringUnchecked("signed");
            
          }
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 16) {
          if (string.Equals(valueType.Value, "0")) {
            output.WriteStringUnchecked("unsigned");
            
          } else if (string.Equals(valueType.Value, "1")) {
            output.WriteStringUnchecked("signed");
            
          } else if (string.Equals(valueType.Value, "2")) {
            output.WriteStringUnchecked("float");
            
          }
          
        } else if (XsltConvert.ToDouble(valueSize.Value) == 32) {
          if (string.Equals(valueType.Value, "0")) {
            output.WriteStringUnchecked("unsigned");
            
          } else if (string.Equals(valueType.Value, "1")) {
            output.WriteStringUnchecked("signed");
            
          } else if (string.Equals(valueType.Value, "2")) {
            output.WriteStringUnchecked("float");
            
          }
          
        }
      }
      
      // This is the last End call, and it balances the last Start, so output is back on the
      // caller's writer before WriteComObj runs.
      encodingSeq = XmlQueryNodeSequence.CreateOrReuse(previousEncoding, runtime.EndRtfConstruction(out output));
      // The argument order is positional and must match WriteComObj. The values "true", the empty atomic
      // string and emptyText fill fixed slots, and the area/sector slots alternate between tag and
      // number.
      WriteComObj(callRuntime,  callApplication,  comObjectNumber,  functionText,  trueValue,  emptyValue,  unitValue,  areaTag,  areaNumber,  sectorTag,  sectorNumber,  emptyText,  sizeValue,  encodingSeq);
      return;
      
    }
  }
}
