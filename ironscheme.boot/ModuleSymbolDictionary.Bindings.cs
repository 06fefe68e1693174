[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleSymbolDictionary : IronScheme.Scripting.CustomSymbolDictionary, IronScheme.Scripting.IModuleDictionaryInitialization
{
/// <summary>
/// Each step builds one callable value, stores it in a static field and then binds the same object
/// to a symbol with SetSymbolValueFast, so the field and the symbol hold one shared reference. The
/// number passed to Closure.Create or CreateVarArg equals the parameter count of the CallTarget
/// delegate it wraps, such as CallTarget3 with 3 and CallTarget0 with 0. If a target method's
/// signature changes, the delegate type and this count must change together. The method returns
/// Unspecified because it runs for its bindings, not for a result.
/// </summary>
public static object InstallBasicBindings()
{
// cwx is bound to the Unspecified value rather than to a procedure, so the symbol has a value even
// though nothing callable is installed under it here.
cvf = IronScheme.Runtime.Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(cwx, cvf);
// This entry is built with CreateVarArg instead of Create, and the count 1 still matches the
// single parameter of CallTarget1.
cvg = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget1(mim), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cwy, cvg);
cvh = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lam), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxa, cvh);
// Unlike the entries around it, the stored value is not a closure itself but the result of mmo
// applied to miu applied to a one-element list. That list's only element is RaiseCondition wrapped
// as a one-argument closure, so RaiseCondition must keep a single object parameter.
cvi = mmo(miu(IronScheme.Runtime.Builtins.List((object)IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(RaiseCondition), 1))));
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxb, cvi);
cvj = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lan), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxd, cvj);
cvk = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lao), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxe, cvk);
cvl = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lap), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxf, cvl);
cvm = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(laq), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxg, cvm);
cvn = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lar), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxh, cvn);
// mio and mip are both installed through CreateVarArg with three fixed parameters, matching
// CallTarget3.
cvo = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget3(mio), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxi, cvo);
cvp = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget3(mip), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxj, cvp);
cvq = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget0(las), 
0);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxk, cvq);
cvr = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget0(lat), 0);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxl, cvr);
cvs = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lau), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxm, cvs);
cvt = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lav), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxn, cvt);
cvu = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget4(law), 4);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxo, cvu);
cvv = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lax), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxp, cvv);
cvw = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lay), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxq, cvw);
cvx = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(laz), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxr, cvx);
cvy = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lba), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(cxs, cvy);
return IronScheme.Runtime.Builtins.Unspecified;
}
/// <summary>
/// Reads an ErrorHandlerFrame from the storage attached to the caller's scope, so it only works
/// when called with a context whose scope carries that frame type. The car of frame.oae must be a
/// Callable, which is called with frame.oad, and whatever it returns is discarded. Control reaches
/// the final line only if that call returns normally, and then a condition is built and passed to
/// laq.
/// </summary>
static object RunHandlerOrRaise(IronScheme.Scripting.CodeContext context)
{
var scope = context.Scope;
var frame = IronScheme.Scripting.RuntimeHelpers.GetStorageData<closure.ErrorHandlerFrame>(scope);
IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(IronScheme.Runtime.Builtins.Car(frame.oae)).Call(frame.oad);
// The condition is built from two parts: the result of calling the current value of cwi with no
// arguments, and the result of calling the current value of cwj with the text "handler returned".
// Both current values must be Callable when this line runs, not merely at install time.
return laq(IronScheme.Runtime.R6RS.Conditions.Condition(IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(cwi.CurrentValue).Call(), IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(cwj.CurrentValue).Call("handler returned")));
}
/// <summary>
/// Exchanges a value between state.oah and state.oai. The old value is read by calling oah with no
/// arguments before oah is called with oai, and reversing these two calls would lose the old value.
/// Afterwards oai holds the value that was read. If oah's no-argument call returns what it was last
/// given, two runs in a row restore the start. With oah giving A and oai holding B, the first run
/// gives B to oah and leaves A in oai, and the second run gives A back and leaves B in oai.
/// </summary>
static object SwapStoredValue(IronScheme.Scripting.CodeContext context)
{
var scope = context.Scope;
var state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<closure.ThunkState>(scope);
var current = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.oah).Call();
IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.oah).Call(state.oai);
var previous = current;
state.oai = previous;
// The exchange is done only for its effect, so the caller receives Unspecified.
return IronScheme.Runtime.Builtins.Unspecified;
}
/// <summary>
/// Uses the same ThunkState storage type as SwapStoredValue but only its oag field, calling it with
/// no arguments and returning its result unchanged.
/// </summary>
static object InvokeThunk(IronScheme.Scripting.CodeContext context)
{
var scope = context.Scope;
var state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<closure.ThunkState>(scope);
return IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.oag).Call();
}
/// <summary>
/// Never returns normally, because every call throws a SchemeException that carries the given
/// condition object. The object return type lets it fit CallTarget1 when it is wrapped as a closure
/// in InstallBasicBindings.
/// </summary>
public static object RaiseCondition(object condition)
{
throw new IronScheme.Runtime.SchemeException(condition);
}
/// <summary>
/// Reads HandlerChainState from the scope's storage, takes the car of oal, requires it to be
/// Callable and calls it with oak alone. Later elements of oal are not touched here, and the call's
/// result is returned unchanged.
/// </summary>
static object InvokeFirstHandler(IronScheme.Scripting.CodeContext context)
{
var scope = context.Scope;
var state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<closure.HandlerChainState>(scope);
return IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(IronScheme.Runtime.Builtins.Car(state.oal)).Call(state.oak);
}
/// <summary>
/// Follows the same store-then-bind pattern as InstallBasicBindings over a larger set of fields and
/// symbols. Where CreateCase is used, the delegate array and the int array are parallel and must
/// keep the same length and order, because entry i of the int array belongs to delegate i.
/// </summary>
public static object InstallListBindings()
{
cxt = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget0(lbb), 0);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dac, cxt);
cxu = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget0(lbc), 0);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dad, cxu);
cxv = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget0(lbd), 0);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dae, cxv);
cxw = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbe), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dag, cxw);
cxx = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbf), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dai, cxx);
cxy = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbg), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dak, cxy);
cxz = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbh), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dam, cxz);
// mjr is registered twice, once for each overload, so this one value takes either one or two
// arguments; the entries 1 and 2 match CallTarget1 and CallTarget2.
cya = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget1(mjr), new IronScheme.Scripting.CallTarget2(mjr)}, new int[]{1, 2});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dao, cya);
cyb = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget2(miq), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dap, cyb);
cyc = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbi), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dar, cyc);
cyd = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbj), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(das, cyd);
cye = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbk), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dau, cye);
cyf = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbl), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dav, cyf);
cyg = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbm), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dax, cyg);
cyh = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbn), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(day, cyh);
cyi = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbo), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dba, cyi);
cyj = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbp), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbc, cyj);
cyk = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lbq), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbe, cyk);
// In these five CreateCase calls the last entry is negative. The -3 sits beside a three-parameter
// delegate, so its magnitude still equals that delegate's parameter count, while the 2 sits beside
// the two-parameter method. Each call pairs two different methods, such as mjs and mjt here.
cyl = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget2(mjs), new IronScheme.Scripting.CallTarget3(mjt)}, new int[]{2, -3});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbg, cyl);
cym = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget2(mju), new IronScheme.Scripting.CallTarget3(mjv)}, new int[]{2, -3});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbi, cym);
cyn = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget2(mjw), new IronScheme.Scripting.CallTarget3(mjx)}, new int[]{2, -3});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbk, cyn);
cyo = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget2(mjy), new IronScheme.Scripting.CallTarget3(mjz)}, new int[]{2, -3});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbm, cyo);
cyp = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget2(mka), new IronScheme.Scripting.CallTarget3(mkb)}, new int[]{2, -3});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbo, cyp);
// Three overloads of mkc cover zero, one and two arguments, and mkd is listed last with -1 beside
// a one-parameter delegate. The same layout repeats below for mke with mkf and for mkg with mkh.
cyq = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget0(mkc), new IronScheme.Scripting.CallTarget1(mkc), new IronScheme.Scripting.CallTarget2(mkc), new IronScheme.Scripting.CallTarget1(mkd)}, new int[]{0, 1, 2, -1});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbq, cyq);
cyr = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget0(mke), new IronScheme.Scripting.CallTarget1(mke), new IronScheme.Scripting.CallTarget2(mke), new IronScheme.Scripting.CallTarget1(mkf)}, new int[]{0, 1, 2, -1});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbs, cyr);
cys = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new IronScheme.Scripting.CallTarget0(mkg), new IronScheme.Scripting.CallTarget1(mkg), new IronScheme.Scripting.CallTarget2(mkg), new IronScheme.Scripting.CallTarget1(mkh)}, new int[]{0, 1, 2, -1});
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbu, cys);
cyt = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbr), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbw, cyt);
cyu = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbs), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dbx, cyu);
cyv = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbt), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dby, cyv);
cyw = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbu), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dca, cyw);
cyx = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbv), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcc, cyx);
cyy = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbw), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dce, cyy);
cyz = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbx), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcg, cyz);
cza = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lby), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dch, cza);
czb = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lbz), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcj, czb);
czc = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lca), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dck, czc);
czd = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcb), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcm, czd);
cze = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcc), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcn, cze);
czf = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcd), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcp, czf);
czg = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lce), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcq, czg);
czh = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcf), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcs, czh);
czi = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcg), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dct, czi);
czj = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lch), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcv, czj);
czk = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lci), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcw, czk);
czl = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcj), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dcy, czl);
// mir and mit go through CreateVarArg with two fixed parameters, matching CallTarget2.
czm = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget2(mir), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddb, czm);
czn = IronScheme.Runtime.Closure.CreateVarArg(new IronScheme.Scripting.CallTarget2(mit), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dde, czn);
czo = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lck), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddf, czo);
czp = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lcl), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddh, czp);
czq = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lcm), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddi, czq);
czr = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lcn), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddk, czr);
czs = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lco), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddl, czs);
czt = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lcp), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddn, czt);
czu = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget4(lcq), 4);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddo, czu);
czv = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget4(lcr), 4);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddq, czv);
czw = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lcs), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dds, czw);
czx = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(lct), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddu, czx);
czy = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget4(lcu), 4);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddw, czy);
czz = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lcv), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(ddy, czz);
return IronScheme.Runtime.Builtins.Unspecified;
}
/// <summary>
/// Returns second when IsTrue accepts the result of mju(first, second), and returns first
/// otherwise. mju is the same method used as the two-argument clause of cym above. For example,
/// with first 3 and second 5 the answer is 5 exactly when mju(3, 5) passes IsTrue, and 3 in every
/// other case.
/// </summary>
static object SelectIfPredicate(object first, object second)
{
if (IronScheme.Runtime.Builtins.IsTrue(mju(first, second)))
{
return second;
}
return first;
}
/// <summary>
/// Makes the same selection as SelectIfPredicate but tests mjy, the two-argument clause of cyo.
/// When mjy's result is rejected by IsTrue, first is kept.
/// </summary>
static object SelectIfOtherPredicate(object first, object second)
{
if (IronScheme.Runtime.Builtins.IsTrue(mjy(first, second)))
{
return second;
}
return first;
}
/// <summary>
/// Three of these values use the -4 layout, which pairs overloads of one method for small argument
/// counts with a four-parameter method listed last.
/// </summary>
public static object InstallCaseBindings()
{
ddz = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget0(mki), new IronScheme.Scripting.CallTarget1(mki), new IronScheme.Scripting.CallTarget2(mki), new IronScheme.Scripting.CallTarget4(mkj) }, new int[] { 0, 1, 2, -4 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dei, ddz);
// dea and ded list no zero-argument clause, unlike ddz and deb, so their int arrays start at 1.
dea = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget1(mkk), new IronScheme.Scripting.CallTarget2(mkk), new IronScheme.Scripting.CallTarget4(mkl) }, new int[] { 1, 2, -4 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dek, dea);
deb = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget0(mkm), new IronScheme.Scripting.CallTarget1(mkm), new IronScheme.Scripting.CallTarget2(mkm), new IronScheme.Scripting.CallTarget4(mkn) }, new int[] { 0, 1, 2, -4 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(deo, deb);
// dec is the only single-arity closure installed in this method.
dec = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcw), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dep, dec);
ded = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget1(mko), new IronScheme.Scripting.CallTarget2(mko), new IronScheme.Scripting.CallTarget4(mkp) }, new int[] { 1, 2, -4 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(des, ded);
return IronScheme.Runtime.Builtins.Unspecified;
}
/// <summary>
/// Walks rest as a chain of Cons cells and replaces the accumulator with mkm(accumulator, car) at
/// each cell, folding the list from the left. With accumulator a and rest holding x then y, the
/// result is mkm(mkm(a, x), y). A null rest ends the loop, so an empty list returns a unchanged. A
/// loop is used instead of self-calls, so a long list does not deepen the call stack.
/// </summary>
static object FoldValues(object accumulator, object rest)
{
while (true)
{
// null marks the end of the list. A value that is neither null nor a Cons makes the casts below
// throw InvalidCastException.
if ((rest) == (null))
{
return accumulator;
}
// mkm is the method registered for zero, one and two arguments in deb, and here it always receives
// two.
var next = mkm(accumulator, ((IronScheme.Runtime.Cons)rest).car);
// Both car and cdr are read from the current cell before rest is reassigned.
var tail = ((IronScheme.Runtime.Cons)rest).cdr;
accumulator = next;
rest = tail;
}
}
/// <summary>
/// Follows the same pattern again, except that the first two symbols get Unspecified placeholders
/// instead of procedures.
/// </summary>
public static object InstallControlBindings()
{
det = IronScheme.Runtime.Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(dft, det);
deu = IronScheme.Runtime.Builtins.Unspecified;
IronScheme.Runtime.Builtins.SetSymbolValueFast(dfu, deu);
dev = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcx), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dfv, dev);
dew = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget0(mkq), new IronScheme.Scripting.CallTarget1(mkq) }, new int[] { 0, 1 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dfx, dew);
dex = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget0(mkr), new IronScheme.Scripting.CallTarget1(mkr) }, new int[] { 0, 1 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dga, dex);
// One method, mks, serves both the two-argument and three-argument clauses. None of the CreateCase
// calls in this installer has a negative entry.
dey = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget2(mks), new IronScheme.Scripting.CallTarget3(mks) }, new int[] { 2, 3 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgb, dey);
dez = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget1(mkt), new IronScheme.Scripting.CallTarget2(mkt) }, new int[] { 1, 2 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgd, dez);
dfa = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcy), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgf, dfa);
dfb = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lcz), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgh, dfb);
dfc = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(lda), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgi, dfc);
dfd = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldb), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgk, dfd);
dfe = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldc), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgm, dfe);
dff = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldd), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgo, dff);
dfg = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(lde), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgr, dfg);
dfh = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget3(ldf), 3);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgt, dfh);
dfi = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(ldg), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgv, dfi);
dfj = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget2(ldh), 2);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgw, dfj);
// ldi is the only four-parameter closure in this installer, created with the count 4 to match
// CallTarget4.
dfk = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget4(ldi), 4);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dgy, dfk);
dfl = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[] { new IronScheme.Scripting.CallTarget1(mku), new IronScheme.Scripting.CallTarget2(mku) }, new int[] { 1, 2 });
IronScheme.Runtime.Builtins.SetSymbolValueFast(dha, dfl);
dfm = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldj), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dhc, dfm);
dfn = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldk), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dhe, dfn);
dfo = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldl), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dhg, dfo);
dfp = IronScheme.Runtime.Closure.Create(new IronScheme.Scripting.CallTarget1(ldm), 1);
IronScheme.Runtime.Builtins.SetSymbolValueFast(dhh, dfp);
return IronScheme.Runtime.Builtins.Unspecified;
}
}
