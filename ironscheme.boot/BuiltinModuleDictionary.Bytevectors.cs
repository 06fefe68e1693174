/*
 * Registers bytevector and text-encoding primitives as Scheme globals and implements them.
 * InitializeBuiltins wraps each static method in a closure, stores it in a ModuleGlobalWrapper
 * field, and binds a symbol to that wrapper's current value. The helpers check argument types:
 * byte[] for bytevectors and a boxed int for byte values. Bad arguments go to kqo together with a
 * message and the offending values. FillBytevector stores the vector, the fill byte, the length
 * and a loop closure in a tuple environment; FillBytesLoop reads that tuple back from its scope
 * and writes indices through SetByte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Scripting;
using Microsoft.Scripting.Runtime;
using IronScheme.Runtime;
using IronScheme.Runtime.Typed;

public partial class BuiltinModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
	/// <summary>
	/// Each pair first stores a value into a wrapper field and then binds a symbol to that
	/// wrapper's CurrentValue, so the SetValue call must come first. Swapping the two would bind
	/// the symbol to whatever the wrapper held before. The first two pairs bind
	/// Builtins.Unspecified.
	/// </summary>
	public static object InitializeBuiltins()
	{
		ModuleGlobalWrapper.SetValue(Builtins.Unspecified, cle);
		Builtins.SetSymbolValueFast(cof, cle.CurrentValue);
		ModuleGlobalWrapper.SetValue(Builtins.Unspecified, clf);
		Builtins.SetSymbolValueFast(cog, clf.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(GetLittleSymbol)), clg);
		Builtins.SetSymbolValueFast(coh, clg.CurrentValue);
		// Encoding.UTF8.GetBytes does not prepend a byte-order mark, because the preamble only
		// comes from GetPreamble, so encoding "A" yields the single byte 0x41.
		ModuleGlobalWrapper.SetValue(Encoding.UTF8, clh);
		Builtins.SetSymbolValueFast(coi, clh.CurrentValue);
		// The arguments are (bigEndian, byteOrderMark), so this is UTF-16 little-endian with no
		// mark: "A" encodes to 0x41 0x00, while the big-endian form two lines down gives 0x00
		// 0x41.
		ModuleGlobalWrapper.SetValue(new UnicodeEncoding(false, false), cli);
		Builtins.SetSymbolValueFast(coj, cli.CurrentValue);
		ModuleGlobalWrapper.SetValue(new UnicodeEncoding(true, false), clj);
		Builtins.SetSymbolValueFast(cok, clj.CurrentValue);
		// The UTF-32 pair uses the same argument order: little-endian here and big-endian on the
		// next registration, with neither emitting a mark.
		ModuleGlobalWrapper.SetValue(new UTF32Encoding(false, false), clk);
		Builtins.SetSymbolValueFast(com, clk.CurrentValue);
		ModuleGlobalWrapper.SetValue(new UTF32Encoding(true, false), cll);
		Builtins.SetSymbolValueFast(coo, cll.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(IsBigInteger)), clm);
		Builtins.SetSymbolValueFast(cop, clm.CurrentValue);
		ModuleGlobalWrapper.SetValue(new TypedClosure<object, Oyster.Math.IntX>(new IronScheme.Runtime.Typed.Func<object, Oyster.Math.IntX>(ToBigInteger)), cln);
		Builtins.SetSymbolValueFast(coq, cln.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(EncodeToBytes)), clo);
		Builtins.SetSymbolValueFast(cor, clo.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(DecodeFromBytes)), clp);
		Builtins.SetSymbolValueFast(cot, clp.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ToOctetInt)), clq);
		Builtins.SetSymbolValueFast(cou, clq.CurrentValue);
		ModuleGlobalWrapper.SetValue(new TypedClosure<object, byte>(new IronScheme.Runtime.Typed.Func<object, byte>(ToByte)), clr);
		Builtins.SetSymbolValueFast(cov, clr.CurrentValue);
		ModuleGlobalWrapper.SetValue(new TypedClosure<object, int>(new IronScheme.Runtime.Typed.Func<object, int>(ToInt32Value)), clt);
		Builtins.SetSymbolValueFast(cow, clt.CurrentValue);
		// CreateCase dispatches on argument count, pairing the int array with the delegate array
		// by position. One argument calls lfe and two call MakeFilledBytevector, so the two arrays
		// must keep the same length and order.
		ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] { new CallTarget1(lfe), new CallTarget2(MakeFilledBytevector) }, new int[] { 1, 2 }), clu);
		Builtins.SetSymbolValueFast(cpa, clu.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(BytevectorLength)), clv);
		Builtins.SetSymbolValueFast(cpb, clv.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lfj)), clw);
		Builtins.SetSymbolValueFast(cpe, clw.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(FillBytevector)), clx);
		Builtins.SetSymbolValueFast(cpf, clx.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(lfm)), cly);
		Builtins.SetSymbolValueFast(cph, cly.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lfn)), clz);
		Builtins.SetSymbolValueFast(cpj, clz.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lfl)), cma);
		Builtins.SetSymbolValueFast(cpk, cma.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(SetByte)), cmb);
		Builtins.SetSymbolValueFast(cpl, cmb.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lfo)), cmc);
		Builtins.SetSymbolValueFast(cpn, cmc.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lfp)), cmd);
		Builtins.SetSymbolValueFast(cpp, cmd.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lfq)), cme);
		Builtins.SetSymbolValueFast(cpr, cme.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lfs)), cmf);
		Builtins.SetSymbolValueFast(cpt, cmf.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lfu)), cmg);
		Builtins.SetSymbolValueFast(cpv, cmg.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lfv)), cmh);
		Builtins.SetSymbolValueFast(cpx, cmh.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(lfw)), cmi);
		Builtins.SetSymbolValueFast(cpz, cmi.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(lfx)), cmj);
		Builtins.SetSymbolValueFast(cqb, cmj.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lfy)), cmk);
		Builtins.SetSymbolValueFast(cqc, cmk.CurrentValue);
		ModuleGlobalWrapper.SetValue(new TypedClosure<object, string>(new IronScheme.Runtime.Typed.Func<object, string>(lfz)), cml);
		Builtins.SetSymbolValueFast(cqd, cml.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lga)), cmm);
		Builtins.SetSymbolValueFast(cqf, cmm.CurrentValue);
		// The same name lgb is bound for both counts, which resolves to its one-parameter and
		// two-parameter overloads.
		ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] { new CallTarget1(lgb), new CallTarget2(lgb) }, new int[] { 1, 2 }), cmn);
		Builtins.SetSymbolValueFast(cqh, cmn.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] { new CallTarget1(lgc), new CallTarget2(lgc) }, new int[] { 1, 2 }), cmo);
		Builtins.SetSymbolValueFast(cqj, cmo.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lgd)), cmp);
		Builtins.SetSymbolValueFast(cql, cmp.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lge)), cmq);
		Builtins.SetSymbolValueFast(cqm, cmq.CurrentValue);
		// These cases take two or three arguments instead of one or two, again resolved by
		// overload.
		ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] { new CallTarget2(lgf), new CallTarget3(lgf) }, new int[] { 2, 3 }), cmr);
		Builtins.SetSymbolValueFast(cqn, cmr.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] { new CallTarget2(lgg), new CallTarget3(lgg) }, new int[] { 2, 3 }), cms);
		Builtins.SetSymbolValueFast(cqo, cms.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgh)), cmt);
		Builtins.SetSymbolValueFast(cqq, cmt.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgj)), cmu);
		Builtins.SetSymbolValueFast(cqs, cmu.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgl)), cmv);
		Builtins.SetSymbolValueFast(cqu, cmv.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgn)), cmw);
		Builtins.SetSymbolValueFast(cqw, cmw.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(lgp)), cmx);
		Builtins.SetSymbolValueFast(cqx, cmx.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgq)), cmy);
		Builtins.SetSymbolValueFast(cqy, cmy.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgr)), cmz);
		Builtins.SetSymbolValueFast(cqz, cmz.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lgs)), cna);
		Builtins.SetSymbolValueFast(cra, cna.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lgt)), cnb);
		Builtins.SetSymbolValueFast(crb, cnb.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgu)), cnc);
		Builtins.SetSymbolValueFast(crc, cnc.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lgv)), cne);
		Builtins.SetSymbolValueFast(crd, cne.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lgw)), cnf);
		Builtins.SetSymbolValueFast(cre, cnf.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lgx)), cng);
		Builtins.SetSymbolValueFast(crf, cng.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lgy)), cnh);
		Builtins.SetSymbolValueFast(crg, cnh.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lgz)), cni);
		Builtins.SetSymbolValueFast(crh, cni.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lha)), cnj);
		Builtins.SetSymbolValueFast(cri, cnj.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhb)), cnk);
		Builtins.SetSymbolValueFast(crj, cnk.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhc)), cnl);
		Builtins.SetSymbolValueFast(crk, cnl.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhd)), cnm);
		Builtins.SetSymbolValueFast(crl, cnm.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lhe)), cnn);
		Builtins.SetSymbolValueFast(crm, cnn.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lhf)), cno);
		Builtins.SetSymbolValueFast(crn, cno.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lhg)), cnp);
		Builtins.SetSymbolValueFast(cro, cnp.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lhh)), cnq);
		Builtins.SetSymbolValueFast(crp, cnq.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhi)), cnr);
		Builtins.SetSymbolValueFast(crq, cnr.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhj)), cns);
		Builtins.SetSymbolValueFast(crr, cns.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhk)), cnt);
		Builtins.SetSymbolValueFast(crs, cnt.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhl)), cnu);
		Builtins.SetSymbolValueFast(crt, cnu.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lhm)), cnv);
		Builtins.SetSymbolValueFast(cru, cnv.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lhn)), cnw);
		Builtins.SetSymbolValueFast(crv, cnw.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lho)), cnx);
		Builtins.SetSymbolValueFast(crw, cnx.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(lhp)), cny);
		Builtins.SetSymbolValueFast(crx, cny.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhq)), cnz);
		Builtins.SetSymbolValueFast(cry, cnz.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhr)), coa);
		Builtins.SetSymbolValueFast(crz, coa.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lht)), cob);
		Builtins.SetSymbolValueFast(csb, cob.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(lhu)), coc);
		Builtins.SetSymbolValueFast(csd, coc.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhv)), cod);
		Builtins.SetSymbolValueFast(csf, cod.CurrentValue);
		ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(lhw)), coe);
		Builtins.SetSymbolValueFast(csh, coe.CurrentValue);
		return Builtins.Unspecified;
	}
	
	
	public static object GetLittleSymbol()
	{
		return symbol_little;
	}
	public static object IsBigInteger(object obj)
	{
		// Only an IntX counts, so a boxed int gives false here even though ToBigInteger accepts
		// it.
		return RuntimeHelpers.BooleanToObject(obj is Oyster.Math.IntX);
	}
	public static Oyster.Math.IntX ToBigInteger(object ei)
	{
		// An IntX passes through unchanged and a boxed int is widened with IntX.Create, so 5
		// becomes IntX 5. Any other value goes to kqo with the message and the value, and whatever
		// kqo returns is then cast to IntX.
		return (Oyster.Math.IntX)(!(ei is Oyster.Math.IntX) ? (!(ei is int) ? kqo(RuntimeHelpers.False, "not a exact integer", Builtins.List(ei)) : Oyster.Math.IntX.Create((int)ei)) : ei);
	}
	public static object EncodeToBytes(object enc, object str)
	{
		// The casts throw InvalidCastException unless enc is an Encoding and str is a string. The
		// encodings bound in InitializeBuiltins are the intended enc values.
		return ((Encoding)enc).GetBytes((string)str);
	}
	public static object DecodeFromBytes(object enc, object bv)
	{
		// The casts require an Encoding and a byte[]. GetString decodes the whole array with no
		// offset or count.
		return ((Encoding)enc).GetString((byte[])bv);
	}
	public static object ToOctetInt(object b)
	{
		// Converting first lets any IConvertible input reach the comparison, not only fixnums.
		int value = ToInt32Value(b);
		// Values for which ksc against 127 holds are replaced by krh of the value and 256. Other
		// values come back reboxed and unchanged.
		if (Builtins.IsTrue(ksc(RuntimeHelpers.Int32ToObject(value), RuntimeHelpers.Int32ToObject(127))))
		{
			return krh(RuntimeHelpers.Int32ToObject(value), RuntimeHelpers.Int32ToObject(256));
		}
		else
		{
			return RuntimeHelpers.Int32ToObject(value);
		}
	}
	public static int ToInt32Value(object b)
	{
		// Convert.ToInt32(object) returns 0 for null and parses strings. It rounds doubles to the
		// nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives 4, and it throws
		// OverflowException for out-of-range values.
		return Convert.ToInt32(b);
	}
	public static byte ToByte(object k)
	{
		// Only a boxed int passes this check, so a long or a byte is reported to kqo even if its
		// value fits.
		if (!(k is int))
		{
			kqo(RuntimeHelpers.False, "not a fixnum", Builtins.List(k));
		}
		// tooSmall holds kry of k and -128. When that is false, ksc of k and 255 decides instead,
		// and either true result reports k to kqo.
		object tooSmall = kry(k, RuntimeHelpers.Int32ToObject(-128));
		if (Builtins.IsTrue(!Builtins.IsTrue(tooSmall) ? ksc(k, RuntimeHelpers.Int32ToObject(255)) : tooSmall))
		{
			kqo(RuntimeHelpers.False, "too big or small for octect or byte", Builtins.List(k));
		}
		// The unboxing cast needs a boxed int. The narrowing to byte wraps negatives in an
		// unchecked context, so -1 becomes 255 and -128 becomes 128.
		return (byte)((byte)((int)k));
	}
	public static object MakeFilledBytevector(object k, object fill)
	{
		// Whatever lfe returns for k is filled in place and returned. FillBytevector reports
		// anything that is not a byte[].
		object bytevector = lfe(k);
		FillBytevector(bytevector, fill);
		return bytevector;
	}
	public static object FillBytevector(object bv, object fill)
	{
		CodeContext parentContext = __global_context;
		Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None> environment;
		// The tuple slots form a contract with FillBytesLoop, which fetches this same tuple type
		// from its scope. Item001 is the vector, Item002 the fill byte, Item003 the length and
		// Item004 the loop closure, so changing a slot or the type arguments here needs the same
		// change there.
		FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None>> dictionary = new FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None>>(environment = new Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None>());
		dictionary.TupleData.Item000 = dictionary;
		// The nested context is built from the tuple's first slot, which was set through TupleData
		// just above. The loop closure created with this context is how FillBytesLoop reaches
		// these slots.
		CodeContext nestedContext = RuntimeHelpers.CreateNestedCodeContext(environment.Item000, parentContext);
		if (!(bv is byte[]))
		{
			kqo(cox, "not bytevector", Builtins.List(bv));
		}
		environment.Item001 = bv;
		// The fill value is checked and converted once here, so the loop only unboxes a byte. A
		// negative fill that ToByte accepts is stored wrapped, so -1 fills with 255.
		environment.Item002 = ToByte(fill);
		environment.Item003 = BytevectorLength(environment.Item001);
		environment.Item004 = Closure.Create(nestedContext, new CallTargetWithContext1(FillBytesLoop));
		// Every slot is populated before this call because the loop reads them when it runs. The
		// loop starts at index 0, and its result is this method's result.
		return ((Callable)environment.Item004).Call(RuntimeHelpers.Int32ToObject(0));
	}
	
	public static object BytevectorLength(object bv)
	{
		if (!(bv is byte[]))
		{
			kqo(coy, "not bytevector", Builtins.List(bv));
		}
		// The length comes back as a boxed int, the same form that the loop and SetByte compare
		// indices against.
		return RuntimeHelpers.Int32ToObject(((Array)bv).Length);
	}
	private static object FillBytesLoop(CodeContext context, object i)
	{
		Scope scope = context.Scope;
		// This recovers the tuple that FillBytevector filled, through the scope of the nested
		// context its closure was created with.
		Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None> environment = RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<IAttributesCollection, object, object, object, object, None, None, None>>(scope);
		// The loop runs from the given start index and advances with ktu by 1 on each pass. It
		// stops when lav of the index and the stored length holds.
		while (!Builtins.IsTrue(lav(i, environment.Item003)))
		{
			// Each write goes through SetByte, so every index is bounds-checked again. The stored
			// byte passes through Convert.ToByte with its value unchanged.
			SetByte(environment.Item001, i, (byte)environment.Item002);
			i = ktu(i, RuntimeHelpers.Int32ToObject(1));
		}
		return Builtins.Unspecified;
	}
	
	public static object SetByte(object bv, object k, object value)
	{
		if (!(bv is byte[]))
		{
			kqo(coz, "not bytevector", Builtins.List(bv));
		}
		// The index must satisfy kse against 0 and kry against the vector's length; otherwise the
		// vector and the index go to kqo.
		if (!Builtins.IsTrue(kse(k, RuntimeHelpers.Int32ToObject(0))) || !Builtins.IsTrue(kry(k, BytevectorLength(bv))))
		{
			kqo(coz, "indexer out of bounds", Builtins.List(bv, k));
		}
		((byte[])bv)[(int)k] = (byte)Convert.ToByte(value);
		// The write above unboxes the index as an int and converts the value with Convert.ToByte,
		// which throws OverflowException outside 0 to 255. So -1 is rejected here even though
		// ToByte would wrap it, and the method then returns null.
		return null;
	}
}
