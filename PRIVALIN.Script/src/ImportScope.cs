/// <summary>
/// Imports the System, collections, text, regular-expression and XML namespaces into the script
/// engine so script code can use their types by short name, then registers System as a package.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScope]
public class ImportScope : Microsoft.JScript.GlobalScope {
/// <summary>
/// Uses the enclosing scope's engine, so the imports below apply to that engine.
/// </summary>
public ImportScope( Microsoft.JScript.GlobalScope __enclosing_scope) : base (__enclosing_scope, __enclosing_scope.engine) {
}
public object ImportSystemNamespaces() {
Microsoft.JScript.Import.JScriptImport("System", engine);
Microsoft.JScript.Import.JScriptImport("System.Collections", engine);
Microsoft.JScript.Import.JScriptImport("System.Text", engine);
Microsoft.JScript.Import.JScriptImport("System.Text.RegularExpressions", engine);
Microsoft.JScript.Import.JScriptImport("System.Xml", engine);
Microsoft.JScript.Import.JScriptImport("System.Xml.Xsl", engine);
Microsoft.JScript.Import.JScriptImport("System.Xml.XPath", engine);
Microsoft.JScript.Package.JScriptPackage("System", engine);
return null;
}
}
