/*
 * Binds two symbols in order: the symbol in bxh gets the unspecified value, and the symbol in bxi
 * gets a closure that wraps kkz and takes one argument.
 */
using IronScheme.Runtime;

#pragma warning disable 109
[System.Runtime.InteropServices.ComVisible(true)]
public partial class BuiltinSymbolDictionary : IronScheme.Scripting.CustomSymbolDictionary, IronScheme.Scripting.IModuleDictionaryInitialization {
    public static object InitializeSymbols3() {
        // Each value is kept in its own field as well as being bound to its symbol.
        bxf = IronScheme.Runtime.Builtins.Unspecified;
        IronScheme.Runtime.Builtins.SetSymbolValueFast(bxh, bxf);
        bxg = IronScheme.Runtime.Closure.Create((IronScheme.Scripting.CallTarget1)kkz, 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(bxi, bxg);
        return IronScheme.Runtime.Builtins.Unspecified;
    }
}
#pragma warning restore 109
