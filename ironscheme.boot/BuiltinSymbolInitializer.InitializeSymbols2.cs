/*
 * Binds two symbols during startup, keeping each value in a static field and then setting that
 * same value on its symbol.
 */
using System.Numerics;
using Microsoft.Scripting;
using Microsoft.Scripting.Runtime;
using IronScheme.Runtime;
using IronScheme.Runtime.R6RS;
using Microsoft.Scripting.Utils;
using IronScheme;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class BuiltinSymbolInitializer : CustomSymbolDictionary, IModuleDictionaryInitialization
{
    public static object InitializeSymbols2()
    {
        bmo = Builtins.Unspecified;
        Builtins.SetSymbolValueFast(bmq, bmo);
        // A CallTarget1 delegate takes one argument, so wrapping jxn in a closure gives the symbol
        // a callable value.
        bmp = Closure.Create(new CallTarget1(jxn), 1);
        Builtins.SetSymbolValueFast(bmr, bmp);
        return Builtins.Unspecified;
    }
}
