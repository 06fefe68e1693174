/*
 * Binds a fixed set of symbols to their starting values. InitializeSymbolValues stores each value
 * in a static field, then sets the matching symbol's global value to that same object. The first
 * five symbols get the unspecified value, and the other eighteen get closures that each wrap a
 * one-argument method. Because each field and its symbol are set as a pair, code that reads either
 * one sees the same object.
 */
using Microsoft.Scripting;
using IronScheme.Runtime;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
/// <summary>
/// Takes no input and is called only for its effect on the fields and symbols.
/// </summary>
public static object InitializeSymbolValues()
{
// Each field is assigned before its symbol is set, so both refer to the one value that is read
// back from the field.
blb = Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(bly, blb);
blc = Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(blz, blc);
bld = Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(bma, bld);
ble = Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmb, ble);
blf = Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmc, blf);
// The arity 1 matches CallTarget1, whose delegate takes exactly one argument, and the new closure
// is the single object shared by the field and the symbol.
blg = Closure.Create(new CallTarget1(jxc), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmd, blg);
blh = Closure.Create(new CallTarget1(jxd), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bme, blh);
bli = Closure.Create(new CallTarget1(jxe), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmf, bli);
blj = Closure.Create(new CallTarget1(jxf), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmg, blj);
blk = Closure.Create(new CallTarget1(jxg), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmh, blk);
bll = Closure.Create(new CallTarget1(jxh), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmi, bll);
blm = Closure.Create(new CallTarget1(jxi), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmj, blm);
bln = Closure.Create(new CallTarget1(jxj), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmk, bln);
blo = Closure.Create(new CallTarget1(jxk), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bml, blo);
blp = Closure.Create(new CallTarget1(jxl), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmm, blp);
blq = Closure.Create(new CallTarget1(jxm), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmn, blq);
blr = Closure.Create(new CallTarget1(jxn), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmo, blr);
bls = Closure.Create(new CallTarget1(jxo), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmp, bls);
blt = Closure.Create(new CallTarget1(jxp), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmq, blt);
blu = Closure.Create(new CallTarget1(jxq), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmr, blu);
blv = Closure.Create(new CallTarget1(jxr), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bms, blv);
blw = Closure.Create(new CallTarget1(jxs), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmt, blw);
blx = Closure.Create(new CallTarget1(jxt), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(bmu, blx);
// The result carries no information, so callers have nothing meaningful to inspect.
return Builtins.Unspecified;
}
}
