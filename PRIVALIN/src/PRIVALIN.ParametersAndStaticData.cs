namespace Zenbeto.KNXApp.Configuration.Transform {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Xsl;
    using System.Xml.Xsl.CompiledQuery;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;

    public static partial class PRIVALIN {

        /// <summary>
        /// Returns the DEBUG_COMOBJ stylesheet parameter, cached in global slot 0 of the runtime.
        /// Every accessor below follows the same pattern. Within a method, the slot number passed
        /// to IsGlobalComputed, SetGlobalValue and GetGlobalValue must be the same, and it must
        /// differ from every other accessor's slot, or two parameters end up sharing one cached
        /// value.
        /// </summary>
        private static IList<XPathItem> DEBUG_COMOBJ(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            // The value is resolved only once per runtime. Later calls return the cached sequence,
            // so a parameter changed after the first read is not seen.
            if (!i.IsGlobalComputed(0)) {
                // The parameter is looked up by this exact local name in the empty namespace. A
                // parameter the caller did not supply comes back null and takes the default below.
                v = i.ExternalContext.GetParameter("DEBUG_COMOBJ","");
                if (null == v) {
                    // The default is the number 0, stored as a one-item sequence so that it has
                    // the same shape as a supplied value.
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(0, 1, i));
                    i.SetGlobalValue(0, seq);
                }
                else {
                    // A supplied value is converted with type index 0, the same index every
                    // accessor uses. Nothing here checks it against the numeric default, so a
                    // string or a node set passed by the caller is stored as it comes back.
                    i.SetGlobalValue(0, i.ChangeTypeXsltResult(0, v));
                }
            }
            // Both branches store an IList<XPathItem>, so this cast holds whichever path filled
            // the slot.
            return (IList<XPathItem>)i.GetGlobalValue(0);
        }

        private static IList<XPathItem> MAX_NOTIFICATIONS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(1)) {
                v = i.ExternalContext.GetParameter("MAX_NOTIFICATIONS","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(16, 1, i));
                    i.SetGlobalValue(1, seq);
                }
                else {
                    i.SetGlobalValue(1, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(1);
        }

        private static IList<XPathItem> MAX_ENERGY_COUNTERS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(2)) {
                v = i.ExternalContext.GetParameter("MAX_ENERGY_COUNTERS","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(4, 1, i));
                    i.SetGlobalValue(2, seq);
                }
                else {
                    i.SetGlobalValue(2, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(2);
        }

        private static IList<XPathItem> MAX_ALARM_AREAS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(3)) {
                v = i.ExternalContext.GetParameter("MAX_ALARM_AREAS","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(4, 1, i));
                    i.SetGlobalValue(3, seq);
                }
                else {
                    i.SetGlobalValue(3, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(3);
        }

        private static IList<XPathItem> MAX_ALARM_SECTORS_PER_AREA(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(4)) {
                v = i.ExternalContext.GetParameter("MAX_ALARM_SECTORS_PER_AREA","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(4, 1, i));
                    i.SetGlobalValue(4, seq);
                }
                else {
                    i.SetGlobalValue(4, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(4);
        }

        private static IList<XPathItem> MAX_SCENES(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(5)) {
                v = i.ExternalContext.GetParameter("MAX_SCENES","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(20, 1, i));
                    i.SetGlobalValue(5, seq);
                }
                else {
                    i.SetGlobalValue(5, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(5);
        }

        private static IList<XPathItem> MAX_ZONES(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(6)) {
                v = i.ExternalContext.GetParameter("MAX_ZONES","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(8, 1, i));
                    i.SetGlobalValue(6, seq);
                }
                else {
                    i.SetGlobalValue(6, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(6);
        }

        private static IList<XPathItem> MAX_ROOMS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(7)) {
                v = i.ExternalContext.GetParameter("MAX_ROOMS","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(32, 1, i));
                    i.SetGlobalValue(7, seq);
                }
                else {
                    i.SetGlobalValue(7, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(7);
        }

        private static IList<XPathItem> MAX_ELEMENTS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(8)) {
                v = i.ExternalContext.GetParameter("MAX_ELEMENTS","");
                if (null == v) {
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(300, 1, i));
                    i.SetGlobalValue(8, seq);
                }
                else {
                    i.SetGlobalValue(8, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(8);
        }

        private static IList<XPathItem> NUM_ELEMENT_COMOBJS(XmlQueryRuntime i) {
            object v;
            XmlQueryItemSequence seq = null;
            if (!i.IsGlobalComputed(9)) {
                v = i.ExternalContext.GetParameter("NUM_ELEMENT_COMOBJS","");
                if (null == v) {
                    // Relay blocks use this value as the stride between their object numbers. With
                    // the default of 24, block 1 starts at 0 × 24 + 161 = 161, and block 3 starts
                    // at 2 × 24 + 161 = 209.
                    seq = XmlQueryItemSequence.CreateOrReuse(seq, XmlILStorageConverter.DoubleToAtomicValue(24, 1, i));
                    i.SetGlobalValue(9, seq);
                }
                else {
                    i.SetGlobalValue(9, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(9);
        }

        private static IList<XPathItem> relpath(XmlQueryRuntime i) {
            object v;
            XmlQueryNodeSequence seq = null;
            if (!i.IsGlobalComputed(10)) {
                v = i.ExternalContext.GetParameter("relpath","");
                if (null == v) {
                    // Unlike the numeric parameters, this default is a text fragment held in a
                    // node sequence, so it converts to the string "knxproj/". The second argument
                    // is the fragment's base URI, not a file that is read.
                    seq = XmlQueryNodeSequence.CreateOrReuse(seq, i.TextRtfConstruction(@"knxproj/", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    i.SetGlobalValue(10, seq);
                }
                else {
                    i.SetGlobalValue(10, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(10);
        }

        private static IList<XPathItem> manifacturer(XmlQueryRuntime i) {
            object v;
            XmlQueryNodeSequence seq = null;
            if (!i.IsGlobalComputed(11)) {
                // The lookup uses this exact name, so callers must pass "manifacturer" spelled as
                // written here.
                v = i.ExternalContext.GetParameter("manifacturer","");
                if (null == v) {
                    // The default is kept as text, so its leading zeros survive. Read as a number,
                    // "0019" would become 19.
                    seq = XmlQueryNodeSequence.CreateOrReuse(seq, i.TextRtfConstruction(@"0019", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    i.SetGlobalValue(11, seq);
                }
                else {
                    i.SetGlobalValue(11, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(11);
        }

        private static IList<XPathItem> appid(XmlQueryRuntime i) {
            object v;
            XmlQueryNodeSequence seq = null;
            if (!i.IsGlobalComputed(12)) {
                v = i.ExternalContext.GetParameter("appid","");
                if (null == v) {
                    // The default "E310" is kept as text. As a number it would not convert and
                    // would become NaN.
                    seq = XmlQueryNodeSequence.CreateOrReuse(seq, i.TextRtfConstruction(@"E310", @"file:///c:/Sviluppo/ZENBETO/XSLT/PRIVALIN/PRIVALIN.xsl"));
                    i.SetGlobalValue(12, seq);
                }
                else {
                    i.SetGlobalValue(12, i.ChangeTypeXsltResult(0, v));
                }
            }
            return (IList<XPathItem>)i.GetGlobalValue(12);
        }

        static object staticData = new byte[] {0,233,253,0,0,0,0,1,2,13,10,1,1,2,32,32,0,0,0,1,0,0,0,0,0,1,1,8,116,101,120,116,47,120,109,108,0,0,0,1,1,0,0,0,0,46,0,0,0,3,75,78,88,29,104,116,116,112,58,47,47,107,110,120,46,111,114,103,47,120,109,108,47,112,114,111,106,101,99,116,47,49,49,16,77,97,110,117,102,97,99,116,117,114,101,114,68,97,116,97,12,77,97,110,117,102,97,99,116,117,114,101,114,8,72,97,114,100,119,97,114,101,17,72,97,114,100,119,97,114,101,50,80,114,111,103,114,97,109,115,16,72,97,114,100,119,97,114,101,50,80,114,111,103,114,97,109,21,65,112,112,108,105,99,97,116,105,111,110,80,114,111,103,114,97,109,82,101,102,5,82,101,102,73,100,0,8,80,114,111,100,117,99,116,115,7,80,114,111,100,117,99,116,2,73,100,7,80,114,111,106,101,99,116,13,73,110,115,116,97,108,108,97,116,105,111,110,115,12,73,110,115,116,97,108,108,97,116,105,111,110,14,68,101,118,105,99,101,73,110,115,116,97,110,99,101,12,80,114,111,100,117,99,116,82,101,102,73,100,1,110,18,80,114,111,106,101,99,116,73,110,102,111,114,109,97,116,105,111,110,4,78,97,109,101,25,73,80,82,111,117,116,105,110,103,77,117,108,116,105,99,97,115,116,65,100,100,114,101,115,115,19,65,112,112,108,105,99,97,116,105,111,110,80,114,111,103,114,97,109,115,18,65,112,112,108,105,99,97,116,105,111,110,80,114,111,103,114,97,109,6,83,116,97,116,105,99,10,80,97,114,97,109,101,116,101,114,115,9,80,97,114,97,109,101,116,101,114,20,80,97,114,97,109,101,116,101,114,73,110,115,116,97,110,99,101,82,101,102,21,80,97,114,97,109,101,116,101,114,73,110,115,116,97,110,99,101,82,101,102,115,13,80,97,114,97,109,101,116,101,114,82,101,102,115,12,80,97,114,97,109,101,116,101,114,82,101,102,5,86,97,108,117,101,4,83,101,110,100,10,67,111,110,110,101,99,116,111,114,115,20,67,111,109,79,98,106,101,99,116,73,110,115,116,97,110,99,101,82,101,102,21,67,111,109,79,98,106,101,99,116,73,110,115,116,97,110,99,101,82,101,102,115,13,67,111,109,79,98,106,101,99,116,82,101,102,115,12,67,111,109,79,98,106,101,99,116,82,101,102,14,67,111,109,79,98,106,101,99,116,84,97,98,108,101,9,67,111,109,79,98,106,101,99,116,6,78,117,109,98,101,114,14,71,114,111,117,112,65,100,100,114,101,115,115,101,115,12,71,114,111,117,112,65,100,100,114,101,115,115,17,71,114,111,117,112,65,100,100,114,101,115,115,82,101,102,73,100,7,65,100,100,114,101,115,115,10,79,98,106,101,99,116,83,105,122,101,3,0,0,0,2,0,0,0,0,0,3,120,115,108,36,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,88,83,76,47,84,114,97,110,115,102,111,114,109,1,0,0,0,3,120,115,108,36,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,88,83,76,47,84,114,97,110,115,102,111,114,109,2,0,0,0,0,0,3,120,115,108,36,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,88,83,76,47,84,114,97,110,115,102,111,114,109,8,0,0,0,16,1,27,1,28,1,32,1,33,1,34,1,35,1,42,1,3,0,0,0,2,0,0,1,0,7,0,16,1,0,12,1,0,0,0,0,22,0,0,0,12,68,69,66,85,71,95,67,79,77,79,66,74,17,77,65,88,95,78,79,84,73,70,73,67,65,84,73,79,78,83,19,77,65,88,95,69,78,69,82,71,89,95,67,79,85,78,84,69,82,83,15,77,65,88,95,65,76,65,82,77,95,65,82,69,65,83,26,77,65,88,95,65,76,65,82,77,95,83,69,67,84,79,82,83,95,80,69,82,95,65,82,69,65,10,77,65,88,95,83,67,69,78,69,83,9,77,65,88,95,90,79,78,69,83,9,77,65,88,95,82,79,79,77,83,12,77,65,88,95,69,76,69,77,69,78,84,83,19,78,85,77,95,69,76,69,77,69,78,84,95,67,79,77,79,66,74,83,7,114,101,108,112,97,116,104,12,109,97,110,105,102,97,99,116,117,114,101,114,5,97,112,112,105,100,42,123,117,114,110,58,115,99,104,101,109,97,115,45,109,105,99,114,111,115,111,102,116,45,99,111,109,58,120,115,108,116,45,100,101,98,117,103,125,105,110,105,116,9,77,97,110,83,116,114,105,110,103,11,72,97,114,100,119,97,114,101,88,109,108,10,80,114,111,100,117,99,116,82,101,102,9,80,114,111,100,117,99,116,73,100,10,80,114,111,100,117,99,116,88,109,108,9,122,111,110,101,115,45,115,101,116,9,114,111,111,109,115,45,115,101,116,16,97,108,108,45,101,108,101,109,101,110,116,115,45,115,101,116,1,0,0,0,52,104,116,116,112,58,47,47,119,119,119,46,103,101,119,105,115,115,46,99,111,109,47,83,99,104,101,109,97,115,47,75,78,88,65,112,112,95,118,49,48,46,120,115,100,47,115,99,114,105,112,116,115};

        private static System.Type[] ebTypes = new System.Type[] {
                typeof(Script1)};
    }
}
