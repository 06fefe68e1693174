/*
 * Builds and publishes a module's procedure values, plus helper routines that run against
 * scope-held state. InitializeSymbols wraps static methods in Closure objects, stores each in a
 * static field and binds that field's value to a symbol field through Builtins.SetSymbolValueFast.
 * Several helpers fetch a typed state record from the CodeContext's Scope with
 * RuntimeHelpers.GetStorageData, so callers must pass a context whose scope carries that record.
 * The three append helpers write into the same AppendState.obf target, while Min, Max and the
 * RequireAllReal walkers take their inputs directly.
 */
using System;
using System.Collections.Generic;
using IronScheme.Runtime;
using IronScheme.Scripting;
using Builtins=IronScheme.Runtime.Builtins;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
  /// <summary>
  /// Runs once per module load and returns Builtins.Unspecified; every step assigns a field and
  /// then passes that same field to SetSymbolValueFast, so the static field and the symbol binding
  /// start with the same object.
  /// </summary>
  public static object InitializeSymbols()
  {
    // The first three bindings hold Builtins.Unspecified rather than a procedure.
    dra = Builtins.Unspecified;
    Builtins.SetSymbolValueFast(dvv, dra);
    drb = Builtins.Unspecified;
    Builtins.SetSymbolValueFast(dvw, drb);
    drc = Builtins.Unspecified;
    Builtins.SetSymbolValueFast(dvx, drc);
    // Closure.Create pairs a delegate with its fixed argument count, and the count always matches
    // the CallTarget type, for example CallTarget2 with 2.
    drd = Closure.Create(new CallTarget2(lgr), 2);
    Builtins.SetSymbolValueFast(dvy, drd);
    dre = Closure.Create(new CallTarget1(lgs), 1);
    Builtins.SetSymbolValueFast(dvz, dre);
    drf = Closure.Create(new CallTarget1(lgt), 1);
    Builtins.SetSymbolValueFast(dwa, drf);
    drg = Closure.Create(new CallTarget1(lgu), 1);
    Builtins.SetSymbolValueFast(dwb, drg);
    drh = Closure.Create(new CallTarget1(lgv), 1);
    Builtins.SetSymbolValueFast(dwc, drh);
    dri = Closure.Create(new CallTarget2(lgw), 2);
    Builtins.SetSymbolValueFast(dwd, dri);
    drj = Closure.Create(new CallTarget1(lgx), 1);
    Builtins.SetSymbolValueFast(dwe, drj);
    drk = Closure.Create(new CallTarget1(lgy), 1);
    Builtins.SetSymbolValueFast(dwf, drk);
    drl = Closure.Create(new CallTarget2(lgz), 2);
    Builtins.SetSymbolValueFast(dwg, drl);
    drm = Closure.Create(new CallTarget2(lha), 2);
    Builtins.SetSymbolValueFast(dwh, drm);
    drn = Closure.Create(new CallTarget1(lhb), 1);
    Builtins.SetSymbolValueFast(dwi, drn);
    dro = Closure.Create(new CallTarget1(lhc), 1);
    Builtins.SetSymbolValueFast(dwj, dro);
    drp = Closure.Create(new CallTarget1(lhd), 1);
    Builtins.SetSymbolValueFast(dwk, drp);
    drq = Closure.Create(new CallTarget1(lhe), 1);
    Builtins.SetSymbolValueFast(dwl, drq);
    drr = Closure.Create(new CallTarget1(lhf), 1);
    Builtins.SetSymbolValueFast(dwx, drr);
    drs = Closure.Create(new CallTarget1(lhg), 1);
    Builtins.SetSymbolValueFast(dwy, drs);
    drt = Closure.Create(new CallTarget1(lhh), 1);
    Builtins.SetSymbolValueFast(dwz, drt);
    dru = Closure.Create(new CallTarget1(lhi), 1);
    Builtins.SetSymbolValueFast(dxa, dru);
    drv = Closure.Create(new CallTarget1(lhj), 1);
    Builtins.SetSymbolValueFast(dxb, drv);
    drw = Closure.Create(new CallTarget1(lhk), 1);
    Builtins.SetSymbolValueFast(dxd, drw);
    drx = Closure.Create(new CallTarget1(lhl), 1);
    Builtins.SetSymbolValueFast(dxe, drx);
    dry = Closure.Create(new CallTarget1(lhm), 1);
    Builtins.SetSymbolValueFast(dxf, dry);
    drz = Closure.Create(new CallTarget1(lhn), 1);
    Builtins.SetSymbolValueFast(dxg, drz);
    dsa = Closure.Create(new CallTarget1(lho), 1);
    Builtins.SetSymbolValueFast(dxh, dsa);
    dsb = Closure.Create(new CallTarget1(lhp), 1);
    Builtins.SetSymbolValueFast(dxj, dsb);
    dsc = Closure.Create(new CallTarget1(lhq), 1);
    Builtins.SetSymbolValueFast(dxk, dsc);
    dsd = Closure.Create(new CallTarget1(lhr), 1);
    Builtins.SetSymbolValueFast(dxl, dsd);
    dse = Closure.Create(new CallTarget1(lht), 1);
    Builtins.SetSymbolValueFast(dxm, dse);
    dsf = Closure.Create(new CallTarget1(lhu), 1);
    Builtins.SetSymbolValueFast(dxn, dsf);
    dsg = Closure.Create(new CallTarget1(lhv), 1);
    Builtins.SetSymbolValueFast(dxo, dsg);
    dsh = Closure.Create(new CallTarget1(lhw), 1);
    Builtins.SetSymbolValueFast(dxr, dsh);
    dsi = Closure.Create(new CallTarget1(lhx), 1);
    Builtins.SetSymbolValueFast(dxs, dsi);
    dsj = Closure.Create(new CallTarget1(lhy), 1);
    Builtins.SetSymbolValueFast(dxt, dsj);
    dsk = Closure.Create(new CallTarget1(lhz), 1);
    Builtins.SetSymbolValueFast(dxu, dsk);
    dsl = Closure.Create(new CallTarget1(lia), 1);
    Builtins.SetSymbolValueFast(dxv, dsl);
    dsm = Closure.Create(new CallTarget1(lic), 1);
    Builtins.SetSymbolValueFast(dxy, dsm);
    dsn = Closure.Create(new CallTarget1(lid), 1);
    Builtins.SetSymbolValueFast(dyb, dsn);
    dso = Closure.Create(new CallTarget1(lie), 1);
    Builtins.SetSymbolValueFast(dyc, dso);
    dsp = Closure.Create(new CallTarget1(lif), 1);
    Builtins.SetSymbolValueFast(dyd, dsp);
    dsq = Closure.Create(new CallTarget2(lig), 2);
    Builtins.SetSymbolValueFast(dyk, dsq);
    dsr = Closure.Create(new CallTarget2(lih), 2);
    Builtins.SetSymbolValueFast(dym, dsr);
    dss = Closure.Create(new CallTarget2(lii), 2);
    Builtins.SetSymbolValueFast(dyo, dss);
    dst = Closure.Create(new CallTarget2(lij), 2);
    Builtins.SetSymbolValueFast(dyq, dst);
    dsu = Closure.Create(new CallTarget2(lik), 2);
    Builtins.SetSymbolValueFast(dys, dsu);
    dsv = Closure.Create(new CallTarget1(lil), 1);
    Builtins.SetSymbolValueFast(dyu, dsv);
    dsw = Closure.Create(new CallTarget1(lim), 1);
    Builtins.SetSymbolValueFast(dyw, dsw);
    dsx = Closure.Create(new CallTarget1(lin), 1);
    Builtins.SetSymbolValueFast(dyx, dsx);
    dsy = Closure.Create(new CallTarget2(lio), 2);
    Builtins.SetSymbolValueFast(dza, dsy);
    dsz = Closure.Create(new CallTarget2(lip), 2);
    Builtins.SetSymbolValueFast(dzb, dsz);
    // CreateCase takes delegates and an int array that line up by position; here the CallTarget1,
    // CallTarget3 and CallTarget2 overloads of mls pair with 1, 3 and 2 in that order.
    dta = Closure.CreateCase(new System.Delegate [] { new CallTarget1(mls), new CallTarget3(mls), new CallTarget2(mls) }, new int [] { 1, 3, 2 });
    Builtins.SetSymbolValueFast(dzc, dta);
    // A case list may mix methods, with mlt for the CallTarget1 and CallTarget2 entries and mlu
    // for the CallTarget3 entry, which is paired with -3.
    dtb = Closure.CreateCase(new System.Delegate [] { new CallTarget1(mlt), new CallTarget2(mlt), new CallTarget3(mlu) }, new int [] { 1, 2, -3 });
    Builtins.SetSymbolValueFast(dzd, dtb);
    dtc = Closure.CreateCase(new System.Delegate [] { new CallTarget2(mlv), new CallTarget3(mlw) }, new int [] { 2, -3 });
    Builtins.SetSymbolValueFast(dze, dtc);
    dtd = Closure.CreateCase(new System.Delegate [] { new CallTarget2(mlx), new CallTarget3(mly) }, new int [] { 2, -3 });
    Builtins.SetSymbolValueFast(dzf, dtd);
    dte = Closure.CreateCase(new System.Delegate [] { new CallTarget2(mlz), new CallTarget3(mma) }, new int [] { 2, -3 });
    Builtins.SetSymbolValueFast(dzg, dte);
    dtf = Closure.CreateCase(new System.Delegate [] { new CallTarget2(mmb), new CallTarget3(mmc) }, new int [] { 2, -3 });
    Builtins.SetSymbolValueFast(dzi, dtf);
    dtg = Closure.Create(new CallTarget2(liq), 2);
    Builtins.SetSymbolValueFast(dzj, dtg);
    dth = Closure.Create(new CallTarget2(lir), 2);
    Builtins.SetSymbolValueFast(dzn, dth);
    dti = Closure.Create(new CallTarget1(lis), 1);
    Builtins.SetSymbolValueFast(dzq, dti);
    dtj = Closure.Create(new CallTarget1(lit), 1);
    Builtins.SetSymbolValueFast(dzr, dtj);
    dtk = Closure.Create(new CallTarget1(liu), 1);
    Builtins.SetSymbolValueFast(dzs, dtk);
    dtl = Closure.Create(new CallTarget1(liv), 1);
    Builtins.SetSymbolValueFast(dzu, dtl);
    dtm = Closure.Create(new CallTarget1(liw), 1);
    Builtins.SetSymbolValueFast(dzv, dtm);
    dtn = Closure.Create(new CallTarget1(lix), 1);
    Builtins.SetSymbolValueFast(dzw, dtn);
    dto = Closure.Create(new CallTarget1(liy), 1);
    Builtins.SetSymbolValueFast(dzx, dto);
    dtp = Closure.Create(new CallTarget1(liz), 1);
    Builtins.SetSymbolValueFast(dzz, dtp);
    dtq = Closure.Create(new CallTarget1(lja), 1);
    Builtins.SetSymbolValueFast(eaa, dtq);
    dtr = Closure.Create(new CallTarget1(ljb), 1);
    Builtins.SetSymbolValueFast(eac, dtr);
    dts = Closure.Create(new CallTarget1(ljc), 1);
    Builtins.SetSymbolValueFast(eae, dts);
    dtt = Closure.Create(new CallTarget1(ljd), 1);
    Builtins.SetSymbolValueFast(eaf, dtt);
    dtu = Closure.Create(new CallTarget1(lje), 1);
    Builtins.SetSymbolValueFast(eah, dtu);
    dtv = Closure.Create(new CallTarget1(ljf), 1);
    Builtins.SetSymbolValueFast(eaj, dtv);
    dtw = Closure.Create(new CallTarget1(ljg), 1);
    Builtins.SetSymbolValueFast(eal, dtw);
    dtx = Closure.Create(new CallTarget1(ljh), 1);
    Builtins.SetSymbolValueFast(ean, dtx);
    dty = Closure.CreateCase(new System.Delegate [] { new CallTarget1(mmd), new CallTarget2(mmd) }, new int [] { 1, 2 });
    Builtins.SetSymbolValueFast(eao, dty);
    dtz = Closure.CreateCase(new System.Delegate [] { new CallTarget1(mme), new CallTarget2(mme) }, new int [] { 1, 2 });
    Builtins.SetSymbolValueFast(eaq, dtz);
    dua = Closure.Create(new CallTarget2(lji), 2);
    Builtins.SetSymbolValueFast(ear, dua);
    dub = Closure.Create(new CallTarget1(ljj), 1);
    Builtins.SetSymbolValueFast(eas, dub);
    duc = Closure.Create(new CallTarget1(ljk), 1);
    Builtins.SetSymbolValueFast(eat, duc);
    dud = Closure.Create(new CallTarget1(ljl), 1);
    Builtins.SetSymbolValueFast(eav, dud);
    due = Closure.Create(new CallTarget1(ljm), 1);
    Builtins.SetSymbolValueFast(eax, due);
    duf = Closure.Create(new CallTarget1(ljn), 1);
    Builtins.SetSymbolValueFast(eba, duf);
    dug = Closure.Create(new CallTarget1(ljo), 1);
    Builtins.SetSymbolValueFast(ebb, dug);
    duh = Closure.Create(new CallTarget1(ljp), 1);
    Builtins.SetSymbolValueFast(ebc, duh);
    dui = Closure.Create(new CallTarget1(ljq), 1);
    Builtins.SetSymbolValueFast(ebe, dui);
    // CreateVarArg is used here instead of Create, with a CallTarget2 and the count 2.
    duj = Closure.CreateVarArg(new CallTarget2(mjb), 2);
    Builtins.SetSymbolValueFast(ebi, duj);
    duk = Closure.CreateVarArg(new CallTarget2(mjc), 2);
    Builtins.SetSymbolValueFast(ebm, duk);
    // This case list starts with a CallTarget0 entry paired with 0, so the closure has an entry
    // that takes no arguments.
    dul = Closure.CreateCase(new System.Delegate [] { new CallTarget0(mmf), new CallTarget1(mmf), new CallTarget2(mmf), new CallTarget3(mmg) }, new int [] { 0, 1, 2, -3 });
    Builtins.SetSymbolValueFast(ebo, dul);
    dum = Closure.CreateCase(new System.Delegate [] { new CallTarget0(mmh), new CallTarget1(mmh), new CallTarget2(mmh), new CallTarget3(mmi) }, new int [] { 0, 1, 2, -3 });
    Builtins.SetSymbolValueFast(ebq, dum);
    dun = Closure.Create(new CallTarget2(ljr), 2);
    Builtins.SetSymbolValueFast(ebt, dun);
    duo = Closure.Create(new CallTarget2(ljs), 2);
    Builtins.SetSymbolValueFast(ebu, duo);
    dup = Closure.Create(new CallTarget2(ljt), 2);
    Builtins.SetSymbolValueFast(ebv, dup);
    duq = Closure.Create(new CallTarget1(lju), 1);
    Builtins.SetSymbolValueFast(ebw, duq);
    dur = Closure.Create(new CallTarget2(ljv), 2);
    Builtins.SetSymbolValueFast(eby, dur);
    dus = Closure.Create(new CallTarget3(ljw), 3);
    Builtins.SetSymbolValueFast(eca, dus);
    dut = Closure.Create(new CallTarget3(ljx), 3);
    Builtins.SetSymbolValueFast(ecc, dut);
    duu = Closure.Create(new CallTarget3(ljy), 3);
    Builtins.SetSymbolValueFast(ece, duu);
    duv = Closure.Create(new CallTarget3(ljz), 3);
    Builtins.SetSymbolValueFast(ecf, duv);
    duw = Closure.Create(new CallTarget8(lka), 8);
    Builtins.SetSymbolValueFast(ecg, duw);
    dux = Closure.Create(new CallTarget7(lkb), 7);
    Builtins.SetSymbolValueFast(ech, dux);
    duy = Closure.Create(new CallTarget6(lkc), 6);
    Builtins.SetSymbolValueFast(eci, duy);
    // These two values are computed by calling helper methods at this point rather than by
    // wrapping a delegate, so the calls run once during initialization, and anything they read
    // must already be set up.
    duz = msa(mll(RuntimeHelpers.Int32ToObject(326)));
    Builtins.SetSymbolValueFast(ecj, duz);
    dva = msd(mko(mme(RuntimeHelpers.Int32ToObject(10))));
    Builtins.SetSymbolValueFast(eck, dva);
    dvb = Closure.Create(new CallTarget1(lkd), 1);
    Builtins.SetSymbolValueFast(ecl, dvb);
    dvc = Closure.Create(new CallTarget1(lke), 1);
    Builtins.SetSymbolValueFast(ecm, dvc);
    dvd = Closure.Create(new CallTarget1(lkf), 1);
    Builtins.SetSymbolValueFast(ecn, dvd);
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Reads obh from the scope's DecomposeState and hands it to Builtins.DecomposeFlonum, returning
  /// whatever that produces.
  /// </summary>
  static object DecomposeFlonumEntry(CodeContext cc)
  {
    Scope scope = cc.Scope;
    DecomposeState storage = RuntimeHelpers.GetStorageData<DecomposeState>(scope);
    return Builtins.DecomposeFlonum(storage.obh);
  }
  /// <summary>
  /// Repeats until lia(i) is truthy; each pass writes the string "0" into the shared
  /// AppendState.obf through mmw and replaces i with mki(i, 1). If lia(i) is truthy on entry,
  /// nothing is written.
  /// </summary>
  static object AppendZeros(CodeContext cc, object i)
  {
    Scope scope = cc.Scope;
    AppendState storage = RuntimeHelpers.GetStorageData<AppendState>(scope);

    while (true)
    {
      // The test comes before the write, so the final value of i, the one lia accepts, produces no
      // "0".
      if (Builtins.IsTrue(lia(i)))
      {
      break;
      }
      mmw(storage.obf, "0");
      i = mki(i, RuntimeHelpers.Int32ToObject(1));
    }
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Walks the Scheme list n through its Car and Cdr; for each element it passes lke(element) to
  /// lqf with AppendState.obf as the target. An empty list, which is null, writes nothing.
  /// </summary>
  static object AppendEachElement(CodeContext cc, object n)
  {
    Scope scope = cc.Scope;
    AppendState storage = RuntimeHelpers.GetStorageData<AppendState>(scope);

    while (true)
    {
      if (n == null)
      {
      break;
      }
      // Elements are written in list order, front to back.
      lqf(storage.obf, lke(Builtins.Car(n)));
      n = Builtins.Cdr(n);
    }
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Walks the list like AppendEachElement, writing lke of each element into AppendState.obf, and
  /// also steps i through mki(i, 1) on every pass.
  /// </summary>
  static object AppendCountedElements(CodeContext cc, object i, object n)
  {
    Scope scope = cc.Scope;
    AppendState storage = RuntimeHelpers.GetStorageData<AppendState>(scope);

    while (true)
    {
      if (n == null)
      {
      break;
      }
      lqf(storage.obf, lke(Builtins.Car(n)));
      i = mki(i, RuntimeHelpers.Int32ToObject(1));
      n = Builtins.Cdr(n);
    }
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Loops until lia(num) is truthy and then returns miw(acc); the storage value obk is the second
  /// argument to both lji and lih.
  /// </summary>
  static object BuildReversedList(CodeContext cc, object num, object acc)
  {
    Scope scope = cc.Scope;
    BuildState storage = RuntimeHelpers.GetStorageData<BuildState>(scope);

    while (true)
    {
      if (Builtins.IsTrue(lia(num)))
      {
      return miw(acc);
      }
      // next is taken from the current num before num is replaced, so both lji and lih see the
      // same num on each pass.
      object next = lji(num, storage.obk);
      // Each new item is consed onto the front of acc, so with two passes producing p1 and then
      // p2, acc becomes (p2 p1 . acc0) before miw is applied.
      acc = new IronScheme.Runtime.Cons(lin(lih(num, storage.obk)), acc);
      num = next;
    }
  }
  /// <summary>
  /// Walks a proper list and calls mio with ebf, the text "not real" and a one-element list holding
  /// the item, for each element where lhu is falsy. A null list returns at once, and a non-null
  /// tail that is not a Cons makes the cast throw InvalidCastException.
  /// </summary>
  static object RequireAllRealFirst(object rest)
  {
    while (true)
    {
      if (rest == null)
      {
      break;
      }
      if (!Builtins.IsTrue(lhu(((IronScheme.Runtime.Cons)rest).car)))
      {
      // If mio returns normally, the walk goes on to the next element.
      mio(ebf, "not real", Builtins.List(((IronScheme.Runtime.Cons)rest).car));
      }
      rest = ((IronScheme.Runtime.Cons)rest).cdr;
    }
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Two-argument step for a minimum. If lhn(a) is truthy, a is returned unchanged, and b is
  /// checked the same way next, before any comparison.
  /// </summary>
  static object Min(object a, object b)
  {
    if (Builtins.IsTrue(lhn(a)))
    {
    return a;
    }
    if (Builtins.IsTrue(lhn(b)))
    {
    return b;
    }
    // m is a when mlv(a, b) is falsy and b otherwise.
    object m = !Builtins.IsTrue(mlv(a, b)) ? a : b;
    object ai = lhr(a);
    // Works like Scheme's or: it uses lhr(a) when that is truthy and lhr(b) otherwise. For
    // example, lhr(a) falsy and lhr(b) truthy gives lie(m), while both falsy returns m unchanged.
    if (Builtins.IsTrue(!Builtins.IsTrue(ai) ? lhr(b) : ai))
    {
    return lie(m);
    }
    return m;
  }
  /// <summary>
  /// Same walk as RequireAllRealFirst, but it passes ebj to mio instead of ebf.
  /// </summary>
  static object RequireAllRealSecond(object rest)
  {
    while (true)
    {
      if (rest == null)
      {
      break;
      }
      if (!Builtins.IsTrue(lhu(((IronScheme.Runtime.Cons)rest).car)))
      {
      mio(ebj, "not real", Builtins.List(((IronScheme.Runtime.Cons)rest).car));
      }
      rest = ((IronScheme.Runtime.Cons)rest).cdr;
    }
    return Builtins.Unspecified;
  }
  /// <summary>
  /// Same shape as Min: lhn checks on a and then b come first, a pick between a and b follows, and
  /// lie is applied when lhr holds for either argument.
  /// </summary>
  static object Max(object a, object b)
  {
    if (Builtins.IsTrue(lhn(a)))
    {
    return a;
    }
    if (Builtins.IsTrue(lhn(b)))
    {
    return b;
    }
    // m is a when mlz(a, b) is falsy and b otherwise.
    object m = !Builtins.IsTrue(mlz(a, b)) ? a : b;
    object ai = lhr(a);
    if (Builtins.IsTrue(!Builtins.IsTrue(ai) ? lhr(b) : ai))
    {
    return lie(m);
    }
    return m;
  }
  /// <summary>
  /// Returns miu of a two-element list built in one of three ways, depending on values derived from
  /// x and y; the scope's RationalState supplies the procedure obm.
  /// </summary>
  static object MakeRationalPair(CodeContext cc, object x, object y)
  {
    Scope scope = cc.Scope;
    RationalState storage = RuntimeHelpers.GetStorageData<RationalState>(scope);

    // ax and ay go through the same lif(ljk(...)) chain, so x and y are treated alike before the
    // tests.
    object ax = lif(ljk(x));
    object ay = lif(ljk(y));
    // First case: when mmb(ax, x) is truthy, the list is (ax 1) and y plays no further part.
    if (Builtins.IsTrue(mmb(ax, x)))
    {
    return miu(Builtins.List(ax, RuntimeHelpers.Int32ToObject(1)));
    }
    if (Builtins.IsTrue(mlt(ax, ay)))
    {
    // obm is called with the y-derived value first and the x-derived value second; its result cd
    // is read as a list of at least two items, through Car and Car(Cdr).
    object cd = storage.obm.Call(mko(mkk(y, ay)), mko(mkk(x, ax)));
    object bf = cd;
    // The first item is mki(second of cd, mkm(ax, first of cd)) and the second item is the first
    // of cd; bf is the same object as cd.
    return miu(Builtins.List(mki(Builtins.Car(Builtins.Cdr(bf)), mkm(ax, Builtins.Car(cd))), Builtins.Car(cd)));
    }
    // Fallback when neither test holds: the list is (mki(1, ax) 1).
    return miu(Builtins.List(mki(RuntimeHelpers.Int32ToObject(1), ax), RuntimeHelpers.Int32ToObject(1)));
  }
}
