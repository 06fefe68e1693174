/*
 * Binds module symbols at startup: InitializeSymbols caches the unspecified value and a closure
 * over ProcedureBody in static fields, then sets each as its symbol's value.
 */
using System.Runtime.InteropServices;
using Microsoft.Scripting;
using IronScheme.Runtime;

[ComVisible(true)]
public partial class ModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
  #region IModuleDictionaryInitialization Members

  public static object InitializeSymbols()
  {
    unspecifiedValue = Builtins.Unspecified;
    Builtins.SetSymbolValueFast(unspecifiedSymbol, unspecifiedValue);
    procedureClosure = Closure.Create(new CallTarget1(ProcedureBody), 1);
    Builtins.SetSymbolValueFast(procedureSymbol, procedureClosure);
    // The return carries no result; callers always get the unspecified value.
    return Builtins.Unspecified;
  }
  #endregion
}
