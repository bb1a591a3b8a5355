/*
 * Holds per-instance script state: a keyed value store, two more keyed tables, and a growing XML
 * fragment of item elements with a count. Callers write values with store or increment and read
 * them with load or loadall. getElementsPathNavigator parses the appended items into an
 * XPath-navigable tree. updateProgress derives a percent entry from the processed-elements and
 * elements keys, then passes each stored pair to a static Set method it finds by reflection.
 * Late-bound calls get their engine from GetEngine, which creates one on first use.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;

namespace System.Xml.Xsl.CompiledQuery {
  [ Serializable() ]
  public class Script1 : Microsoft.JScript.INeedEngine {
    /// <summary>
    /// These three are script arrays used as maps: string keys become properties, so a for-in over
    /// storage yields the keys that store wrote.
    /// </summary>
    public Object storage; 
    public Object associated_room; 
    public Object functions; 
    public Object elementNodes; 
    public Object nElements; 
    public Object mmFile; 
      /// <summary>
      /// Called from the constructor; nElements starts at zero, so the first appendElement makes it
      /// 1.
      /// </summary>
      private void __constructor_methods_and_vars() {
          this.storage = global::Microsoft.JScript.Globals.ConstructArrayLiteral(new Object[] {});
          this.associated_room = global::Microsoft.JScript.Globals.ConstructArrayLiteral(new Object[] {});
          this.functions = global::Microsoft.JScript.Globals.ConstructArrayLiteral(new Object[] {});
          this.elementNodes = "";
          this.nElements = 0;
      } 

    /// <summary>
    /// Supplies the activation object at the top of the engine's scope stack as the this value for
    /// the indexed reads below.
    /// </summary>
    private Object defaultThisObject() {
      return ((global::Microsoft.JScript.IActivationObject)((Microsoft.JScript.INeedEngine) (this)).GetEngine().ScriptObjectStackTop()).GetDefaultThisObject();
    }

    public virtual string store(Object n, Object v) { 
      global::Microsoft.JScript.LateBinding.SetIndexedPropertyValueStatic(storage, new object[] {n}, v);
      return "";
    }

    public virtual string increment(Object n) { 
      // Converts the current value to a number and writes that number plus one; a key that was
      // never stored reads as undefined and becomes NaN.
      object current = global::Microsoft.JScript.LateBinding.CallValue(null, storage, new object[] {n}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
      global::Microsoft.JScript.LateBinding.SetIndexedPropertyValueStatic(storage, new object[] {n}, new global::Microsoft.JScript.PostOrPrefixOperator((1)).EvaluatePostOrPrefix(ref current));
      return "";
    }

    /// <summary>
    /// Returns undefined for a key that was never stored.
    /// </summary>
    public virtual Object load(Object n) {
      return global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {n}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
    }

    public virtual Object loadall() {
      {global::Microsoft.JScript.LateBinding join = new global::Microsoft.JScript.LateBinding("join");
// Gathers each value in the storage key enumeration and joins them with the default comma
// separator; for example, values 1 and "x" give "1,x", and an empty store gives an empty string.
System.Collections.IEnumerator keys = global::Microsoft.JScript.ForIn.JScriptGetEnumerator(global::Microsoft.JScript.Convert.ToForInObject(storage, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()));
ArrayList values = new ArrayList();
while (keys.MoveNext()) {values.Add(global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {global::Microsoft.JScript.Convert.ToString(keys.Current, true)}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()));}
join.obj = global::Microsoft.JScript.Convert.ToObject(global::Microsoft.JScript.Globals.ConstructArrayLiteral(values.ToArray()), ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
return  join.Call(new object[] {}, false, false, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
}
    }

    public virtual void setAssociatedRoom(Object n, Object v) { 
      global::Microsoft.JScript.LateBinding.SetIndexedPropertyValueStatic(associated_room, new object[] {n}, v);
    }

    public virtual Object getAssociatedRoom(Object n) { 
      return global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), associated_room, new object[] {n}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
    }

    public virtual void setFunction(Object n, Object v) { 
      global::Microsoft.JScript.LateBinding.SetIndexedPropertyValueStatic(functions, new object[] {n}, v);
    }

    public virtual Object getFunction(Object n) { 
      return global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), functions, new object[] {n}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
    }

    public virtual void appendElement(Object n) { 
      // Each call adds one line ending in CRLF; for example, appendElement(3) adds <item n="3" />
      // and moves nElements from 0 to 1.
      this.elementNodes=(global::Microsoft.JScript.Plus.DoOp(global::Microsoft.JScript.Convert.ToString(this.elementNodes, true), ("<item n=\""+global::Microsoft.JScript.Convert.ToString(n, true)+"\" />\r\n")));
      Object count = this.nElements;
      this.nElements = new global::Microsoft.JScript.PostOrPrefixOperator((1)).EvaluatePostOrPrefix(ref count);
    }

    public virtual Object getElementCount() {
      return this.nElements;
    }

    public virtual Object getElementNodes() { 
      return this.elementNodes;
    }

    public virtual System.Xml.XPath.XPathNavigator getElementsPathNavigator() { 
      XmlDocument doc = new XmlDocument();
      // The root wrapper gives LoadXml a single document element even when nothing was appended;
      // FirstChild is that root, so the navigator starts on it and a child step on item selects
      // the appended entries.
      doc.LoadXml(("<root>"+global::Microsoft.JScript.Convert.ToString(this.elementNodes, true)+"</root>"));
      return doc.FirstChild.CreateNavigator();
    }

    public virtual void updateProgress() { 
      Object SharedData = null;
      // A failure to load the assembly or find the type is swallowed, and SharedData stays null.
      try{SharedData = Assembly.LoadFrom("XslExchanger.dll").GetType("XslExchanger.SharedData") ;}catch(System.Exception ex) {global::Microsoft.JScript.Try.JScriptExceptionValue(ex, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());}
      // percent is written only when both counters exceed zero, which also keeps zero out of the
      // divisor; for example, 5 of 20 processed gives 40 + 60*5/20 = 55, and equal counts give
      // 100.
      if ((new global::Microsoft.JScript.Relational((int)global::Microsoft.JScript.JSToken.GreaterThan).EvaluateRelational(global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {"processed-elements"}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()), (0))>0 && ((new global::Microsoft.JScript.Relational((int)global::Microsoft.JScript.JSToken.GreaterThan).EvaluateRelational(global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {"elements"}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()), (0)))>0))) {
        global::Microsoft.JScript.LateBinding.SetIndexedPropertyValueStatic(storage, new object[] {"percent"}, (new global::Microsoft.JScript.Plus().EvaluatePlus((40), (new global::Microsoft.JScript.NumericBinary((int)global::Microsoft.JScript.JSToken.Divide).EvaluateNumericBinary((new global::Microsoft.JScript.NumericBinary((int)global::Microsoft.JScript.JSToken.Multiply).EvaluateNumericBinary((60), global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {"processed-elements"}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()))), global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {"elements"}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()))))));}
      System.Collections.IEnumerator keys;
// Runs after percent is set, so that value goes out with the rest; each value is converted to a
// string first.
keys = (global::Microsoft.JScript.ForIn.JScriptGetEnumerator(global::Microsoft.JScript.Convert.ToForInObject(storage, ((Microsoft.JScript.INeedEngine) (this)).GetEngine())));while (keys.MoveNext()) {{Object name;
name = (global::Microsoft.JScript.Convert.ToString(keys.Current, true));Object value;
value = (global::Microsoft.JScript.Convert.ToString(global::Microsoft.JScript.LateBinding.CallValue(defaultThisObject(), storage, new object[] {name}, false, true, ((Microsoft.JScript.INeedEngine) (this)).GetEngine()), true));try{
        // Calls public static Set(name, value) on SharedData through InvokeMember; each pair has
        // its own try, so one failing call does not stop the others.
        global::Microsoft.JScript.ArrayObject arguments = global::Microsoft.JScript.Globals.ConstructArrayLiteral(new Object[] {name, value});
        global::Microsoft.JScript.LateBinding invoke = new global::Microsoft.JScript.LateBinding("InvokeMember");
        invoke.obj = global::Microsoft.JScript.Convert.ToObject(SharedData, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
        invoke.Call(new object[] {"Set", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, DBNull.Value, DBNull.Value, arguments}, false, false, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());
      }catch(System.Exception ex) {global::Microsoft.JScript.Try.JScriptExceptionValue(ex, ((Microsoft.JScript.INeedEngine) (this)).GetEngine());}}}
    }

    public Script1() {      __constructor_methods_and_vars();}
/// <summary>
/// Not serialized, so a deserialized instance creates a new engine on its next GetEngine call
/// unless SetEngine supplies one.
/// </summary>
[NonSerialized]
private VsaEngine m_Engine;
VsaEngine Microsoft.JScript.INeedEngine.GetEngine() {if ((object)m_Engine == null) {
m_Engine = VsaEngine.CreateEngineWithType(typeof(Script1).TypeHandle);
}
return m_Engine;
}
void Microsoft.JScript.INeedEngine.SetEngine(VsaEngine engine) {
m_Engine = engine;
}
  }

}
