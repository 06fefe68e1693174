/*
 * Holds the comparison steps and startup registration for ModuleSymbolDictionary. Each *Chain*
 * method fetches a per-scope state object with RuntimeHelpers.GetStorageData and compares the
 * argument stored there by the previous call against the new argument x. It then stores x in its
 * place, so repeated calls on one scope test adjacent pairs of a sequence, and each call returns
 * the boxed boolean for that pair only. The lookup helpers query lde with a key and fall back to
 * miw when the lookup yields false. The two Initialize methods build closures over static methods,
 * keep each in a static field and bind it to a symbol with Builtins.SetSymbolValueFast.
 */
using System;
using System.Collections.Generic;
using IronScheme.Runtime;
using IronScheme.Scripting;
using IronScheme.Runtime.Typed;
using IronScheme.Scripting.Math;
using System.Runtime.InteropServices;
using System.Globalization;
#pragma warning disable 109, 164
[ComVisible(true)]public partial class ModuleSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization {
	/// <summary>
	/// Compares the value held in state.ogr against x, and the pair passes when the earlier value
	/// sorts at or before x. For example, with "a" stored, calls with "b" and then "b" both return
	/// true. The state must already hold the first operand before the first call.
	/// </summary>
	static object StringChainLessOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringLessOrEqualState state = RuntimeHelpers.GetStorageData<closure.StringLessOrEqualState>(scope);
		// A false lad(x) sends fnt, the message and x (wrapped as a one-element list) to mio,
		// ahead of the comparison.
		if (!Builtins.IsTrue(lad(x))) {
			mio(fnt, "not a string", Builtins.List(x));
		}
		// Ordinal comparison orders by character code values rather than culture rules. Both
		// operands pass through lua first, and the sign of the Compare result is what gets tested.
		bool result = fhv.Compare(lua(state.ogr), lua(x), CompareOptions.Ordinal) <= 0;
		object next = x;
		// The state is overwritten whether or not the pair passed, so the next call compares
		// against this x and not against the last passing value. Combining the per-pair results is
		// left to the caller.
		state.ogr = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Works the same way as StringChainLessOrEqual, but tests for at-or-after, holds the previous
	/// value in state.ogt and reports through fnv.
	/// </summary>
	static object StringChainGreaterOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringGreaterOrEqualState state = RuntimeHelpers.GetStorageData<closure.StringGreaterOrEqualState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(fnv, "not a string", Builtins.List(x));
		}
		bool result = fhv.Compare(lua(state.ogt), lua(x), CompareOptions.Ordinal) >= 0;
		object next = x;
		state.ogt = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Returns the entry lde finds for c in fju when it is truthy. A false result, whether lde's
	/// default or a stored false, yields whatever miw makes of a one-element list holding ltr(c).
	/// </summary>
	static object LookupOrThrow(object c) {
		object found = lde(fju, c, RuntimeHelpers.False);
		object value = found;
		if (Builtins.IsTrue(value)) {
			return value;
		}
		return miw(Builtins.List(ltr(c)));
	}
	/// <summary>
	/// Unlike the plain string chains, both operands pass through lui before lua. The state keeps
	/// the raw x, so lui is applied to it again on the next call.
	/// </summary>
	static object StringRefChainEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringEqualState state = RuntimeHelpers.GetStorageData<closure.StringEqualState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(fob, "not a string", Builtins.List(x));
		}
		// An ordinal Compare result of 0 means the transformed strings match character for
		// character.
		bool result = fhv.Compare(lua(lui(state.ogv)), lua(lui(x)), CompareOptions.Ordinal) == 0;
		object next = x;
		state.ogv = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Same pattern with a strict less-than test on the lui/lua-transformed strings. State lives in
	/// state.ogx and rejections report through fod.
	/// </summary>
	static object StringRefChainLess(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringLessState state = RuntimeHelpers.GetStorageData<closure.StringLessState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(fod, "not a string", Builtins.List(x));
		}
		bool result = fhv.Compare(lua(lui(state.ogx)), lua(lui(x)), CompareOptions.Ordinal) < 0;
		object next = x;
		state.ogx = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Strict greater-than on the transformed strings, with state.ogz and fof.
	/// </summary>
	static object StringRefChainGreater(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringGreaterState state = RuntimeHelpers.GetStorageData<closure.StringGreaterState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(fof, "not a string", Builtins.List(x));
		}
		bool result = fhv.Compare(lua(lui(state.ogz)), lua(lui(x)), CompareOptions.Ordinal) > 0;
		object next = x;
		state.ogz = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-before on the transformed strings, with state.ohb and foh.
	/// </summary>
	static object StringRefChainLessOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringRefLessOrEqualState state = RuntimeHelpers.GetStorageData<closure.StringRefLessOrEqualState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(foh, "not a string", Builtins.List(x));
		}
		bool result = fhv.Compare(lua(lui(state.ohb)), lua(lui(x)), CompareOptions.Ordinal) <= 0;
		object next = x;
		state.ohb = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-after on the transformed strings, with state.ohd and foj.
	/// </summary>
	static object StringRefChainGreaterOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.StringRefGreaterOrEqualState state = RuntimeHelpers.GetStorageData<closure.StringRefGreaterOrEqualState>(scope);
		if (!Builtins.IsTrue(lad(x))) {
			mio(foj, "not a string", Builtins.List(x));
		}
		bool result = fhv.Compare(lua(lui(state.ohd)), lua(lui(x)), CompareOptions.Ordinal) >= 0;
		object next = x;
		state.ohd = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// The char chains check x with a type test and then unbox both the stored value and x. The
	/// stored field must already hold a boxed char: unboxing null throws NullReferenceException,
	/// and unboxing any other type throws InvalidCastException.
	/// </summary>
	static object CharChainEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharEqualState state = RuntimeHelpers.GetStorageData<closure.CharEqualState>(scope);
		if (!(x is char)) {
			// When x is not a char, mio receives fol, the message and x; the unboxing of x comes
			// after this check.
			mio(fol, "not a char", Builtins.List(x));
		}
		char previous = (char)state.ohf;
		char current = (char)x;
		// Compares UTF-16 code unit values. For example, 'a' stored and 'a' passed returns true,
		// and the stored value stays 'a'.
		bool result = previous == current;
		object next = x;
		state.ohf = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// With 'a' stored, calls with 'b' and then 'b' return true and then false, because the second
	/// pair tests 'b' &lt; 'b'.
	/// </summary>
	static object CharChainLess(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharLessState state = RuntimeHelpers.GetStorageData<closure.CharLessState>(scope);
		if (!(x is char)) {
			mio(fon, "not a char", Builtins.List(x));
		}
		char previous = (char)state.ohh;
		char current = (char)x;
		bool result = previous < current;
		object next = x;
		state.ohh = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Strict greater-than on code units, using state.ohj and foq.
	/// </summary>
	static object CharChainGreater(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharGreaterState state = RuntimeHelpers.GetStorageData<closure.CharGreaterState>(scope);
		if (!(x is char)) {
			mio(foq, "not a char", Builtins.List(x));
		}
		char previous = (char)state.ohj;
		char current = (char)x;
		bool result = previous > current;
		object next = x;
		state.ohj = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-below on code units, using state.ohl and fot.
	/// </summary>
	static object CharChainLessOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharLessOrEqualState state = RuntimeHelpers.GetStorageData<closure.CharLessOrEqualState>(scope);
		if (!(x is char)) {
			mio(fot, "not a char", Builtins.List(x));
		}
		char previous = (char)state.ohl;
		char current = (char)x;
		bool result = previous <= current;
		object next = x;
		state.ohl = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-above on code units, using state.ohn and fov.
	/// </summary>
	static object CharChainGreaterOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharGreaterOrEqualState state = RuntimeHelpers.GetStorageData<closure.CharGreaterOrEqualState>(scope);
		if (!(x is char)) {
			mio(fov, "not a char", Builtins.List(x));
		}
		char previous = (char)state.ohn;
		char current = (char)x;
		bool result = previous >= current;
		object next = x;
		state.ohn = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// The type test applies to x itself, but the values compared are ltr of the stored value and
	/// ltr of x, each unboxed as char. The state keeps the raw x, not its ltr result.
	/// </summary>
	static object CharRefChainEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharRefEqualState state = RuntimeHelpers.GetStorageData<closure.CharRefEqualState>(scope);
		if (!(x is char)) {
			mio(fox, "not a char", Builtins.List(x));
		}
		char previous = (char)ltr(state.ohp);
		char current = (char)ltr(x);
		bool result = previous == current;
		object next = x;
		state.ohp = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Strict less-than on the ltr-mapped chars, with state.ohr and foz.
	/// </summary>
	static object CharRefChainLess(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharRefLessState state = RuntimeHelpers.GetStorageData<closure.CharRefLessState>(scope);
		if (!(x is char)) {
			mio(foz, "not a char", Builtins.List(x));
		}
		char previous = (char)ltr(state.ohr);
		char current = (char)ltr(x);
		bool result = previous < current;
		object next = x;
		state.ohr = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Strict greater-than on the ltr-mapped chars, with state.oht and fpb.
	/// </summary>
	static object CharRefChainGreater(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharRefGreaterState state = RuntimeHelpers.GetStorageData<closure.CharRefGreaterState>(scope);
		if (!(x is char)) {
			mio(fpb, "not a char", Builtins.List(x));
		}
		char previous = (char)ltr(state.oht);
		char current = (char)ltr(x);
		bool result = previous > current;
		object next = x;
		state.oht = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-below on the ltr-mapped chars, with state.ohv and fpd.
	/// </summary>
	static object CharRefChainLessOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharRefLessOrEqualState state = RuntimeHelpers.GetStorageData<closure.CharRefLessOrEqualState>(scope);
		if (!(x is char)) {
			mio(fpd, "not a char", Builtins.List(x));
		}
		char previous = (char)ltr(state.ohv);
		char current = (char)ltr(x);
		bool result = previous <= current;
		object next = x;
		state.ohv = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// At-or-above on the ltr-mapped chars, with state.ohx and fpf.
	/// </summary>
	static object CharRefChainGreaterOrEqual(CodeContext context, object x) {
		Scope scope = context.Scope;
		closure.CharRefGreaterOrEqualState state = RuntimeHelpers.GetStorageData<closure.CharRefGreaterOrEqualState>(scope);
		if (!(x is char)) {
			mio(fpf, "not a char", Builtins.List(x));
		}
		char previous = (char)ltr(state.ohx);
		char current = (char)ltr(x);
		bool result = previous >= current;
		object next = x;
		state.ohx = next;
		return RuntimeHelpers.BooleanToObject(result);
	}
	/// <summary>
	/// Looks up a predicate for c in fjt. Only when that predicate returns true for (b, a) does it
	/// look up c in fjq and return the entry found there.
	/// </summary>
	static object ApplyPredicateChain(object c, object b, object a) {
		object predicate = lde(fjt, c, RuntimeHelpers.False);
		// The predicate is called with b before a, the reverse of the parameter order. A false
		// lookup skips the call entirely, and RequiresNotNull<Callable> casts the found value to
		// Callable.
		if (Builtins.IsTrue(Builtins.IsTrue(predicate) ? Helpers.RequiresNotNull<Callable>(predicate).Call(b, a) : RuntimeHelpers.False)) {
			object found = lde(fjq, c, RuntimeHelpers.False);
			object value = found;
			if (Builtins.IsTrue(value)) {
				return value;
			}
			// Every failure path passes ltp(c) to miw. A missing predicate, a false predicate
			// result and a missing fjq entry therefore all produce the same report.
			return miw(Builtins.List(ltp(c)));
		}
		return miw(Builtins.List(ltp(c)));
	}
	/// <summary>
	/// Ignores b and a and returns the fjs entry for c. When that entry is false, the result comes
	/// from miw applied to lto(c).
	/// </summary>
	static object LookupAlternate(object c, object b, object a) {
		object found = lde(fjs, c, RuntimeHelpers.False);
		object value = found;
		if (Builtins.IsTrue(value)) {
			return value;
		}
		return miw(Builtins.List(lto(c)));
	}
	/// <summary>
	/// The branch is taken when b is false, or when b is truthy and ltu(b) is truthy. For example,
	/// b = #f takes it without calling ltu, while a truthy b with ltu(b) false falls to the ltp(c)
	/// report. The parameter a is never read.
	/// </summary>
	static object OrChainWithNegation(object c, object b, object a) {
		bool negated = !Builtins.IsTrue(b);
		if (Builtins.IsTrue(!negated ? ltu(b) : RuntimeHelpers.BooleanToObject(negated))) {
			object found = lde(fjr, c, RuntimeHelpers.False);
			object value = found;
			if (Builtins.IsTrue(value)) {
				return value;
			}
			// When the fjr lookup fails, the fallback reports ltq(c), while the outer branch
			// reports ltp(c), so callers can tell the two cases apart.
			return miw(Builtins.List(ltq(c)));
		}
		return miw(Builtins.List(ltp(c)));
	}
	/// <summary>
	/// Returns false whenever b is false, or when b is truthy and ltu(b) is truthy. Otherwise the
	/// result depends on a. For example, b truthy with ltu(b) false and a = #f returns true.
	/// </summary>
	static object AndChain(object b, object a) {
		bool negatedFirst = !Builtins.IsTrue(b);
		if (Builtins.IsTrue(!negatedFirst ? ltu(b) : RuntimeHelpers.BooleanToObject(negatedFirst))) {
			return RuntimeHelpers.False;
		}
		// A false a returns boxed true, because negatedSecond is true on this path. Only a truthy
		// a reaches the ltu(a) call.
		bool negatedSecond = !Builtins.IsTrue(a);
		if (negatedSecond) {
			return RuntimeHelpers.BooleanToObject(negatedSecond);
		}
		return ltu(a);
	}
	/// <summary>
	/// Each step stores a newly built value in a static field and then binds that same object to a
	/// symbol. The field and the symbol therefore refer to one instance, and the field must be
	/// assigned before its binding line reads it.
	/// </summary>
	public static object InitializePrimitives() {
		// This symbol is bound to Builtins.Unspecified instead of a procedure.
		fqi = Builtins.Unspecified;
		Builtins.SetSymbolValueFast(frb, fqi);
		// Wraps luq in a typed closure whose delegate takes an object and returns IntX, instead of
		// one of the untyped CallTarget delegates.
		fqj = new TypedClosure<object, IntX>(new IronScheme.Runtime.Typed.Func<object, IntX>(luq));
		Builtins.SetSymbolValueFast(frc, fqj);
		// The arity passed to Closure.Create matches the parameter count of the CallTarget
		// delegate, here one.
		fqk = Closure.Create((Delegate)new CallTarget1(lur), 1);
		Builtins.SetSymbolValueFast(frd, fqk);
		// CreateCase pairs each delegate with the arity at the same index. mow serves the 0, 1 and
		// 2 entries through three delegate types, and mox handles the -3 entry.
		fql = Closure.CreateCase(new Delegate[] { new CallTarget0(mow), new CallTarget1(mow), new CallTarget2(mow), new CallTarget3(mox) }, new int[] { 0, 1, 2, -3 });
		Builtins.SetSymbolValueFast(fre, fql);
		fqm = Closure.CreateCase(new Delegate[] { new CallTarget0(moy), new CallTarget1(moy), new CallTarget2(moy), new CallTarget3(moz) }, new int[] { 0, 1, 2, -3 });
		Builtins.SetSymbolValueFast(frf, fqm);
		fqn = Closure.CreateCase(new Delegate[] { new CallTarget0(mpa), new CallTarget1(mpa), new CallTarget2(mpa), new CallTarget3(mpb) }, new int[] { 0, 1, 2, -3 });
		Builtins.SetSymbolValueFast(frg, fqn);
		fqo = Closure.Create((Delegate)new CallTarget1(lus), 1);
		Builtins.SetSymbolValueFast(fri, fqo);
		fqp = Closure.Create((Delegate)new CallTarget1(lut), 1);
		Builtins.SetSymbolValueFast(frj, fqp);
		fqq = Closure.Create((Delegate)new CallTarget1(luu), 1);
		Builtins.SetSymbolValueFast(frk, fqq);
		fqr = Closure.Create((Delegate)new CallTarget2(luv), 2);
		Builtins.SetSymbolValueFast(frm, fqr);
		fqs = Closure.Create((Delegate)new CallTarget3(luw), 3);
		Builtins.SetSymbolValueFast(frn, fqs);
		fqt = Closure.Create((Delegate)new CallTarget3(lux), 3);
		Builtins.SetSymbolValueFast(frq, fqt);
		fqu = Closure.Create((Delegate)new CallTarget3(luy), 3);
		Builtins.SetSymbolValueFast(frs, fqu);
		// A four-argument closure; the count 4 matches CallTarget4.
		fqv = Closure.Create((Delegate)new CallTarget4(luz), 4);
		Builtins.SetSymbolValueFast(fru, fqv);
		fqw = Closure.Create((Delegate)new CallTarget2(lva), 2);
		Builtins.SetSymbolValueFast(frv, fqw);
		fqx = Closure.Create((Delegate)new CallTarget2(lvb), 2);
		Builtins.SetSymbolValueFast(frw, fqx);
		fqy = Closure.Create((Delegate)new CallTarget2(lvc), 2);
		Builtins.SetSymbolValueFast(frx, fqy);
		fqz = Closure.Create((Delegate)new CallTarget4(lvd), 4);
		Builtins.SetSymbolValueFast(frz, fqz);
		fra = Closure.Create((Delegate)new CallTarget3(lve), 3);
		Builtins.SetSymbolValueFast(fsb, fra);
		return Builtins.Unspecified;
	}
	/// <summary>
	/// Works like InitializePrimitives, binding list procedures. Several of the delegates
	/// registered here, such as mpe, mpi and lvw, are also called directly by the selection helpers
	/// below.
	/// </summary>
	public static object InitializeListProcedures() {
		// Only two shapes exist here: mpc for the 2 entry and mpd for the -3 entry.
		fsc = Closure.CreateCase(new Delegate[] { new CallTarget2(mpc), new CallTarget3(mpd) }, new int[] { 2, -3 });
		Builtins.SetSymbolValueFast(fub, fsc);
		// mpe is this closure's two-argument delegate, and SelectByOrdering calls it directly.
		fsd = Closure.CreateCase(new Delegate[] { new CallTarget2(mpe), new CallTarget3(mpf) }, new int[] { 2, -3 });
		Builtins.SetSymbolValueFast(fud, fsd);
		fse = Closure.CreateCase(new Delegate[] { new CallTarget2(mpg), new CallTarget3(mph) }, new int[] { 2, -3 });
		Builtins.SetSymbolValueFast(fuf, fse);
		// mpi, registered here, is the comparison used by SelectByAltOrdering.
		fsf = Closure.CreateCase(new Delegate[] { new CallTarget2(mpi), new CallTarget3(mpj) }, new int[] { 2, -3 });
		Builtins.SetSymbolValueFast(fuh, fsf);
		fsg = Closure.CreateCase(new Delegate[] { new CallTarget2(mpk), new CallTarget3(mpl) }, new int[] { 2, -3 });
		Builtins.SetSymbolValueFast(fuj, fsg);
		// The arity array follows the delegate order, not numeric order. CallTarget0 pairs with 0,
		// CallTarget2 with 2 and CallTarget1 with -1.
		fsh = Closure.CreateCase(new Delegate[] { new CallTarget0(mpm), new CallTarget2(mpm), new CallTarget1(mpn) }, new int[] { 0, 2, -1 });
		Builtins.SetSymbolValueFast(ful, fsh);
		fsi = Closure.CreateCase(new Delegate[] { new CallTarget0(mpo), new CallTarget2(mpo), new CallTarget1(mpp) }, new int[] { 0, 2, -1 });
		Builtins.SetSymbolValueFast(fun, fsi);
		fsj = Closure.Create((Delegate)new CallTarget1(lvf), 1);
		Builtins.SetSymbolValueFast(fup, fsj);
		fsk = Closure.Create((Delegate)new CallTarget1(lvg), 1);
		Builtins.SetSymbolValueFast(fur, fsk);
		fsl = Closure.CreateCase(new Delegate[] { new CallTarget1(mpq), new CallTarget2(mpq), new CallTarget3(mpr) }, new int[] { 1, 2, -3 });
		Builtins.SetSymbolValueFast(fut, fsl);
		fsm = Closure.CreateCase(new Delegate[] { new CallTarget1(mps), new CallTarget2(mps), new CallTarget3(mpt) }, new int[] { 1, 2, -3 });
		Builtins.SetSymbolValueFast(fuv, fsm);
		fsn = Closure.Create((Delegate)new CallTarget2(lvh), 2);
		Builtins.SetSymbolValueFast(fuw, fsn);
		fso = Closure.Create((Delegate)new CallTarget2(lvi), 2);
		Builtins.SetSymbolValueFast(fuy, fso);
		fsp = Closure.Create((Delegate)new CallTarget2(lvj), 2);
		Builtins.SetSymbolValueFast(fuz, fsp);
		fsq = Closure.Create((Delegate)new CallTarget2(lvk), 2);
		Builtins.SetSymbolValueFast(fvb, fsq);
		fsr = Closure.Create((Delegate)new CallTarget2(lvl), 2);
		Builtins.SetSymbolValueFast(fvd, fsr);
		fss = Closure.Create((Delegate)new CallTarget2(lvm), 2);
		Builtins.SetSymbolValueFast(fvf, fss);
		fst = Closure.Create((Delegate)new CallTarget2(lvn), 2);
		Builtins.SetSymbolValueFast(fvg, fst);
		fsu = Closure.Create((Delegate)new CallTarget2(lvo), 2);
		Builtins.SetSymbolValueFast(fvi, fsu);
		fsv = Closure.Create((Delegate)new CallTarget2(lvp), 2);
		Builtins.SetSymbolValueFast(fvk, fsv);
		fsw = Closure.Create((Delegate)new CallTarget1(lvq), 1);
		Builtins.SetSymbolValueFast(fvm, fsw);
		fsx = Closure.Create((Delegate)new CallTarget1(lvr), 1);
		Builtins.SetSymbolValueFast(fvn, fsx);
		fsy = Closure.Create((Delegate)new CallTarget1(lvs), 1);
		Builtins.SetSymbolValueFast(fvp, fsy);
		fsz = Closure.Create((Delegate)new CallTarget1(lvt), 1);
		Builtins.SetSymbolValueFast(fvq, fsz);
		fta = Closure.Create((Delegate)new CallTarget1(lvu), 1);
		Builtins.SetSymbolValueFast(fvs, fta);
		ftb = Closure.Create((Delegate)new CallTarget1(lvv), 1);
		Builtins.SetSymbolValueFast(fvt, ftb);
		// lvw, bound here as a one-argument closure, is the first test applied by both selection
		// helpers.
		ftc = Closure.Create((Delegate)new CallTarget1(lvw), 1);
		Builtins.SetSymbolValueFast(fvv, ftc);
		ftd = Closure.Create((Delegate)new CallTarget1(lvx), 1);
		Builtins.SetSymbolValueFast(fvx, ftd);
		fte = Closure.Create((Delegate)new CallTarget1(lvy), 1);
		Builtins.SetSymbolValueFast(fvz, fte);
		ftf = Closure.Create((Delegate)new CallTarget1(lvz), 1);
		Builtins.SetSymbolValueFast(fwb, ftf);
		ftg = Closure.Create((Delegate)new CallTarget1(lwa), 1);
		Builtins.SetSymbolValueFast(fwd, ftg);
		fth = Closure.Create((Delegate)new CallTarget1(lwb), 1);
		Builtins.SetSymbolValueFast(fwf, fth);
		// mpu serves both the 1 and 2 entries through two delegate types.
		fti = Closure.CreateCase(new Delegate[] { new CallTarget1(mpu), new CallTarget2(mpu) }, new int[] { 1, 2 });
		Builtins.SetSymbolValueFast(fwh, fti);
		ftj = Closure.CreateCase(new Delegate[] { new CallTarget1(mpv), new CallTarget2(mpv) }, new int[] { 1, 2 });
		Builtins.SetSymbolValueFast(fwj, ftj);
		ftk = Closure.Create((Delegate)new CallTarget1(lwc), 1);
		Builtins.SetSymbolValueFast(fwl, ftk);
		ftl = Closure.Create((Delegate)new CallTarget1(lwd), 1);
		Builtins.SetSymbolValueFast(fwn, ftl);
		ftm = Closure.Create((Delegate)new CallTarget2(lwe), 2);
		Builtins.SetSymbolValueFast(fwp, ftm);
		ftn = Closure.Create((Delegate)new CallTarget1(lwf), 1);
		Builtins.SetSymbolValueFast(fwr, ftn);
		fto = Closure.Create((Delegate)new CallTarget1(lwg), 1);
		Builtins.SetSymbolValueFast(fws, fto);
		ftp = Closure.Create((Delegate)new CallTarget1(lwh), 1);
		Builtins.SetSymbolValueFast(fwu, ftp);
		ftq = Closure.Create((Delegate)new CallTarget1(lwi), 1);
		Builtins.SetSymbolValueFast(fww, ftq);
		ftr = Closure.Create((Delegate)new CallTarget1(lwj), 1);
		Builtins.SetSymbolValueFast(fwy, ftr);
		fts = Closure.Create((Delegate)new CallTarget1(lwk), 1);
		Builtins.SetSymbolValueFast(fxa, fts);
		ftt = Closure.Create((Delegate)new CallTarget1(lwl), 1);
		Builtins.SetSymbolValueFast(fxc, ftt);
		ftu = Closure.Create((Delegate)new CallTarget1(lwm), 1);
		Builtins.SetSymbolValueFast(fxe, ftu);
		ftv = Closure.Create((Delegate)new CallTarget1(lwn), 1);
		Builtins.SetSymbolValueFast(fxg, ftv);
		ftw = Closure.Create((Delegate)new CallTarget1(lwo), 1);
		Builtins.SetSymbolValueFast(fxi, ftw);
		ftx = Closure.Create((Delegate)new CallTarget1(lwp), 1);
		Builtins.SetSymbolValueFast(fxk, ftx);
		// CreateVarArg gives mjd a variable-argument closure with the count 2.
		fty = Closure.CreateVarArg(new CallTarget2(mjd), 2);
		Builtins.SetSymbolValueFast(fxn, fty);
		ftz = Closure.CreateVarArg(new CallTarget2(mje), 2);
		Builtins.SetSymbolValueFast(fxq, ftz);
		return Builtins.Unspecified;
	}
	/// <summary>
	/// Returns a when lvw(a) is truthy, and otherwise b when lvw(b) is truthy, so a beats b when
	/// both pass. Only when neither passes does mpe(a, b) decide.
	/// </summary>
	static object SelectByOrdering(object a, object b) {
		if (Builtins.IsTrue(lvw(a))) {
			return a;
		}
		if (Builtins.IsTrue(lvw(b))) {
			return b;
		}
		// For example, with both lvw tests false and mpe(a, b) true, the result is b. A false mpe
		// result keeps a.
		if (Builtins.IsTrue(mpe(a, b))) {
			return b;
		}
		return a;
	}
	/// <summary>
	/// Follows the same order as SelectByOrdering, but mpi replaces mpe in the final step.
	/// </summary>
	static object SelectByAltOrdering(object a, object b) {
		if (Builtins.IsTrue(lvw(a))) {
			return a;
		}
		if (Builtins.IsTrue(lvw(b))) {
			return b;
		}
		// A truthy mpi(a, b) selects b; otherwise a is returned, including when mpi yields false
		// for equal inputs.
		if (Builtins.IsTrue(mpi(a, b))) {
			return b;
		}
		return a;
	}
}
