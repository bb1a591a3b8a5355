/// <summary>
/// Gives a JScript scope a fixed set of .NET namespaces: the scope hangs under a parent and shares
/// its engine, and ImportStandardNamespaces registers the system, collection, text, regex and XML
/// namespaces with that engine.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class NamespaceImporter : Microsoft.JScript.GlobalScope {
  public NamespaceImporter(Microsoft.JScript.GlobalScope parent) : 
          base(parent, parent.engine) {
  }
  public object ImportStandardNamespaces() {
    Microsoft.JScript.Import.JScriptImport("System", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Collections", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Text", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Text.RegularExpressions", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Xml", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Xml.Xsl", this.engine);
    Microsoft.JScript.Import.JScriptImport("System.Xml.XPath", this.engine);
    Microsoft.JScript.Package.JScriptPackage("System", this.engine);
    // Only the engine registrations matter; callers get no value back.
    return null;
  }
}
