/*
 * Binds runtime values to Scheme symbols and supplies small helpers that work on per-scope state.
 * The two initializers set each static field first and then publish that same object under a
 * symbol with SetSymbolValueFast, so the field and the symbol binding refer to one object. Each
 * private helper fetches a typed state object from the CodeContext's Scope with GetStorageData and
 * works only on that object's fields. One helper feeds key/value pairs to kcn in a loop and
 * another reads them back through kcm. One compares two indexed sequences, and a pair of helpers
 * keeps a per-thread value in a LocalDataStoreSlot with a shared default.
 */
using System;
using System.Runtime.InteropServices;
using IronScheme.Runtime;
using Microsoft.Scripting;
using Microsoft.Scripting.Runtime;
using IronScheme.Runtime.Typed;
using DR = System.Reflection;
using SR = System.Reflection.Emit;
using Builtins = IronScheme.Runtime.Builtins;

[ComVisible(true)]
public partial class ModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization {
/// <summary>
/// Returns Unspecified in every case; its effect comes only from the kcn calls it makes on the
/// scope's DictionaryState.myp.
/// </summary>
private static Object SetEntry(CodeContext/*!*/ __context, Object k, Object v) {
    Scope __scope = __context.Scope;
    DictionaryState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<DictionaryState>(__scope);
    // The exit test runs before any kcn call, so if liu(k, 326) is already true for the incoming
    // k, nothing is passed to kcn. Only k and v change between passes; myp comes from the same
    // storage object each time.
    while (true) {
        if (IronScheme.Runtime.Builtins.IsTrue(liu(k, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(326)))) {
            return IronScheme.Runtime.Builtins.Unspecified;
        } else
        {
            // Hands the current pair to kcn together with myp, and does so before k and v are
            // advanced, so the incoming k and v are the first pair passed on.
            kcn(__storage.myp, k, v);
            // k is replaced by lhh(k, 1) and v by lhl(v, 10), and the loop test then runs on the
            // new k. The loop ends only when liu reports a true value for some k reached this way.
            k = lhh(k, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(1));
            v = lhl(v, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(10));
        }
    }
}

/// <summary>
/// Reads from the same DictionaryState.myp that SetEntry passes to kcn, handing myp and k to kcm
/// and returning kcm's result unchanged. It sees whatever the earlier kcn calls left in myp.
/// </summary>
private static Object GetEntry(CodeContext/*!*/ __context, Object k) {
    Scope __scope = __context.Scope;
    DictionaryState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<DictionaryState>(__scope);
    return kcm(__storage.myp, k);
}

/// <summary>
/// Applies ljf to x, then combines that result with the scope's ScopeState.myr through lhl. The
/// storage object is only read, never changed.
/// </summary>
private static Object GetNamedValue(CodeContext/*!*/ __context, Object x) {
    Scope __scope = __context.Scope;
    ScopeState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<ScopeState>(__scope);
    return lhl(ljf(x), __storage.myr);
}

/// <summary>
/// Runs a fixed sequence of field-then-symbol bindings and returns Unspecified, so a caller gets no
/// result from it, only the bindings as a side effect.
/// </summary>
public static Object InitializeSymbols2() {
    // The field is assigned before the bind call because the bind passes the field itself. The
    // first three symbols are bound to the Unspecified value rather than to a procedure.
    dox = IronScheme.Runtime.Builtins.Unspecified;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(drx, dox);
    doy = IronScheme.Runtime.Builtins.Unspecified;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dry, doy);
    doz = IronScheme.Runtime.Builtins.Unspecified;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(drz, doz);
    // Closure.Create wraps a delegate together with an arity. In every such pair here, the
    // CallTargetN type matches the number passed; for example, CallTarget0 for khk goes with 0.
    dpa = IronScheme.Runtime.Closure.Create(new CallTarget0(khk), 0);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsa, dpa);
    // The encodings bound here are shared instances. The constructed ones below all pass false for
    // the byte order mark flag, so they encode without writing a BOM.
    dpb = System.Text.Encoding.UTF8;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsb, dpb);
    // UnicodeEncoding(false, false) is UTF-16 little-endian. The next line, with true first, is
    // the big-endian form.
    dpc = new System.Text.UnicodeEncoding(false, false);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsc, dpc);
    dpd = new System.Text.UnicodeEncoding(true, false);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsd, dpd);
    // UTF32Encoding follows the same pattern: false first gives little-endian here, and true first
    // on the next line gives big-endian.
    dpe = new System.Text.UTF32Encoding(false, false);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dse, dpe);
    dpf = new System.Text.UTF32Encoding(true, false);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsf, dpf);
    dpg = IronScheme.Runtime.Closure.Create(new CallTarget1(khl), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsg, dpg);
    // TypedClosure takes the typed method khm directly, with its types given as type arguments
    // (Object and IntX), instead of going through a CallTarget delegate and an arity number.
    dph = new TypedClosure<Object, Oyster.Math.IntX>(khm );
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsh, dph);
    dpi = IronScheme.Runtime.Closure.Create(new CallTarget2(khn), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsi, dpi);
    dpj = IronScheme.Runtime.Closure.Create(new CallTarget2(kho), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsj, dpj);
    dpk = IronScheme.Runtime.Closure.Create(new CallTarget1(khp), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsk, dpk);
    dpl = new TypedClosure<Object, byte>(khq );
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsl, dpl);
    dpm = new TypedClosure<Object, int>(khr );
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsm, dpm);
    // CreateCase builds one closure over two overloads of ljk. The delegate array and the arity
    // array line up by index, so CallTarget1(ljk) is paired with 1 and CallTarget2(ljk) with 2.
    dpn = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget1(ljk), new CallTarget2(ljk)}, new int[]{1, 2});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsp, dpn);
    dpo = IronScheme.Runtime.Closure.Create(new CallTarget1(khs), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsr, dpo);
    dpp = IronScheme.Runtime.Closure.Create(new CallTarget2(kht), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dst, dpp);
    dpq = IronScheme.Runtime.Closure.Create(new CallTarget2(khu), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsu, dpq);
    dpr = IronScheme.Runtime.Closure.Create(new CallTarget5(khv), 5);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsw, dpr);
    dps = IronScheme.Runtime.Closure.Create(new CallTarget1(khw), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dsy, dps);
    dpt = IronScheme.Runtime.Closure.Create(new CallTarget2(khx), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dta, dpt);
    dpu = IronScheme.Runtime.Closure.Create(new CallTarget3(khy), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtc, dpu);
    dpv = IronScheme.Runtime.Closure.Create(new CallTarget2(khz), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dte, dpv);
    dpw = IronScheme.Runtime.Closure.Create(new CallTarget3(kia), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtg, dpw);
    dpx = IronScheme.Runtime.Closure.Create(new CallTarget1(kib), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dti, dpx);
    dpy = IronScheme.Runtime.Closure.Create(new CallTarget1(kic), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtk, dpy);
    dpz = IronScheme.Runtime.Closure.Create(new CallTarget4(kid), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtm, dpz);
    dqa = IronScheme.Runtime.Closure.Create(new CallTarget4(kie), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dto, dqa);
    dqb = IronScheme.Runtime.Closure.Create(new CallTarget5(kif), 5);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtq, dqb);
    dqc = IronScheme.Runtime.Closure.Create(new CallTarget5(kig), 5);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dts, dqc);
    dqd = IronScheme.Runtime.Closure.Create(new CallTarget1(kih), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtt, dqd);
    dqe = new TypedClosure<Object, System.String>(kii );
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtu, dqe);
    dqf = IronScheme.Runtime.Closure.Create(new CallTarget1(kij), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dtw, dqf);
    // Same one-or-two-argument pattern as for ljk, here for ljl and, on the next pair, for ljm.
    dqg = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget1(ljl), new CallTarget2(ljl)}, new int[]{1, 2});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dty, dqg);
    dqh = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget1(ljm), new CallTarget2(ljm)}, new int[]{1, 2});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dua, dqh);
    dqi = IronScheme.Runtime.Closure.Create(new CallTarget1(kik), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duc, dqi);
    dqj = IronScheme.Runtime.Closure.Create(new CallTarget2(kil), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dud, dqj);
    // The case closures for ljn, and for ljo on the next pair, take 2 or 3 arguments instead of 1
    // or 2.
    dqk = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget2(ljn), new CallTarget3(ljn)}, new int[]{2, 3});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duf, dqk);
    dql = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget2(ljo), new CallTarget3(ljo)}, new int[]{2, 3});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duh, dql);
    dqm = IronScheme.Runtime.Closure.Create(new CallTarget3(kim), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duj, dqm);
    dqn = IronScheme.Runtime.Closure.Create(new CallTarget3(kin), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dul, dqn);
    dqo = IronScheme.Runtime.Closure.Create(new CallTarget3(kio), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dun, dqo);
    dqp = IronScheme.Runtime.Closure.Create(new CallTarget3(kip), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dup, dqp);
    // The type arguments here are Single and Object, in the reverse order of the earlier
    // TypedClosure uses that list Object first.
    dqq = new TypedClosure<Single, Object>(kiq );
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duq, dqq);
    dqr = IronScheme.Runtime.Closure.Create(new CallTarget3(kir), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dur, dqr);
    dqs = IronScheme.Runtime.Closure.Create(new CallTarget3(kis), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dus, dqs);
    dqt = IronScheme.Runtime.Closure.Create(new CallTarget4(kit), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dut, dqt);
    dqu = IronScheme.Runtime.Closure.Create(new CallTarget4(kiu), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duu, dqu);
    dqv = IronScheme.Runtime.Closure.Create(new CallTarget3(kiv), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duv, dqv);
    dqw = IronScheme.Runtime.Closure.Create(new CallTarget3(kiw), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duw, dqw);
    dqx = IronScheme.Runtime.Closure.Create(new CallTarget2(kix), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dux, dqx);
    dqy = IronScheme.Runtime.Closure.Create(new CallTarget2(kiy), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duy, dqy);
    dqz = IronScheme.Runtime.Closure.Create(new CallTarget4(kiz), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(duz, dqz);
    dra = IronScheme.Runtime.Closure.Create(new CallTarget4(kja), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dva, dra);
    drb = IronScheme.Runtime.Closure.Create(new CallTarget3(kjb), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvb, drb);
    drc = IronScheme.Runtime.Closure.Create(new CallTarget3(kjc), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvc, drc);
    drd = IronScheme.Runtime.Closure.Create(new CallTarget3(kjd), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvd, drd);
    dre = IronScheme.Runtime.Closure.Create(new CallTarget3(kje), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dve, dre);
    drf = IronScheme.Runtime.Closure.Create(new CallTarget2(kjf), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvf, drf);
    drg = IronScheme.Runtime.Closure.Create(new CallTarget2(kjg), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvg, drg);
    drh = IronScheme.Runtime.Closure.Create(new CallTarget4(kjh), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvh, drh);
    dri = IronScheme.Runtime.Closure.Create(new CallTarget4(kji), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvi, dri);
    drj = IronScheme.Runtime.Closure.Create(new CallTarget3(kjj), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvj, drj);
    drk = IronScheme.Runtime.Closure.Create(new CallTarget3(kjk), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvk, drk);
    drl = IronScheme.Runtime.Closure.Create(new CallTarget3(kjl), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvl, drl);
    drm = IronScheme.Runtime.Closure.Create(new CallTarget3(kjm), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvm, drm);
    drn = IronScheme.Runtime.Closure.Create(new CallTarget2(kjn), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvn, drn);
    dro = IronScheme.Runtime.Closure.Create(new CallTarget2(kjo), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvo, dro);
    drp = IronScheme.Runtime.Closure.Create(new CallTarget4(kjp), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvp, drp);
    drq = IronScheme.Runtime.Closure.Create(new CallTarget4(kjq), 4);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvq, drq);
    drr = IronScheme.Runtime.Closure.Create(new CallTarget3(kjr), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvr, drr);
    drs = IronScheme.Runtime.Closure.Create(new CallTarget3(kjs), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvs, drs);
    drt = IronScheme.Runtime.Closure.Create(new CallTarget2(kjt), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvu, drt);
    dru = IronScheme.Runtime.Closure.Create(new CallTarget2(kju), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvw, dru);
    drv = IronScheme.Runtime.Closure.Create(new CallTarget3(kjv), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dvy, drv);
    drw = IronScheme.Runtime.Closure.Create(new CallTarget3(kjw), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dwa, drw);
    return IronScheme.Runtime.Builtins.Unspecified;
}

/// <summary>
/// Walks i upward from its starting value and returns True once i equals myv. It returns False at
/// the first index where myt and myu differ under !=, so it compares positions i through myv minus
/// 1. Example: with myv = 3, myt = {4,5,6}, myu = {4,5,7} and i = 0, indexes 0 and 1 match and
/// index 2 differs, giving False. With i = 3 it returns True at once without reading either
/// sequence.
/// </summary>
private static Object ArraysMatchFrom(CodeContext/*!*/ __context, int i) {
    Scope __scope = __context.Scope;
    ArrayCompareState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<ArrayCompareState>(__scope);
    while (true) {
        // The equality test comes before the element comparison, so index myv itself is never
        // read.
        if (i == __storage.myv) {
            return Microsoft.Scripting.RuntimeHelpers.True;
        } else
        if (__storage.myt[i] != __storage.myu[i]) {
            return Microsoft.Scripting.RuntimeHelpers.False;
        } else
        {
            i = i + 1;
        }
    }
}

/// <summary>
/// Uses the same field-then-bind order as InitializeSymbols2 and returns Unspecified.
/// </summary>
public static Object InitializeFunctions() {
    dwb = IronScheme.Runtime.Closure.Create(new CallTarget1(kjx), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxd, dwb);
    dwc = IronScheme.Runtime.Closure.Create(new CallTarget3(kjy), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxe, dwc);
    dwd = IronScheme.Runtime.Closure.Create(new CallTarget2(kjz), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxf, dwd);
    dwe = IronScheme.Runtime.Closure.Create(new CallTarget1(kka), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxg, dwe);
    dwf = IronScheme.Runtime.Closure.Create(new CallTarget1(kkb), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxh, dwf);
    dwg = IronScheme.Runtime.Closure.Create(new CallTarget3(kkc), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxi, dwg);
    dwh = IronScheme.Runtime.Closure.Create(new CallTarget2(kkd), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxj, dwh);
    dwi = IronScheme.Runtime.Closure.Create(new CallTarget3(kke), 3);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxs, dwi);
    dwj = IronScheme.Runtime.Closure.Create(new CallTarget1(kkf), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxt, dwj);
    dwk = IronScheme.Runtime.Closure.Create(new CallTarget0(kkg), 0);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxu, dwk);
    dwl = IronScheme.Runtime.Closure.Create(new CallTarget1(kkh), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxv, dwl);
    dwm = IronScheme.Runtime.Closure.Create(new CallTarget2(kki), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxw, dwm);
    dwn = IronScheme.Runtime.Closure.Create(new CallTarget0(kkj), 0);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dxx, dwn);
    // Binds ljp as a closure taking one or two arguments, paired by index as in the other
    // CreateCase calls.
    dwo = IronScheme.Runtime.Closure.CreateCase(new Delegate[]{new CallTarget1(ljp), new CallTarget2(ljp)}, new int[]{1, 2});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dyb, dwo);
    // dwp is not a closure. It is the result of calling the one-argument ljp with False right
    // here, once, during initialization, and dyc is bound to that result.
    dwp = ljp(Microsoft.Scripting.RuntimeHelpers.False);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dyc, dwp);
    dwq = IronScheme.Runtime.Closure.Create(new CallTarget1(kkk), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dyd, dwq);
    dwr = IronScheme.Runtime.Closure.Create(new CallTarget2(kkl), 2);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dye, dwr);
    dws = IronScheme.Runtime.Closure.Create(new CallTarget1(kkm), 1);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(dyf, dws);
    return IronScheme.Runtime.Builtins.Unspecified;
}

/// <summary>
/// Returns the calling thread's own value from the slot mza. Thread.GetData returns null when this
/// thread has stored nothing there, and a stored null is handled the same way.
/// </summary>
private static Object GetThreadValue(CodeContext/*!*/ __context) {
    Scope __scope = __context.Scope;
    ThreadSlotState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<ThreadSlotState>(__scope);
    LocalDataStoreSlot __slot = __storage.mza;
    Object value = System.Threading.Thread.GetData(__slot);
    // On that first read the shared default myy is written into this thread's slot through kki and
    // then returned. Later reads on the same thread find a non-null value and skip this branch,
    // even if myy changes afterwards.
    if (value == null) {
        Object defaultValue = __storage.myy;
        kki(__storage.mza, defaultValue);
        return defaultValue;
    } else
    { return value; }
}

/// <summary>
/// Stores a value for the calling thread after passing it through the callable myx. The slot
/// receives the converted value, not v.
/// </summary>
private static Object SetThreadValue(CodeContext/*!*/ __context, Object v) {
    Scope __scope = __context.Scope;
    ThreadSlotState __storage = Microsoft.Scripting.RuntimeHelpers.GetStorageData<ThreadSlotState>(__scope);
    // RequiresNotNull is applied to myx before Call is invoked on it, and the conversion runs
    // before anything is stored.
    Object converted = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(__storage.myx).Call(v);
    // Only when lgr of the current managed thread id and myz gives a true value does the converted
    // value also replace myy. myy is the default that GetThreadValue gives to threads whose slot
    // is still empty.
    if (IronScheme.Runtime.Builtins.IsTrue(lgr(Microsoft.Scripting.RuntimeHelpers.Int32ToObject(System.Threading.Thread.CurrentThread.ManagedThreadId), Microsoft.Scripting.RuntimeHelpers.Int32ToObject(__storage.myz)))) {
        __storage.myy = converted;
    }
    // The slot is written last, in both branches, and whatever kki returns becomes this method's
    // result. GetThreadValue uses the same kki call to store the default.
    return kki(__storage.mza, converted);
}
}
