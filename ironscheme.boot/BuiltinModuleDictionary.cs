/*
 * Sets up the built-in module's global bindings. Initialize calls a fixed list of static setup
 * steps one after another and returns what the last step returns. The steps shown here store each
 * value in a ModuleGlobalWrapper, then copy that wrapper's current value into a symbol through
 * rt.SetSymbolValueFast. DefineTypePredicates binds five globals to the unspecified value and
 * sixteen others to closures over one-argument type predicates.
 */
using Microsoft.Scripting;
using Microsoft.Scripting.Runtime;
using Microsoft.Scripting.Generation;
using Microsoft.Scripting.Utils;
using IronScheme.Runtime;
using rt = IronScheme.Runtime.Builtins;

public partial class BuiltinModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
    /// <summary>
    /// The constructor does no work, because all binding happens in the static Initialize sequence.
    /// </summary>
    public BuiltinModuleDictionary()
    {
    }

    /// <summary>
    /// The steps run in the order listed, and __context is not read in the body. Any step that
    /// reads a binding made by an earlier step depends on this order.
    /// </summary>
    public static object Initialize(CodeContext/*!*/ __context)
    {
      InitializeModule();
      DefineTypePredicates();
      DefineRecordTypePredicate();
      kql();
      kqm();
      kra();
      ktt();
      RegisterPrimitives();
      RegisterListPrimitives();
      kwu();
      InitializeGlobals();
      InitializeBuiltins();
      lhx();
      RegisterBuiltins();
      lns();
      lou();
      lqp();
      lqw();
      lqz();
      lrb();
      lrj();
      lrw();
      luu();
      lvq();
      lxu();
      lye();
      lzh();
      lzn();
      lzp();
      mah();
      ResetDefaultValues();
      RegisterCoreProcedures();
      RegisterPredicates();
      mcz();
      mfk();
      RegisterExpanderBuiltins();
      nlj();
      // The module's initialization result is whatever nll returns, not a value built here.
      return nll();
    }

    /// <summary>
    /// This step has no side effects and only returns the unspecified value.
    /// </summary>
    public static object InitializeModule()
    {
      return rt.Unspecified;
    }

    /// <summary>
    /// Each binding is a pair of calls: set the wrapper, then publish the wrapper's CurrentValue to
    /// the matching symbol.
    /// </summary>
    public static object DefineTypePredicates()
    {
      // The first five wrappers get the unspecified value, so their symbols are bound but hold no
      // procedure.
      ModuleGlobalWrapper.SetValue(rt.Unspecified, ajo);
      // CurrentValue is read only after SetValue, so the symbol receives the value just stored.
      // Swapping the two calls would publish the wrapper's earlier value.
      rt.SetSymbolValueFast(akj, ajo.CurrentValue);
      ModuleGlobalWrapper.SetValue(rt.Unspecified, ajp);
      rt.SetSymbolValueFast(akk, ajp.CurrentValue);
      ModuleGlobalWrapper.SetValue(rt.Unspecified, ajq);
      rt.SetSymbolValueFast(akl, ajq.CurrentValue);
      ModuleGlobalWrapper.SetValue(rt.Unspecified, ajr);
      rt.SetSymbolValueFast(akm, ajr.CurrentValue);
      ModuleGlobalWrapper.SetValue(rt.Unspecified, ajs);
      rt.SetSymbolValueFast(akn, ajs.CurrentValue);
      // From here on, each predicate method is wrapped as a CallTarget1 delegate in a closure over
      // __global_context before it is stored and published.
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsInt)), ajt);
      rt.SetSymbolValueFast(ako, ajt.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsDouble)), aju);
      rt.SetSymbolValueFast(akp, aju.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsIntX)), ajv);
      rt.SetSymbolValueFast(akq, ajv.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsComplexFraction)), ajw);
      rt.SetSymbolValueFast(akr, ajw.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsFraction)), ajx);
      rt.SetSymbolValueFast(aks, ajx.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsComplex64)), ajy);
      rt.SetSymbolValueFast(akt, ajy.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsNumber)), ajz);
      rt.SetSymbolValueFast(aku, ajz.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsString)), aka);
      rt.SetSymbolValueFast(akv, aka.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsStringBuilder)), akb);
      rt.SetSymbolValueFast(akw, akb.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsStringOrBuilder)), akc);
      rt.SetSymbolValueFast(akx, akc.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsChar)), akd);
      rt.SetSymbolValueFast(aky, akd.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsObjectArray)), ake);
      rt.SetSymbolValueFast(akz, ake.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsByteArray)), akf);
      rt.SetSymbolValueFast(ala, akf.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsSymbolId)), akg);
      rt.SetSymbolValueFast(alb, akg.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsBoolean)), akh);
      rt.SetSymbolValueFast(alc, akh.CurrentValue);
      ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsCallable)), aki);
      rt.SetSymbolValueFast(ald, aki.CurrentValue);
      // The unspecified value is returned whatever was bound.
      return rt.Unspecified;
    }
}
