/*
 * Exposes Scheme hashtable and list primitives, implementing the hashtable ones on top of
 * System.Collections.Hashtable and a few list walkers over null-terminated pairs.
 * RegisterPrimitives and RegisterListPrimitives wrap the static methods as closures on
 * __global_context, store each closure in a module global, and copy that global's current value
 * onto a symbol with SetSymbolValueFast. Most primitives check their argument types first and pass
 * a message and the offending values to kqo. Several methods read other module globals (bqb, bqp,
 * bqq, bqr, bph, btr, bts, btt) at call time, so what those globals hold changes their behaviour.
 * Plain Hashtable, HashtableEx and ReadOnlyHashtable instances are told apart by type tests.
 */
using System.Collections;
using Microsoft.Scripting;
using IronScheme.Runtime;
using IronScheme.Runtime.R6RS;

public partial class BuiltinModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
  /// <summary>
  /// Each pair of lines binds one primitive: SetValue stores the closure in a global, then the
  /// symbol receives the object the global holds at that moment. Closure.Create covers a single
  /// arity. CreateCase takes one delegate per overload plus the matching argument counts, so {0, 1}
  /// lets MakeHashtable run with no arguments or with a capacity.
  /// </summary>
  public static object RegisterPrimitives ()
  {
    // bps and bpt get Unspecified instead of a procedure, and their symbols receive that same
    // value.
    ModuleGlobalWrapper.SetValue(Builtins.Unspecified, bps);
    Builtins.SetSymbolValueFast(bqs, bps.CurrentValue);
    ModuleGlobalWrapper.SetValue(Builtins.Unspecified, bpt);
    Builtins.SetSymbolValueFast(bqt, bpt.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsHashtable)), bpu);
    Builtins.SetSymbolValueFast(bqu, bpu.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget0(MakeHashtable), new CallTarget1(MakeHashtable)}, new int[]{0, 1}), bpv);
    Builtins.SetSymbolValueFast(bqw, bpv.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget0(MakeEqvHashtable), new CallTarget1(MakeEqvHashtable)}, new int[]{0, 1}), bpw);
    Builtins.SetSymbolValueFast(bqz, bpw.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget2(MakeCustomHashtable), new CallTarget3(MakeCustomHashtable)}, new int[]{2, 3}), bpx);
    Builtins.SetSymbolValueFast(bra, bpx.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget1(CopyHashtable), new CallTarget2(CopyHashtable)}, new int[]{1, 2}), bpy);
    Builtins.SetSymbolValueFast(brc, bpy.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(GetHashtableKeys)), bpz);
    Builtins.SetSymbolValueFast(bre, bpz.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsHashtableMutable)), bqa);
    Builtins.SetSymbolValueFast(brg, bqa.CurrentValue);
    // bqb gets the ComputeObjectHash closure here, and MakeEqvHashtable reads bqb at call time.
    // The eqv constructor therefore hashes with this procedure only while bqb still holds it.
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ComputeObjectHash)), bqb);
    Builtins.SetSymbolValueFast(brh, bqb.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(GetHashtableEquivalence)), bqc);
    Builtins.SetSymbolValueFast(brj, bqc.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(GetHashtableHashFunction)), bqd);
    Builtins.SetSymbolValueFast(brl, bqd.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(GetHashtableSize)), bqe);
    Builtins.SetSymbolValueFast(brn, bqe.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(GetHashtableValue)), bqf);
    Builtins.SetSymbolValueFast(brq, bqf.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(SetHashtableValue)), bqg);
    Builtins.SetSymbolValueFast(brs, bqg.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(RemoveHashtableEntry)), bqh);
    Builtins.SetSymbolValueFast(bru, bqh.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(HashtableContains)), bqi);
    Builtins.SetSymbolValueFast(brv, bqi.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(UpdateHashtableValue)), bqj);
    Builtins.SetSymbolValueFast(brx, bqj.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget1(ClearHashtable), new CallTarget2(ClearHashtable)}, new int[]{1, 2}), bqk);
    Builtins.SetSymbolValueFast(brz, bqk.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ComputeStringHash)), bql);
    Builtins.SetSymbolValueFast(bsb, bql.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ComputeStringCaseInsensitiveHash)), bqm);
    Builtins.SetSymbolValueFast(bsd, bqm.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ComputeSymbolHash)), bqn);
    Builtins.SetSymbolValueFast(bsf, bqn.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ComputeDisplayHash)), bqo);
    Builtins.SetSymbolValueFast(bsg, bqo.CurrentValue);
    return Builtins.Unspecified;
  }
  
  public static object IsHashtable (object obj)
  {
    // Any System.Collections.Hashtable passes this test, including instances of its subclasses.
    return RuntimeHelpers.BooleanToObject(obj is Hashtable);
  }
  
  public static object MakeHashtable ()
  {
    // 32 is the default capacity, also used by the no-size forms of MakeEqvHashtable,
    // MakeCustomHashtable and ClearHashtable.
    return MakeHashtable(RuntimeHelpers.Int32ToObject(32));
  }
  
  public static object MakeHashtable (object k)
  {
    // Only a boxed int passes. A negative int gets past this check, but the Hashtable constructor
    // rejects it with ArgumentOutOfRangeException.
    if (!((k is int)))
    {
      kqo(bqv, "not fixnum", Builtins.List(k));
    }
    // A plain Hashtable compares keys with their own Equals and GetHashCode, which is why
    // GetHashtableHashFunction returns #f for it.
    return new Hashtable((int)(k));
  }
  
  public static object MakeEqvHashtable ()
  {
    return MakeEqvHashtable(RuntimeHelpers.Int32ToObject(32));
  }
  
  public static object MakeEqvHashtable (object k)
  {
    if (!((k is int)))
    {
      kqo(bqx, "not fixnum", Builtins.List(k));
    }
    // The hash procedure comes from bqb and the equivalence from bqp, both read at this moment, so
    // the new table keeps whatever those globals held when it was made.
    return MakeCustomHashtable(bqb.CurrentValue, bqp.CurrentValue, k);
  }
  
  public static object MakeCustomHashtable (object hash, object equiv, object k)
  {
    if (!((hash is Callable)))
    {
      kqo(bqy, "not procedure", Builtins.List(hash));
    }
    if (!((equiv is Callable)))
    {
      kqo(bqy, "not procedure", Builtins.List(equiv));
    }
    if (!((k is int)))
    {
      kqo(bqy, "not fixnum", Builtins.List(k));
    }
    // HashComparer adapts the two Scheme procedures to IEqualityComparer. HashtableEx exposes
    // EqualityFunction and HashFunction, which the getters below return. The checks above run in
    // order: hash, equiv, then capacity.
    HashComparer comparer = new HashComparer((Callable)(hash), (Callable)(equiv));
    return new HashtableEx((int)(k), (IEqualityComparer)(comparer));
  }
  
  public static object MakeCustomHashtable (object hash, object equiv)
  {
    return MakeCustomHashtable(hash, equiv, RuntimeHelpers.Int32ToObject(32));
  }
  
  public static object CopyHashtable (object ht)
  {
    // A default of #f yields an immutable copy.
    return CopyHashtable(ht, RuntimeHelpers.False);
  }
  
  public static object CopyHashtable (object ht, object a)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brb, "not hashtable", Builtins.List(ht));
    }
    if (!((a is bool)))
    {
      kqo(brb, "not boolean", Builtins.List(a));
    }
    // A true flag returns Clone(), which for a plain Hashtable is a shallow, mutable copy whose
    // keys and values are the same objects.
    if (Builtins.IsTrue(a))
    {
      return ((Hashtable)(ht)).Clone();
    }
    // For a false flag, a HashtableEx builds its own read-only form through MakeReadOnly. Any
    // other table is wrapped in a ReadOnlyHashtable.
    if ((ht is HashtableEx))
    {
      return ((HashtableEx)(ht)).MakeReadOnly();
    }
    else
    {
      return new ReadOnlyHashtable((IDictionary)(ht));
    }
  }
  
  public static object GetHashtableKeys (object ht)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brd, "not hashtable", Builtins.List(ht));
    }
    // Keys come out in Hashtable enumeration order, not insertion order. An empty table gives an
    // empty object array.
    return new System.Collections.ArrayList(((Hashtable)(ht)).Keys).ToArray();
  }
  
  public static object IsHashtableMutable (object ht)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brf, "not hashtable", Builtins.List(ht));
    }
    // Only an instance of ReadOnlyHashtable is reported as immutable. Every other Hashtable,
    // including a plain one, reports #t.
    return RuntimeHelpers.BooleanToObject(!(((ht is ReadOnlyHashtable)) == true));
  }
  
  public static object ComputeObjectHash (object obj)
  {
    // null hashes to 0. Every other object uses its own GetHashCode, so two equal-valued boxed
    // ints give the same number.
    return RuntimeHelpers.Int32ToObject((obj != null) ? obj.GetHashCode() : 0);
  }
  
  public static object GetHashtableEquivalence (object ht)
  {
    if (!((ht is Hashtable)))
    {
      kqo(bri, "not hashtable", Builtins.List(ht));
    }
    if ((ht is HashtableEx))
    {
      return ((HashtableEx)(ht)).EqualityFunction;
    }
    else
    {
      // A plain Hashtable has no stored equivalence procedure, so this returns the value bqq holds
      // at call time.
      object equivalence = bqq.CurrentValue;
      return equivalence;
    }
  }
  
  public static object GetHashtableHashFunction (object ht)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brk, "not hashtable", Builtins.List(ht));
    }
    if ((ht is HashtableEx))
    {
      return ((HashtableEx)(ht)).HashFunction;
    }
    else
    {
      // A plain Hashtable has no Scheme hash procedure, so the answer is #f.
      return RuntimeHelpers.False;
    }
  }
  
  public static object GetHashtableSize (object ht)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brm, "not hashtable", Builtins.List(ht));
    }
    return RuntimeHelpers.Int32ToObject(((Hashtable)(ht)).Count);
  }
  
  public static object GetHashtableValue (object ht, object key, object @default)
  {
    if (!((ht is Hashtable)))
    {
      kqo(bro, "not hashtable", Builtins.List(ht));
    }
    // The indexer returns null both for a missing key and for a key stored with a null value.
    object r = ((Hashtable)(ht))[key];
    object x = RuntimeHelpers.BooleanToObject(!(r == null));
    // ContainsKey runs only when r is null, to tell those two cases apart. Example: a key mapped
    // to null returns null, not the default, and an absent key returns the default.
    if (Builtins.IsTrue(Builtins.IsTrue(x) ? x : HashtableContains(ht, key)))
    {
      return r;
    }
    return @default;
  }
  
  public static object HashtableContains (object ht, object key)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brp, "not hashtable", Builtins.List(ht));
    }
    return RuntimeHelpers.BooleanToObject(((Hashtable)(ht)).ContainsKey(key));
  }
  
  public static object SetHashtableValue (object ht, object key, object obj)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brr, "not hashtable", Builtins.List(ht));
    }
    ((Hashtable)(ht))[key] = obj;
    return Builtins.Unspecified;
  }
  
  public static object RemoveHashtableEntry (object ht, object key)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brt, "not hashtable", Builtins.List(ht));
    }
    ((Hashtable)(ht)).Remove(key);
    return Builtins.Unspecified;
  }
  
  public static object UpdateHashtableValue (object ht, object key, object proc, object @default)
  {
    if (!((ht is Hashtable)))
    {
      kqo(brw, "not hashtable", Builtins.List(ht));
    }
    if (!((proc is Callable)))
    {
      kqo(brw, "not procedure", Builtins.List(proc));
    }
    // The steps run in order: look up the current value (or the default), call proc on it, then
    // store the result. With the key absent and a default of 0, proc receives 0 and its result
    // goes under the key. The return value is Unspecified, passed up from SetHashtableValue.
    return SetHashtableValue(ht, key, ((Callable)(proc)).Call(GetHashtableValue(ht, key, @default)));
  }
  
  public static object ClearHashtable (object ht)
  {
    return ClearHashtable(ht, RuntimeHelpers.Int32ToObject(32));
  }
  
  public static object ClearHashtable (object ht, object k)
  {
    // Both arguments are type-checked before Clear empties the table.
    if (!((ht is Hashtable)))
    {
      kqo(bry, "not hashtable", Builtins.List(ht));
    }
    if (!((k is int)))
    {
      kqo(bry, "not fixnum", Builtins.List(k));
    }
    ((Hashtable)(ht)).Clear();
    return Builtins.Unspecified;
  }
  
  public static object ComputeStringHash (object str)
  {
    if (!Builtins.IsTrue(IsStringOrBuilder(str)))
    {
      kqo(bsa, "not string", Builtins.List(str));
    }
    // ToString turns a builder into its current text, so a string "abc" and a builder holding
    // "abc" get the same ordinal hash.
    return RuntimeHelpers.Int32ToObject(System.StringComparer.Ordinal.GetHashCode(str.ToString()));
  }
  
  public static object ComputeStringCaseInsensitiveHash (object str)
  {
    if (!Builtins.IsTrue(IsStringOrBuilder(str)))
    {
      kqo(bsc, "not string", Builtins.List(str));
    }
    // The invariant-culture, case-ignoring comparer gives "ABC" and "abc" the same hash, while the
    // ordinal version above keeps them apart.
    return RuntimeHelpers.Int32ToObject(System.StringComparer.InvariantCultureIgnoreCase.GetHashCode(str.ToString()));
  }
  
  public static object ComputeSymbolHash (object sym)
  {
    if (!((sym is SymbolId)))
    {
      kqo(bse, "not symbol", Builtins.List(sym));
    }
    // A symbol's hash is the SymbolId's own GetHashCode.
    return RuntimeHelpers.Int32ToObject(sym.GetHashCode());
  }
  
  public static object ComputeDisplayHash (object obj)
  {
    // The procedure in bqr is called with the string "~a" and obj. Its result must pass
    // ComputeStringHash's string-or-builder check, and the hash of that text becomes the result.
    return ComputeStringHash(((Callable)(bqr.CurrentValue)).Call((object)("~a"), obj));
  }
  
  public static object RegisterListPrimitives ()
  {
    // Bindings follow the same closure, global, then symbol pattern as RegisterPrimitives.
    // Closures built on kvh through kws are registered here only by arity.
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(GetListTail)), bsh);
    Builtins.SetSymbolValueFast(btw, bsh.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(GetListElement)), bsi);
    Builtins.SetSymbolValueFast(btx, bsi.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(GetLastPair)), bsj);
    Builtins.SetSymbolValueFast(bty, bsj.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget1(MakeVectorAsList), new CallTarget2(MakeVectorAsList)}, new int[]{1, 2}), bsk);
    Builtins.SetSymbolValueFast(btz, bsk.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(FindInList)), bsl);
    Builtins.SetSymbolValueFast(bua, bsl.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(InvokeInNestedContext)), bsm);
    Builtins.SetSymbolValueFast(bub, bsm.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvh)), bsn);
    Builtins.SetSymbolValueFast(buc, bsn.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvj)), bso);
    Builtins.SetSymbolValueFast(bud, bso.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvl)), bsp);
    Builtins.SetSymbolValueFast(bue, bsp.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvm)), bsq);
    Builtins.SetSymbolValueFast(buf, bsq.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvn)), bsr);
    Builtins.SetSymbolValueFast(bug, bsr.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvo)), bss);
    Builtins.SetSymbolValueFast(buh, bss.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvp)), bst);
    Builtins.SetSymbolValueFast(bui, bst.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvq)), bsu);
    Builtins.SetSymbolValueFast(buj, bsu.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvr)), bsv);
    Builtins.SetSymbolValueFast(buk, bsv.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvs)), bsw);
    Builtins.SetSymbolValueFast(bul, bsw.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(kvt)), bsx);
    Builtins.SetSymbolValueFast(bum, bsx.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(kvu)), bsy);
    Builtins.SetSymbolValueFast(bun, bsy.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kvv)), bsz);
    Builtins.SetSymbolValueFast(buo, bsz.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(kvw)), bta);
    Builtins.SetSymbolValueFast(bup, bta.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(kvx)), btb);
    Builtins.SetSymbolValueFast(buq, btb.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(kvy)), btc);
    Builtins.SetSymbolValueFast(bur, btc.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget2(kvz), new CallTarget3(kvz)}, new int[]{2, -3}), btd);
    Builtins.SetSymbolValueFast(bus, btd.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget2(kwa), new CallTarget3(kwa)}, new int[]{2, -3}), bte);
    Builtins.SetSymbolValueFast(but, bte.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget2(kwb), new CallTarget3(kwb)}, new int[]{2, -3}), btf);
    Builtins.SetSymbolValueFast(buu, btf.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget2(kwf), new CallTarget3(kwf)}, new int[]{2, -3}), btg);
    Builtins.SetSymbolValueFast(buv, btg.CurrentValue);
    // CreateVarArgX wraps kwg, a two-parameter target, with 2 as its count.
    ModuleGlobalWrapper.SetValue(Closure.CreateVarArgX(__global_context, new CallTarget2(kwg), 2), bth);
    Builtins.SetSymbolValueFast(buw, bth.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(kwi)), bti);
    Builtins.SetSymbolValueFast(bux, bti.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kwj)), btj);
    Builtins.SetSymbolValueFast(buy, btj.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kwk)), btk);
    Builtins.SetSymbolValueFast(buz, btk.CurrentValue);
    // Four delegates of kwl are registered, one for each listed count: 0, 1, 2 and -3.
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget0(kwl), new CallTarget1(kwl), new CallTarget2(kwl), new CallTarget3(kwl)}, new int[]{0, 1, 2, -3}), btl);
    Builtins.SetSymbolValueFast(bva, btl.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget3(kwm), new CallTarget4(kwm)}, new int[]{3, -4}), btm);
    Builtins.SetSymbolValueFast(bvb, btm.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new System.Delegate[]{new CallTarget3(kwn), new CallTarget4(kwn)}, new int[]{3, -4}), btn);
    Builtins.SetSymbolValueFast(bvc, btn.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kwo)), bto);
    Builtins.SetSymbolValueFast(bvd, bto.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kwq)), btp);
    Builtins.SetSymbolValueFast(bve, btp.CurrentValue);
    ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(kws)), btq);
    Builtins.SetSymbolValueFast(bvf, btq.CurrentValue);
    return Builtins.Unspecified;
  }
  
  public static object GetListTail (object lst, object index)
  {
    // The loop replaces recursion, so walking a long list uses constant stack. Each pass either
    // stops, reports an error, or drops one pair and advances the index.
    while (true)
    {
      // The procedure in bph, applied to the index, decides when to stop. The list remaining at
      // that point is returned.
      if (Builtins.IsTrue(((Callable)(bph.CurrentValue)).Call(index)))
      {
        return lst;
      }
      object x = RuntimeHelpers.BooleanToObject(lst == null);
      // An empty list here, or a true result from the procedure in btr for the index, sends the
      // list and index to kqo with "index out of range". btr is consulted only when the list is
      // not empty.
      if (Builtins.IsTrue(Builtins.IsTrue(x) ? x : ((Callable)(btr.CurrentValue)).Call(index)))
      {
        return kqo(btv, "index out of range", Builtins.List(lst, index));
      }
      object rest = Builtins.Cdr(lst);
      // ktw combines the index with 1 to form the index for the next pass.
      object nextIndex = ktw(index, RuntimeHelpers.Int32ToObject(1));
      lst = rest;
      index = nextIndex;
      continue;
    }
  }
  
  public static object GetListElement (object lst, object index)
  {
    // The element is the car of the tail GetListTail returns, so the range checks there apply here
    // too.
    return Builtins.Car(GetListTail(lst, index));
  }
  
  public static object GetLastPair (object lst)
  {
    while (true)
    {
      // An empty list comes back as null.
      if (lst == null)
      {
        return lst;
      }
      // The walk stops at the pair whose cdr is null. For (1 2 3) the result is the pair holding
      // 3.
      if (Builtins.Cdr(lst) == null)
      {
        return lst;
      }
      lst = Builtins.Cdr(lst);
      continue;
    }
  }
  
  public static object MakeVectorAsList (object n)
  {
    // The procedure in bts gets n, and the procedure in btt gets bts's result, whose value is
    // returned.
    return ((Callable)(btt.CurrentValue)).Call(((Callable)(bts.CurrentValue)).Call(n));
  }
  
  public static object MakeVectorAsList (object n, object fill)
  {
    // Same two calls, with the fill value passed to bts along with n.
    return ((Callable)(btt.CurrentValue)).Call(((Callable)(bts.CurrentValue)).Call(n, fill));
  }
  
  public static object FindInList (object proc, object l)
  {
    while (true)
    {
      // Reaching the end of the list without a match gives #f.
      if (l == null)
      {
        return RuntimeHelpers.False;
      }
      object first = Builtins.Car(l);
      // car and cdr are read before proc runs, so the walk continues from the rest captured here
      // even if proc changes the current pair.
      object rest = Builtins.Cdr(l);
      if (Builtins.IsTrue(((Callable)(proc)).Call(first)))
      {
        // The first element for which proc returns a true value is returned as it is.
        return first;
      }
      l = rest;
      continue;
    }
  }
  
  public static object InvokeInNestedContext (object proc, object l)
  {
    // A fresh environment tuple is built on each call, so state stored in its slots is not shared
    // between calls.
    CodeContext context = __global_context;
    Tuple<IAttributesCollection, object, object, None> environment;
    FunctionEnvironmentDictionary<Tuple<IAttributesCollection, object, object, None>> dictionary = new FunctionEnvironmentDictionary<Tuple<IAttributesCollection, object, object, None>>(environment = new Tuple<IAttributesCollection, object, object, None>());
    FunctionEnvironmentDictionary<Tuple<IAttributesCollection, object, object, None>> self = dictionary;
    // The dictionary is stored in its own tuple's first slot before CreateNestedCodeContext reads
    // environment.Item000, so the nested context receives that dictionary rather than an unset
    // slot.
    dictionary.TupleData.Item000 = (IAttributesCollection)self;
    CodeContext nestedContext = RuntimeHelpers.CreateNestedCodeContext(environment.Item000, context);
    // proc and the new closure fill slots 1 and 2 before the call below. Because kvg is bound to
    // the nested context, both values are already in place when it starts.
    environment.Item001 = proc;
    environment.Item002 = Closure.Create(nestedContext, new CallTargetWithContext3(kvg));
    // The closure is called with l and two nulls, and its result becomes the result of this
    // primitive.
    return ((Callable)(environment.Item002)).Call(l, (object)null, (object)null);
  }
}
