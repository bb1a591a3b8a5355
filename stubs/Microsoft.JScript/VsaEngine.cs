// Stands in for Microsoft.JScript.Vsa.VsaEngine of Microsoft.JScript (the JScript .NET runtime),
// which Mono lacks: the engine the script assemblies create for themselves, holding the scope stack.
using System;
using System.Collections.Generic;

namespace Microsoft.JScript.Vsa {
  public class VsaEngine {
    private readonly Stack<ScriptObject> scopes = new Stack<ScriptObject>();

    private VsaEngine() {
      scopes.Push(new GlobalScope(null, this));
    }

    /// <summary>Creates an engine for compiled script code, with a fresh global scope on its stack.</summary>
    public static VsaEngine CreateEngineWithType(RuntimeTypeHandle callingTypeHandle) {
      return new VsaEngine();
    }

    public ScriptObject ScriptObjectStackTop() {
      return scopes.Peek();
    }
  }
}
