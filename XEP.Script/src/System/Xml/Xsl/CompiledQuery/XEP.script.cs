/*
 * Provides JScript-backed helpers that turn hex text into characters or numbers, reaching string
 * members through late binding on a script engine. Each instance creates its engine on the first
 * GetEngine call unless SetEngine supplied one, and both hex methods route their conversions
 * through that engine.
 */
[assembly: System.Reflection.AssemblyVersionAttribute("0.0.0.0")]

namespace System.Xml.Xsl.CompiledQuery {
  [System.SerializableAttribute()]
  public class Script1 : Microsoft.JScript.INeedEngine {
    [System.NonSerializedAttribute()]
    private Microsoft.JScript.Vsa.VsaEngine engine;
    static Script1() {
    }
    private void InitializeInstance() {
    }

    public virtual string hexToString(object hex) {
      double i;
      Microsoft.JScript.LateBinding lengthBinding;
      Microsoft.JScript.Relational lessThan;
      Microsoft.JScript.LateBinding substrBinding;
      object s;
      double xchar;
      lengthBinding = new Microsoft.JScript.LateBinding("length");
      lessThan = new Microsoft.JScript.Relational((int)Microsoft.JScript.JSToken.LessThan);
      substrBinding = new Microsoft.JScript.LateBinding("substr");
      s = "";
      i = 0;
      while (true) {
        // Length is re-read on every pass, and the loop stops once i reaches it.
        lengthBinding.obj = Microsoft.JScript.Convert.ToObject(hex, ((Microsoft.JScript.INeedEngine)(this)).GetEngine());
        if (!(lessThan.EvaluateRelational(i, lengthBinding.GetNonMissingValue()) < 0)) {
          break;
        }
        substrBinding.obj = Microsoft.JScript.Convert.ToObject(hex, ((Microsoft.JScript.INeedEngine)(this)).GetEngine());
        // Each pair of hex digits becomes one character code, so "4142" gives 65 then 66 and
        // produces "AB".
        xchar = Microsoft.JScript.GlobalObject.parseInt(substrBinding.Call(new object[] { i, 2 }, false, false, ((Microsoft.JScript.INeedEngine)(this)).GetEngine()), 16);
        // A "00" pair ends decoding, so "410042" yields just "A".
        if (xchar == 0) {
          break;
        }
        s = Microsoft.JScript.Plus.DoOp(Microsoft.JScript.Convert.ToString(s, true), Microsoft.JScript.StringConstructor.fromCharCode(xchar));
        i = i + 2;
      }
      return ("" + Microsoft.JScript.Convert.ToString(s, true));
    }
    public virtual double hexToDec(object hex) {
      // The whole text is parsed as base 16, so "ff" gives 255.
      return Microsoft.JScript.GlobalObject.parseInt(hex, 16);
    }
    public Script1() {
      InitializeInstance();
    }
    Microsoft.JScript.Vsa.VsaEngine Microsoft.JScript.INeedEngine.GetEngine() {
      if (engine == null) {
        engine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(Script1).TypeHandle);
      }
      return engine;
    }
    void Microsoft.JScript.INeedEngine.SetEngine(Microsoft.JScript.Vsa.VsaEngine engine) {
      this.engine = engine;
    }
  }
}
