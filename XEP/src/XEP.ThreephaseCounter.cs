using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

namespace Zenbeto.KNXApp.Configuration.Transform {
    
    
    public static partial class XEP {
        
        /// <summary>
        /// Writes one counter element for the channel at channelindex, or nothing. Its output goes
        /// to the writer held by _iter, so it must be called where element content is allowed.
        /// </summary>
        private static void ThreephaseCounter(XmlQueryRuntime _iter, System.Xml.XPath.XPathNavigator _cur, IList<System.Xml.XPath.XPathNavigator> app, double channelindex) {
            XmlQueryOutput _output = _iter.Output;
            
            // Output is redirected into a temporary text fragment until EndRtfConstruction; the
            // two WriteChannelText results are joined by a newline to form the name.
            _iter.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out _output);
            XmlQueryRuntime _rtfRuntime_0 = _iter;
            IList<System.Xml.XPath.XPathNavigator> _rtfApp_0 = app;
            XmlQueryItemSequence _temp1 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
            XmlQueryNodeSequence _temp2 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("0", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(_rtfRuntime_0, _rtfApp_0, _temp1, _temp2);
            _output.WriteStringUnchecked("\n");
            XmlQueryRuntime _rtfRuntime_1 = _iter;
            IList<System.Xml.XPath.XPathNavigator> _rtfApp_1 = app;
            XmlQueryItemSequence _temp3 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
            XmlQueryNodeSequence _temp4 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
            WriteChannelText(_rtfRuntime_1, _rtfApp_1, _temp3, _temp4);
            // If both WriteChannelText calls produce nothing, the fragment holds only the separator "\n". The
            // test below treats that as "no name".
            System.Xml.XPath.XPathNavigator _temp0 = _iter.EndRtfConstruction(out _output);

            // The text built by WriteChannelFunction is kept separately so that its length can act as a second guard.
            _iter.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out _output);
            WriteChannelFunction(_iter, app, channelindex);
            System.Xml.XPath.XPathNavigator _temp5 = _iter.EndRtfConstruction(out _output);

            // && binds tighter than ||, so the debug flag alone forces the entry, while without it
            // both the name and the text built by WriteChannelFunction must be non-empty.
            if (!string.Equals(_temp0.Value, "\n") && _temp5.Value.Length > 0 || XsltConvert.ToBoolean(DEBUG_COMOBJ(_iter))) {
                _output.WriteStartElement("", "counter", "http://www.zenbeto.com/Schemas/KNXApp_v10.xsd");
                _output.WriteNamespaceDeclaration("msxsl", "urn:schemas-microsoft-com:xslt");
                _output.WriteNamespaceDeclaration("fn", "urn:my-scripts");
                // All attributes have to be written before the first child that WriteComObj writes. Moving
                // them after the WriteComObj calls would place attributes after content.
                _output.WriteStartAttributeUnchecked("id");
                // XPath number formatting drops a zero fraction, so a channelindex of 3.0 is
                // written as "3".
                _output.WriteStringUnchecked(XsltConvert.ToString(channelindex));
                _output.WriteEndAttributeUnchecked();
                _output.WriteStartAttributeUnchecked("name");
                // The name keeps the newline separator between the two WriteChannelText results, so it can span
                // two lines.
                _output.WriteStringUnchecked(_temp0.Value);
                _output.WriteEndAttributeUnchecked();
                _output.WriteStartAttributeUnchecked("type");
                _output.WriteStringUnchecked("Threephase");
                _output.WriteEndAttributeUnchecked();

                System.Xml.XPath.XPathNavigator _temp6 = _iter.TextRtfConstruction("ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
                XmlQueryNodeSequence _temp7 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("Energy_Consumed_T1_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp8 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp9 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryItemSequence _temp10 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, _iter));
                XmlQueryNodeSequence _temp11 = XmlQueryNodeSequence.CreateOrReuse(null);
                ElementContentIterator _dod_7_11_1 = default(ElementContentIterator);
                // Gathers the matching child elements of _cur as clones. If there are none, the
                // sequence stays empty and is still passed on.
                _dod_7_11_1.Create(_cur, _iter.GetAtomizedName(20), _iter.GetAtomizedName(1));
                while (_dod_7_11_1.MoveNext()) {
                    _temp11.AddClone(_dod_7_11_1.Current);
                }
                XmlQueryNodeSequence _temp12 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp13 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("1", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp14 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));

                // This fragment is built while the counter element is open. EndRtfConstruction
                // restores _output before WriteComObj runs, so WriteComObj writes inside the counter and not into the
                // fragment.
                _iter.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out _output);
                XmlQueryRuntime _rtfRuntime_4 = _iter;
                IList<System.Xml.XPath.XPathNavigator> _rtfApp_4 = app;
                XmlQueryItemSequence _temp31 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
                XmlQueryNodeSequence _temp32 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                WriteChannelText(_rtfRuntime_4, _rtfApp_4, _temp31, _temp32);
                _output.WriteStringUnchecked("\n");
                XmlQueryRuntime _rtfRuntime_5 = _iter;
                IList<System.Xml.XPath.XPathNavigator> _rtfApp_5 = app;
                XmlQueryItemSequence _temp33 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
                XmlQueryNodeSequence _temp34 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("3", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                WriteChannelText(_rtfRuntime_5, _rtfApp_5, _temp33, _temp34);
                // Same shape as the name fragment, but built from the WriteChannelText results for indices 2 and
                // 3.
                XmlQueryNodeSequence _temp30 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.EndRtfConstruction(out _output));
                string _temp37 = "";
                XmlQueryItemSequence _temp17 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(32.0, 1, _iter));
                // The first WriteComObj call gets phase-num 1. Its other arguments match the second call
                // except for the energy object (T1), the phase number and the name fragment.
                WriteComObj(_iter, app, channelindex, _temp6, _temp7, _temp8, _temp9, _temp10, _temp11, _temp12, _temp13, _temp14, _temp30, _temp37, _temp17);

                System.Xml.XPath.XPathNavigator _temp15 = _iter.TextRtfConstruction("ConsumedEnergy", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl");
                XmlQueryNodeSequence _temp16 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("Energy_Consumed_T2_App", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp18 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("true", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp19 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("signed", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryItemSequence _temp20 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 2, _iter));
                XmlQueryNodeSequence _temp21 = XmlQueryNodeSequence.CreateOrReuse(null);
                ElementContentIterator _dod_7_38_1 = default(ElementContentIterator);
                _dod_7_38_1.Create(_cur, _iter.GetAtomizedName(20), _iter.GetAtomizedName(1));
                while (_dod_7_38_1.MoveNext()) {
                    _temp21.AddClone(_dod_7_38_1.Current);
                }
                XmlQueryNodeSequence _temp22 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("phase-num", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp23 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("2", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                XmlQueryNodeSequence _temp24 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("phase-name", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));

                // Built from the WriteChannelText results for indices 4 and 5 and used for the second phase,
                // whose phase-num is 2.
                _iter.StartRtfConstruction("file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl", out _output);
                XmlQueryRuntime _rtfRuntime_6 = _iter;
                IList<System.Xml.XPath.XPathNavigator> _rtfApp_6 = app;
                XmlQueryItemSequence _temp38 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
                XmlQueryNodeSequence _temp39 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("4", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                WriteChannelText(_rtfRuntime_6, _rtfApp_6, _temp38, _temp39);
                _output.WriteStringUnchecked("\n");
                XmlQueryRuntime _rtfRuntime_7 = _iter;
                IList<System.Xml.XPath.XPathNavigator> _rtfApp_7 = app;
                XmlQueryItemSequence _temp40 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(channelindex, 1, _iter));
                XmlQueryNodeSequence _temp41 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.TextRtfConstruction("5", "file:///c:/Sviluppo/ZENBETO/XSLT/Easy/libXEP_Energy.xsl"));
                WriteChannelText(_rtfRuntime_7, _rtfApp_7, _temp40, _temp41);
                XmlQueryNodeSequence _temp28 = XmlQueryNodeSequence.CreateOrReuse(null, _iter.EndRtfConstruction(out _output));
                string _temp44 = "";
                XmlQueryItemSequence _temp25 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(32.0, 1, _iter));
                WriteComObj(_iter, app, channelindex, _temp15, _temp16, _temp18, _temp19, _temp20, _temp21, _temp22, _temp23, _temp24, _temp28, _temp44, _temp25);

                // ThreephaseConsumedEnergyT3AndTot receives both guard texts. It runs after the phase entries, so whatever it
                // writes follows them inside the counter.
                ThreephaseConsumedEnergyT3AndTot(_iter, _cur, _temp5, _temp0, channelindex, app);
                // Closes the counter. It must stay the last write in this branch so that
                // everything from WriteComObj and ThreephaseConsumedEnergyT3AndTot stays nested inside it.
                _output.WriteEndElement();
            }
        }
    }
}
