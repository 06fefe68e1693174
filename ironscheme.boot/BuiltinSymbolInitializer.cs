/*
 * Binds a fixed set of symbols to initial values in one static pass. InitializeSymbols first gives
 * five symbols the Unspecified value, then wraps eighteen methods in closures and binds each to
 * its own symbol. Each value is kept in a static field and also handed to
 * Builtins.SetSymbolValueFast, so the field and the symbol refer to the same object.
 */
using System.Runtime.InteropServices;
using Microsoft.Scripting;
using IronScheme.Runtime;

[ComVisible(true)]
public partial class BuiltinSymbolInitializer : CustomSymbolDictionary, IModuleDictionaryInitialization {
public static object InitializeSymbols() {
// Each field is set before the call that uses it, so the symbol gets the value just stored rather
// than the field's earlier contents.
bku=Builtins.Unspecified;
Builtins.SetSymbolValueFast(blr,bku);
bkv=Builtins.Unspecified;
Builtins.SetSymbolValueFast(bls,bkv);
bkw=Builtins.Unspecified;
Builtins.SetSymbolValueFast(blt,bkw);
bkx=Builtins.Unspecified;
Builtins.SetSymbolValueFast(blu,bkx);
bky=Builtins.Unspecified;
Builtins.SetSymbolValueFast(blv,bky);
// Each pair from here to the end wraps one method in a CallTarget1 delegate, makes a closure from
// it, and binds that closure to the paired symbol.
bkz=Closure.Create(new CallTarget1(jwv),1);
Builtins.SetSymbolValueFast(blw,bkz);
bla=Closure.Create(new CallTarget1(jww),1);
Builtins.SetSymbolValueFast(blx,bla);
blb=Closure.Create(new CallTarget1(jwx),1);
Builtins.SetSymbolValueFast(bly,blb);
blc=Closure.Create(new CallTarget1(jwy),1);
Builtins.SetSymbolValueFast(blz,blc);
bld=Closure.Create(new CallTarget1(jwz),1);
Builtins.SetSymbolValueFast(bma,bld);
ble=Closure.Create(new CallTarget1(jxa),1);
Builtins.SetSymbolValueFast(bmb,ble);
blf=Closure.Create(new CallTarget1(jxb),1);
Builtins.SetSymbolValueFast(bmc,blf);
blg=Closure.Create(new CallTarget1(jxc),1);
Builtins.SetSymbolValueFast(bmd,blg);
blh=Closure.Create(new CallTarget1(jxd),1);
Builtins.SetSymbolValueFast(bme,blh);
bli=Closure.Create(new CallTarget1(jxe),1);
Builtins.SetSymbolValueFast(bmf,bli);
blj=Closure.Create(new CallTarget1(jxf),1);
Builtins.SetSymbolValueFast(bmg,blj);
blk=Closure.Create(new CallTarget1(jxg),1);
Builtins.SetSymbolValueFast(bmh,blk);
bll=Closure.Create(new CallTarget1(jxh),1);
Builtins.SetSymbolValueFast(bmi,bll);
blm=Closure.Create(new CallTarget1(jxi),1);
Builtins.SetSymbolValueFast(bmj,blm);
bln=Closure.Create(new CallTarget1(jxj),1);
Builtins.SetSymbolValueFast(bmk,bln);
blo=Closure.Create(new CallTarget1(jxk),1);
Builtins.SetSymbolValueFast(bml,blo);
blp=Closure.Create(new CallTarget1(jxl),1);
Builtins.SetSymbolValueFast(bmm,blp);
blq=Closure.Create(new CallTarget1(jxm),1);
Builtins.SetSymbolValueFast(bmn,blq);
// Callers get Unspecified rather than a meaningful result.
return Builtins.Unspecified;
}
}
