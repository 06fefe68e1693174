/*
 * Holds sixteen untyped values in one mutable object and exposes them through Scheme-style static
 * procedures: one predicate, a getter and a setter per field, a positional constructor and an
 * array-based factory. Getters and setters take the instance as their first argument, so callers
 * can pass a library around as an opaque value and reach each slot through a procedure instead of
 * a member name. Setters change the shared instance in place, so every holder of the same
 * reference sees the new value.
 */
using System;
using IronScheme.Runtime;

namespace @record.u
{
  /// <summary>
  /// Every field is typed object, so serializing an instance also needs each stored value to be
  /// serializable.
  /// </summary>
  [Serializable]
  public sealed class library
  {
    /// <summary>
    /// The sixteen fields follow the constructor's parameter order: se takes the first argument and
    /// sv the sixteenth.
    /// </summary>
    public object se;
    public object sf;
    public object sg;
    public object sh;
    public object sj;
    public object sl;
    public object sm;
    public object sn;
    public object so;
    public object sp;
    public object sq;
    public object sr;
    public object ss;
    public object st;
    public object su;
    public object sv;

    #region library parts

    /// <summary>
    /// Accepts any value, null included. Null and every non-library object give the Scheme false
    /// object, never a CLR bool.
    /// </summary>
    public static object sw(object obj)
    {
      return (obj is library) ? Microsoft.Scripting.RuntimeHelpers.True
      : Microsoft.Scripting.RuntimeHelpers.False;
    }

    /// <summary>
    /// This getter and the ones after it do not check their argument, so passing null raises
    /// NullReferenceException instead of returning a Scheme value.
    /// </summary>
    public static object sx(library library)
    {
      return library.se;
    }

    /// <summary>
    /// Each setter writes its field and returns Builtins.Unspecified, not the old or new value, so
    /// a caller must read the value back with the matching getter.
    /// </summary>
    public static object sy(library library, object a)
    {
      library.se = a;
      return Builtins.Unspecified;
    }

    public static object sz(library library)
    {
      return library.sf;
    }

    public static object ta(library library, object a)
    {
      library.sf = a;
      return Builtins.Unspecified;
    }

    public static object tb(library library)
    {
      return library.sg;
    }

    public static object td(library library, object a)
    {
      library.sg = a;
      return Builtins.Unspecified;
    }

    public static object te(library library)
    {
      return library.sh;
    }

    public static object tf(library library, object a)
    {
      library.sh = a;
      return Builtins.Unspecified;
    }

    public static object tg(library library)
    {
      return library.sj;
    }

    public static object th(library library, object a)
    {
      library.sj = a;
      return Builtins.Unspecified;
    }

    public static object ti(library library)
    {
      return library.sl;
    }

    public static object tj(library library, object a)
    {
      library.sl = a;
      return Builtins.Unspecified;
    }

    public static object tk(library library)
    {
      return library.sm;
    }

    public static object tl(library library, object a)
    {
      library.sm = a;
      return Builtins.Unspecified;
    }

    public static object tm(library library)
    {
      return library.sn;
    }

    public static object tn(library library, object a)
    {
      library.sn = a;
      return Builtins.Unspecified;
    }

    public static object tp(library library)
    {
      return library.so;
    }

    public static object tq(library library, object a)
    {
      library.so = a;
      return Builtins.Unspecified;
    }

    public static object tr(library library)
    {
      return library.sp;
    }

    public static object ts(library library, object a)
    {
      library.sp = a;
      return Builtins.Unspecified;
    }

    public static object tt(library library)
    {
      return library.sq;
    }

    public static object tu(library library, object a)
    {
      library.sq = a;
      return Builtins.Unspecified;
    }

    public static object tv(library library)
    {
      return library.sr;
    }

    public static object tw(library library, object a)
    {
      library.sr = a;
      return Builtins.Unspecified;
    }

    public static object tx(library library)
    {
      return library.ss;
    }

    public static object ty(library library, object a)
    {
      library.ss = a;
      return Builtins.Unspecified;
    }

    public static object tz(library library)
    {
      return library.st;
    }

    public static object ua(library library, object a)
    {
      library.st = a;
      return Builtins.Unspecified;
    }

    public static object ub(library library)
    {
      return library.su;
    }

    public static object uc(library library, object a)
    {
      library.su = a;
      return Builtins.Unspecified;
    }

    public static object ud(library library)
    {
      return library.sv;
    }

    public static object ue(library library, object a)
    {
      library.sv = a;
      return Builtins.Unspecified;
    }

    #endregion

    #region library constructor

    /// <summary>
    /// Stores each argument as given, in field order, without checking any of them.
    /// </summary>
    public library (object id, object name, object version, object a, object b, object c, object subst, object env, object e, object f, object g, object h, object i, object j, object k, object l)
    {
      this.se = id;
      this.sf = name;
      this.sg = version;
      this.sh = a;
      this.sj = b;
      this.sl = c;
      this.sm = subst;
      this.sn = env;
      this.so = e;
      this.sp = f;
      this.sq = g;
      this.sr = h;
      this.ss = i;
      this.st = j;
      this.su = k;
      this.sv = l;
    }

    /// <summary>
    /// Reads args[0] through args[15] by position. An array shorter than sixteen throws
    /// IndexOutOfRangeException, a null array throws NullReferenceException, and elements after
    /// index 15 are ignored. For example, a 17-element array builds the same record as its first 16
    /// elements.
    /// </summary>
    public static library make(object[] args)
    {
      return new library(args[0], args[1], args[2]
        , args[3], args[4], args[5], args[6], args[7], args[8]
        , args[9], args[10], args[11], args[12], args[13]
        , args[14], args[15]);
    }

    #endregion
  }
}
