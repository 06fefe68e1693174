/*
 * Caches the unspecified marker and a closure over Procedure in static fields, then binds each to
 * its builtin symbol.
 */
using Microsoft.Scripting;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class BuiltinSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
    public static object InitializeSymbolValues()
    {
        unspecifiedValue = IronScheme.Runtime.Builtins.Unspecified;
        IronScheme.Runtime.Builtins.SetSymbolValueFast(unspecifiedSymbol, unspecifiedValue);
        procedureClosure = IronScheme.Runtime.Closure.Create(new CallTarget1(Procedure), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(procedureSymbol, procedureClosure);
        // The return value carries no result.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
}
