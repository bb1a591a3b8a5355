/*
 * Plain data holder pairing a source XmlElement with three string fields that start empty, not
 * null.
 */
using System.Xml;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public class ValidationFailedElement
    {
        public XmlElement SourceElement;
        public string KnxElement = "";
        public string XmlElement = "";
        public string Message = "";
    }
}
