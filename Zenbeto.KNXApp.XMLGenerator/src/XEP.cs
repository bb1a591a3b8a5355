using System;

using System.IO;
using System.Xml.Xsl;

namespace Zenbeto.KNXApp.XMLGenerator
{
    /// <summary>
    /// Turns an "Easy" XEP project into a configuration with the compiled stylesheet XEP.
    /// </summary>
    public static class XEP
    {
        public static String Import(String nfInFile)
        {
            string tmpOut = Path.GetTempFileName();

            XslCompiledTransform myXslTrans = new XslCompiledTransform();
            myXslTrans.Load(typeof(Zenbeto.KNXApp.Configuration.Transform.XEP));
            myXslTrans.Transform(nfInFile, tmpOut);

            return tmpOut;
        }
    }
}
