/*
 * Gives a module dictionary with no extra symbols: extra-value lookups and stores return false,
 * and the extra-key list starts empty. Initialize returns the result of loading a boot file
 * through Builtins.Load.
 */
using IronScheme.Runtime;
using Microsoft.Scripting;
using Builtins = IronScheme.Runtime.Builtins;


public class BootModuleDictionary: CustomSymbolDictionary, IModuleDictionaryInitialization {
  public static CodeContext __global_context;
  public static object Initialize(CodeContext ___context) {
    return Builtins.Load("~/ironscheme.boot.pp");
  }
  protected override bool TryGetExtraValue(SymbolId ___id, out object ___value) {
    ___value = default(object);
    return false;
  }
  protected override bool TrySetExtraValue(SymbolId ___id, object ___value) {
    return false;
  }
  public static SymbolId[] ExtraKeysCache = new SymbolId[] {
  };
  public override SymbolId[] GetExtraKeys() {
    return ExtraKeysCache;
  }
  void global::Microsoft.Scripting.IModuleDictionaryInitialization.InitializeModuleDictionary(CodeContext ___context) {
    // Only the first non-null context is kept, so later initialization calls leave it unchanged.
    if (__global_context != null) return;
    __global_context = ___context;
  }
}
