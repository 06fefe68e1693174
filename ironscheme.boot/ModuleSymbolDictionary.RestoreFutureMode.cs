[global::System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleSymbolDictionary : global::IronScheme.Scripting.CustomSymbolDictionary, global::IronScheme.Scripting.IModuleDictionaryInitialization
{
  /// <summary>
  /// Stores values in the fields and in the global symbol table, then returns Unspecified as the
  /// initializer's own result.
  /// </summary>
  public static object InitializeRestoreFutureMode()
  {
    restoreFutureModeValue = global::IronScheme.Runtime.Builtins.Unspecified;
    // The first symbol is bound to Unspecified, not to a callable value.
    global::IronScheme.Runtime.Builtins.SetSymbolValueFast(sym__0024restore__002dfuture__002dmode, restoreFutureModeValue);
    // Wraps the one-argument RestoreFutureModeFast delegate in a closure.
    restoreFutureModeClosure = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(RestoreFutureModeFast), 1);
    // Only the second symbol receives the callable closure.
    global::IronScheme.Runtime.Builtins.SetSymbolValueFast(sym__0024restore__002dfuture__002dmode__002dmulti, restoreFutureModeClosure);
    return global::IronScheme.Runtime.Builtins.Unspecified;
  }
}
