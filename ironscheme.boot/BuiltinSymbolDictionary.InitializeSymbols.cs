/*
 * Binds a fixed set of symbols to starting values in one static pass. Each value is first stored
 * in a static field of this partial class, then passed to Builtins.SetSymbolValueFast together
 * with a symbol held in another field. The first five symbols get the unspecified value and the
 * remaining eighteen get one-argument closures.
 */
using IronScheme;
using IronScheme.Runtime;
using IronScheme.Scripting;
using System.Runtime.CompilerServices;

[global::System.Runtime.InteropServices.ComVisible(true)] 
public partial class BuiltinSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
  {
    public static object InitializeSymbols()
    {
			// The value goes into its field before it is registered, so the field and the symbol's
			// binding hold the same object.
			bul = Builtins.Unspecified;
			Builtins.SetSymbolValueFast(bvi , bul);
bum = Builtins.Unspecified;
			Builtins.SetSymbolValueFast(bvj , bum);
bun = Builtins.Unspecified;
			Builtins.SetSymbolValueFast(bvk , bun);
buo = Builtins.Unspecified;
			Builtins.SetSymbolValueFast(bvl , buo);
bup = Builtins.Unspecified;
			Builtins.SetSymbolValueFast(bvm , bup);
// Closure.Create wraps a one-argument method; the 1 passed with it matches the single parameter of
// the CallTarget1 delegate.
buq = Closure.Create((CallTarget1)kgm, 1);
			Builtins.SetSymbolValueFast(bvn , buq);
bur = Closure.Create((CallTarget1)kgn, 1);
			Builtins.SetSymbolValueFast(bvo , bur);
bus = Closure.Create((CallTarget1)kgo, 1);
			Builtins.SetSymbolValueFast(bvp , bus);
but = Closure.Create((CallTarget1)kgp, 1);
			Builtins.SetSymbolValueFast(bvq , but);
buu = Closure.Create((CallTarget1)kgq, 1);
			Builtins.SetSymbolValueFast(bvr , buu);
buv = Closure.Create((CallTarget1)kgr, 1);
			Builtins.SetSymbolValueFast(bvs , buv);
buw = Closure.Create((CallTarget1)kgs, 1);
			Builtins.SetSymbolValueFast(bvt , buw);
bux = Closure.Create((CallTarget1)kgt, 1);
			Builtins.SetSymbolValueFast(bvu , bux);
buy = Closure.Create((CallTarget1)kgu, 1);
			Builtins.SetSymbolValueFast(bvv , buy);
buz = Closure.Create((CallTarget1)kgv, 1);
			Builtins.SetSymbolValueFast(bvw , buz);
bva = Closure.Create((CallTarget1)kgw, 1);
			Builtins.SetSymbolValueFast(bvx , bva);
bvb = Closure.Create((CallTarget1)kgx, 1);
			Builtins.SetSymbolValueFast(bvy , bvb);
bvc = Closure.Create((CallTarget1)kgy, 1);
			Builtins.SetSymbolValueFast(bvz , bvc);
bvd = Closure.Create((CallTarget1)kgz, 1);
			Builtins.SetSymbolValueFast(bwa , bvd);
bve = Closure.Create((CallTarget1)kha, 1);
			Builtins.SetSymbolValueFast(bwb , bve);
bvf = Closure.Create((CallTarget1)khb, 1);
			Builtins.SetSymbolValueFast(bwc , bvf);
bvg = Closure.Create((CallTarget1)khc, 1);
			Builtins.SetSymbolValueFast(bwd , bvg);
bvh = Closure.Create((CallTarget1)khd, 1);
			Builtins.SetSymbolValueFast(bwe , bvh);
			// The call yields no meaningful result: its effect is the filled fields and symbol
			// bindings.
			return Builtins.Unspecified;
		}
	}
