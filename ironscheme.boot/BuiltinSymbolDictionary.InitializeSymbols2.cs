[System.Runtime.InteropServices.ComVisible(true)]
public partial class BuiltinSymbolDictionary: IronScheme.Scripting.CustomSymbolDictionary, IronScheme.Scripting.IModuleDictionaryInitialization
{
  /// <summary>
  /// Binds two symbols in turn, keeping each bound value in a static field as well: the first gets
  /// Unspecified, the second a closure over khe.
  /// </summary>
  public static object InitializeSymbols2()
  {
    bwf = IronScheme.Runtime.Builtins.Unspecified;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bwh, bwf);
    // The count 1 passed here matches the single argument of the CallTarget1 delegate.
    bwg = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(khe), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bwi, bwg);
    return IronScheme.Runtime.Builtins.Unspecified;
  }
}
