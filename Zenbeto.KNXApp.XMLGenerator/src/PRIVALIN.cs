using System;

using System.Linq;

using System.IO;
using System.Diagnostics;
using System.Xml;

using Ionic.Zip;
using System.Windows.Forms;
using System.Reflection;
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using System.Xml.Xsl;

namespace Zenbeto.KNXApp.XMLGenerator
{
    /// <summary>
    /// Unpacks an exported project and turns its 0.xml into a configuration with the compiled
    /// stylesheet PRIVALIN.
    /// </summary>
    public static class PRIVALIN
    {
        // Can be used to handle xsd:import directives
        private class LocalXmlUrlResolver : XmlResolver
        {
            private Func<Uri, String> mManip = null;

            public LocalXmlUrlResolver(Func<Uri, String> manipulator)
            {
                mManip = manipulator;
            }

            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
            {
                // Only stream results are supported; for any other type the resolver returns null.
                if (ofObjectToReturn != null && !ofObjectToReturn.Equals(typeof(Stream)))
                    return null;

                try
                {
                    // Referenced documents are always read from the local path the manipulator
                    // computes; on an error it logs and returns null.
                    return new FileStream(mManip(absoluteUri), FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    Debug.Print("Error while loading referenced XML document: Original URI='{0}', Computed Path='{1}', Exception: {2}", absoluteUri, mManip(absoluteUri), ex.Message);
                }
                return null;
            }
        }

        private static void EnsureEntriesWithin(ZipFile zip, String baseDir)
        {
            // The trailing separator keeps a sibling folder whose name starts the same, such as
            // "dir2" next to "dir", from passing the prefix check.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in zip)
            {
                string target = Path.GetFullPath(Path.Combine(baseDir, entry.FileName));
                if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Archive entry points outside the extraction folder: " + entry.FileName);
            }
        }

        public static String Import(String nfInFile, Func<String> ask_password)
        {
            // The extraction folder is named after the archive and is wiped first, so extracting
            // the same file again starts from empty.
            string tmpIn = Path.Combine(Path.GetTempPath(), Path.GetFileName(nfInFile));
            string tmpOut = Path.GetTempFileName();

            // clean directory
            if (Directory.Exists(tmpIn))
                Directory.Delete(tmpIn, true);

            // create folder for extraction
            Directory.CreateDirectory(tmpIn);

            // unzip the project
            XslExchanger.SharedData.Set("phase", "uncompressing");
            using (ZipFile zip1 = new ZipFile(nfInFile))
            {
                EnsureEntriesWithin(zip1, tmpIn);
                zip1.ExtractAll(tmpIn);
            }

            // get the P- folder
            XslCompiledTransform myXslTrans = new XslCompiledTransform();
            XsltSettings.TrustedXslt.EnableDocumentFunction = true;

            // It may be that the P- folder is not present for project exported from the new PRIVALIN
            // Save only *.zip file into a P-xxxx folder
            string P_folder = Directory.EnumerateDirectories(tmpIn).Where((x) => Path.GetFileName(x).StartsWith("P-")).FirstOrDefault();
            if (P_folder == null)
            {
                // Not folder found, search for a P-xxxx.zip file which may be password protected
                P_folder = Directory.EnumerateFiles(tmpIn, "P-*.zip").FirstOrDefault();
                if (P_folder == null)
                    return null;

                bool bProperlyExtracted = false;
                String extractedPFolder = Path.Combine(tmpIn, Path.GetFileNameWithoutExtension(P_folder));

                using (ZipFile zipCheck = new ZipFile(P_folder))
                {
                    // The entry paths are checked once before any password is asked for, because
                    // they can be read without the password.
                    EnsureEntriesWithin(zipCheck, extractedPFolder);
                }

                // Until a proper password is not given
                do
                {
                    // ask for password
                    String password = ask_password();
                    // Test if it has been aborted....
                    if (password == null)
                        return null;

                    try
                    {
                        using (ZipFile zip1 = new ZipFile(P_folder))
                        {
                            zip1.Password = password;
                            zip1.ExtractAll(extractedPFolder);
                            bProperlyExtracted = true;
                        }
                    }
                    // In case of "Exception reading from compression stream.", it means the password is not good
                    catch (Exception ) { }

                } while (!bProperlyExtracted);

                P_folder = extractedPFolder;
            }

            XslExchanger.SharedData.Set("phase", "processing");

            XmlDocument projectFile = new XmlDocument();
            projectFile.Load(Path.Combine(P_folder, "0.xml"));
            string projNamespace = projectFile.DocumentElement.NamespaceURI;


            // The compiled stylesheet PRIVALIN asks document() for files under knxproj next to the folder
            // it was compiled from.
            string destXSLTDir = @"c:\Sviluppo\ZENBETO\XSLT\PRIVALIN";

            myXslTrans.Load(typeof(Zenbeto.KNXApp.Configuration.Transform.PRIVALIN));
            XmlResolver resolver = new LocalXmlUrlResolver(
                (absoluteUri) =>
                {
                    String relativeURI = RelativePaths.ToRelative(absoluteUri.LocalPath, destXSLTDir);
                    // The stylesheets ask for files under knxproj next to them; that part is
                    // mapped to the parent folder and then resolved against the project folder.
                    relativeURI = relativeURI.Replace( @".\knxproj\", @"..\");
                    return Path.Combine(P_folder, relativeURI);                     // PRIVALIN.xsl asks knxproj/knx_master******.xml ...
                }
            );


            string presentDir = Environment.CurrentDirectory;
            // The transform runs with the program folder as the current directory and restores the
            // old one afterwards. An exception skips the restore and the cleanup below.
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            using (XmlReader input = XmlReader.Create(Path.Combine(P_folder, "0.xml")))
            using (XmlWriter output = XmlWriter.Create(tmpOut, myXslTrans.OutputSettings))
                myXslTrans.Transform(input, null, output, resolver);

            Environment.CurrentDirectory = presentDir;


            // clean up directory
            Directory.Delete(tmpIn, true);

            // A copy of the last result is kept in the temp folder under a fixed name; the caller
            // gets the temp file, not this copy.
            File.Copy(tmpOut, Path.Combine(Path.GetTempPath(), "last_PRIVALIN.xml"), true);


            return tmpOut;
        }
    }
}
