/*
 * Holds sixteen untyped slots in a serializable object and exposes them through static functions
 * that take and return plain objects, so callers holding only object values can test, read and
 * write an instance. A type predicate, one reader and one writer per slot, and two ways of
 * building an instance work together: the sixteen-argument constructor or make, which unpacks an
 * array in the same order. Writers change the instance in place and return the runtime's
 * unspecified value.
 */
namespace @record.d {
    /// <summary>
    /// Serialization carries every slot value along, so each stored object must itself be
    /// serializable for an instance to serialize.
    /// </summary>
    [System.Serializable]
    public sealed class library {
        /// <summary>
        /// Slots follow constructor order: mma gets the first argument and mmp the sixteenth. Being
        /// public and untyped, they accept anything, null included.
        /// </summary>
        public object mma;
        public object mmb;
        public object mmc;
        public object mmd;
        public object mme;
        public object mmf;
        public object mmg;
        public object mmh;
        public object mmi;
        public object mmj;
        public object mmk;
        public object mml;
        public object mmm;
        public object mmn;
        public object mmo;
        public object mmp;
        /// <summary>
        /// Returns the runtime's boxed boolean rather than a bare bool. Null gives false because
        /// the is test fails on null.
        /// </summary>
        public static object mmq(object obj) {
            return Microsoft.Scripting.RuntimeHelpers.BooleanToObject((obj is library));
        }
        /// <summary>
        /// Readers and writers pair off in sequence: mmr and mms handle mma, mmt and mmu handle
        /// mmb, and so on to mnv and mnw for mmp. Each casts its first argument, so a non-library
        /// object throws InvalidCastException and null throws NullReferenceException on the field
        /// access.
        /// </summary>
        public static object mmr(object library) {
            return ((library)library).mma;
        }
        /// <summary>
        /// The old value is overwritten and not returned. Callers get Unspecified, so they cannot
        /// chain the call or learn the previous value.
        /// </summary>
        public static object mms(object library, object a) {
            ((library)library).mma = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mmt(object library) {
            return ((library)library).mmb;
        }
        public static object mmu(object library, object a) {
            ((library)library).mmb = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mmv(object library) {
            return ((library)library).mmc;
        }
        public static object mmw(object library, object a) {
            ((library)library).mmc = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mmx(object library) {
            return ((library)library).mmd;
        }
        public static object mmy(object library, object a) {
            ((library)library).mmd = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mmz(object library) {
            return ((library)library).mme;
        }
        public static object mna(object library, object a) {
            ((library)library).mme = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnb(object library) {
            return ((library)library).mmf;
        }
        public static object mnc(object library, object a) {
            ((library)library).mmf = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnd(object library) {
            return ((library)library).mmg;
        }
        public static object mne(object library, object a) {
            ((library)library).mmg = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnf(object library) {
            return ((library)library).mmh;
        }
        public static object mng(object library, object a) {
            ((library)library).mmh = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnh(object library) {
            return ((library)library).mmi;
        }
        public static object mni(object library, object a) {
            ((library)library).mmi = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnj(object library) {
            return ((library)library).mmj;
        }
        public static object mnk(object library, object a) {
            ((library)library).mmj = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnl(object library) {
            return ((library)library).mmk;
        }
        public static object mnm(object library, object a) {
            ((library)library).mmk = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnn(object library) {
            return ((library)library).mml;
        }
        public static object mno(object library, object a) {
            ((library)library).mml = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnp(object library) {
            return ((library)library).mmm;
        }
        public static object mnq(object library, object a) {
            ((library)library).mmm = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnr(object library) {
            return ((library)library).mmn;
        }
        public static object mns(object library, object a) {
            ((library)library).mmn = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnt(object library) {
            return ((library)library).mmo;
        }
        public static object mnu(object library, object a) {
            ((library)library).mmo = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        public static object mnv(object library) {
            return ((library)library).mmp;
        }
        public static object mnw(object library, object a) {
            ((library)library).mmp = a;
            return IronScheme.Runtime.Builtins.Unspecified;
        }
        /// <summary>
        /// Storage is purely positional: the seventh argument, subst, lands in mmg and the eighth,
        /// env, in mmh. Parameter names do not match slot names, so only position links them.
        /// </summary>
        public library(object id, object name, object version, object a, object b, object c, object subst, object env, object e, object f, object g, object h, object i, object j, object k, object l) {
            mma = id;
            mmb = name;
            mmc = version;
            mmd = a;
            mme = b;
            mmf = c;
            mmg = subst;
            mmh = env;
            mmi = e;
            mmj = f;
            mmk = g;
            mml = h;
            mmm = i;
            mmn = j;
            mmo = k;
            mmp = l;
        }
        /// <summary>
        /// args[0] becomes mma and args[15] becomes mmp. Fewer than sixteen elements throws
        /// IndexOutOfRangeException, extra elements are ignored, and a null array throws
        /// NullReferenceException.
        /// </summary>
        public static library make(object[] args) {
            return new library(args[0], args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9], args[10], args[11], args[12], args[13], args[14], args[15]);
        }
    }
}
