[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleDictionary : Microsoft.Scripting.CustomSymbolDictionary, Microsoft.Scripting.IModuleDictionaryInitialization {
    /// <summary>
    /// Creates the first group of global procedures and publishes each one under its symbol, ending
    /// with Unspecified as the Scheme result. Each pair of lines follows the same order: build the
    /// value, store it in a static field, then hand that same object to SetSymbolValueFast. Calls
    /// compiled in this class can then go through the field while other code looks the value up by
    /// symbol, and both reach one object. The integer passed to Closure.Create matches the
    /// parameter count of the CallTarget delegate it wraps.
    /// </summary>
    public static object InitializeCoreProcedures() {
        // The value bound here is Unspecified rather than a closure, so this symbol gets a defined
        // global value that is not callable.
        ckb = IronScheme.Runtime.Builtins.Unspecified;
        IronScheme.Runtime.Builtins.SetSymbolValueFast(clu, ckb);
        // CreateVarArg is used instead of Create. It still wraps a one-parameter target with the
        // number 1, so the difference in how arguments reach lfn comes from the runtime's vararg
        // wrapping, not from the delegate type.
        ckc = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget1(lfn), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(clv, ckc);
        ckd = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jxv), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(clx, ckd);
        // This value is computed instead of wrapped directly. A one-parameter closure over
        // RaiseCondition is put into a one-element list, that list is passed to lft, and lft's
        // result goes to ljp. The RaiseCondition closure is not stored in any field, so it is
        // reachable only through what lft and ljp keep.
        cke = ljp(lft(IronScheme.Runtime.Builtins.List((object)IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(RaiseCondition), 1))));
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cly, cke);
        ckf = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jxw), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cma, ckf);
        ckg = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jxx), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmb, ckg);
        ckh = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jxy), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmc, ckh);
        // The closure over jxz bound here shares its target with RaiseHandlerReturned below, which
        // calls jxz directly with the condition it builds.
        cki = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jxz), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmd, cki);
        ckj = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jya), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cme, ckj);
        // Two vararg closures in a row each take a three-parameter target, unlike the
        // one-parameter vararg target earlier in this method.
        ckk = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget3(lfo), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmf, ckk);
        ckl = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget3(lfp), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmg, ckl);
        // Zero-arity closures wrap CallTarget0 targets, so their procedures are called with no
        // arguments.
        ckm = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget0(jyb), 0);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmh, ckm);
        ckn = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget0(jyc), 0);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmi, ckn);
        cko = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyd), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmj, cko);
        ckp = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jye), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmk, ckp);
        // This is the only four-parameter target bound in this method.
        ckq = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget4(jyf), 4);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cml, ckq);
        ckr = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jyg), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmm, ckr);
        cks = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jyh), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmn, cks);
        ckt = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyi), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmo, ckt);
        cku = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyj), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cmp, cku);
        // Returning Unspecified lets the initializer itself be used where a Scheme value is
        // expected.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Callback whose closure state is a HandlerClosureState kept in its Scope. It first calls the
    /// procedure at the head of mxd with mxc. It then builds a condition and passes it to jxz. It
    /// returns jxz's result, so a caller gets a value back only if jxz returns.
    /// </summary>
    private static object RaiseHandlerReturned(Microsoft.Scripting.CodeContext context) {
        Microsoft.Scripting.Scope scope = context.Scope;
        // GetStorageData reads the state object stored in the scope, so mxc and mxd are whatever
        // the code that created this scope put there. This method only reads them.
        closure.HandlerClosureState state = Microsoft.Scripting.RuntimeHelpers.GetStorageData<closure.HandlerClosureState>(scope);
        // Car takes the first element of the mxd list. That procedure is called only for its
        // effects, because its result is discarded before the condition is built.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(IronScheme.Runtime.Builtins.Car(state.mxd)).Call(state.mxc);
        // The condition combines two parts. One is the result of calling cle's current value with
        // no arguments. The other is the result of calling clf's current value with the text
        // "handler returned". Both are read through CurrentValue at call time, so rebinding them
        // changes what this method builds.
        return jxz(IronScheme.Runtime.R6RS.Conditions.Condition(new object[]{IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(cle.CurrentValue).Call(), IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(clf.CurrentValue).Call((object)"handler returned")}));
    }
    /// <summary>
    /// Exchanges a value between the getter/setter procedure in mxg and the field mxh. Say mxg
    /// reports A and mxh holds B. The getter call reads A, mxg is then called with B, and mxh
    /// becomes A. Running it a second time puts A back into mxg and B back into mxh, so calls in
    /// pairs restore the starting state.
    /// </summary>
    private static object SwapStoredValue(Microsoft.Scripting.CodeContext context) {
        Microsoft.Scripting.Scope scope = context.Scope;
        closure.DynamicWindClosureState state = Microsoft.Scripting.RuntimeHelpers.GetStorageData<closure.DynamicWindClosureState>(scope);
        // The current value is read before the setter call on the next line. Reversing the two
        // calls would lose the value mxg held.
        object current = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.mxg).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.mxg).Call(state.mxh);
        object previous = current;
        // mxh is written last, after mxg has received the old mxh. Writing it first would hand mxg
        // its own value back.
        state.mxh = previous;
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Reads DynamicWindClosureState from the scope like SwapStoredValue, but only calls the
    /// procedure in mxf with no arguments and returns its result unchanged.
    /// </summary>
    private static object InvokeStoredThunk(Microsoft.Scripting.CodeContext context) {
        Microsoft.Scripting.Scope scope = context.Scope;
        closure.DynamicWindClosureState state = Microsoft.Scripting.RuntimeHelpers.GetStorageData<closure.DynamicWindClosureState>(scope);
        return IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.mxf).Call();
    }
    /// <summary>
    /// Never returns normally. It always throws a SchemeException carrying the given object. The
    /// object return type lets it fit CallTarget1, which is how InitializeCoreProcedures wraps it
    /// into a closure.
    /// </summary>
    public static object RaiseCondition(object condition) {
        throw new IronScheme.Runtime.SchemeException(condition);
    }
    /// <summary>
    /// Calls the first element of the mxk list with mxj as its single argument. If mxk is a list of
    /// several procedures, only the head is used here.
    /// </summary>
    private static object InvokeFirstProcedure(Microsoft.Scripting.CodeContext context) {
        Microsoft.Scripting.Scope scope = context.Scope;
        closure.ThunkListClosureState state = Microsoft.Scripting.RuntimeHelpers.GetStorageData<closure.ThunkListClosureState>(scope);
        return IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(IronScheme.Runtime.Builtins.Car(state.mxk)).Call(state.mxj);
    }
    /// <summary>
    /// Second group of global bindings, published in the same store-then-SetSymbolValueFast order
    /// as InitializeCoreProcedures. This group mixes fixed-arity closures, vararg closures and case
    /// closures. A case closure takes an array of delegates together with an array of arity numbers
    /// at the same positions.
    /// </summary>
    public static object InitializeListProcedures() {
        cmq = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget0(jyk), 0);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpd, cmq);
        cmr = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget0(jyl), 0);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpe, cmr);
        cms = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget0(jym), 0);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpf, cms);
        cmt = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyn), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpg, cmt);
        cmu = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyo), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cph, cmu);
        cmv = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyp), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpj, cmv);
        cmw = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyq), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpl, cmw);
        // The same method name lgq fills both the one- and two-argument slots, so these are two
        // overloads of lgq chosen by the arity array {1, 2}.
        cmx = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget1(lgq), new Microsoft.Scripting.CallTarget2(lgq)}, new int[]{1, 2});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpn, cmx);
        cmy = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget2(lfq), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpo, cmy);
        cmz = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyr), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpq, cmz);
        cna = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jys), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpr, cna);
        cnb = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyt), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cps, cnb);
        cnc = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyu), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpu, cnc);
        cne = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyv), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpv, cne);
        cnf = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyw), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpw, cnf);
        cng = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyx), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cpy, cng);
        cnh = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jyy), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqa, cnh);
        cni = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jyz), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqb, cni);
        // In this case closure, and the four like it below, the two-parameter target sits at 2.
        // The three-parameter target sits at -3, the only negative entry, whose magnitude equals
        // that delegate's parameter count. SelectSecondIfTrue and SelectSecondIfPredicate call the
        // two-parameter targets of the second and fourth of these closures directly.
        cnj = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lgr), new Microsoft.Scripting.CallTarget3(lgs)}, new int[]{2, -3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqd, cnj);
        cnk = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lgt), new Microsoft.Scripting.CallTarget3(lgu)}, new int[]{2, -3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqf, cnk);
        cnl = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lgv), new Microsoft.Scripting.CallTarget3(lgw)}, new int[]{2, -3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqh, cnl);
        cnm = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lgx), new Microsoft.Scripting.CallTarget3(lgy)}, new int[]{2, -3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqj, cnm);
        cnn = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lgz), new Microsoft.Scripting.CallTarget3(lha)}, new int[]{2, -3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cql, cnn);
        // Three delegates share one closure here. lhb appears in both the zero- and two-parameter
        // slots, and lhc takes the -1 slot, the same negative-last pattern as the -3 entries
        // above.
        cno = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhb), new Microsoft.Scripting.CallTarget2(lhb), new Microsoft.Scripting.CallTarget1(lhc)}, new int[]{0, 2, -1});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqm, cno);
        cnp = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhd), new Microsoft.Scripting.CallTarget2(lhd), new Microsoft.Scripting.CallTarget1(lhe)}, new int[]{0, 2, -1});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqn, cnp);
        cnq = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhf), new Microsoft.Scripting.CallTarget2(lhf), new Microsoft.Scripting.CallTarget1(lhg)}, new int[]{0, 2, -1});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqo, cnq);
        cnr = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jza), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqp, cnr);
        cns = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzb), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqq, cns);
        cnt = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzc), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqr, cnt);
        cnu = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzd), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqs, cnu);
        cnv = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jze), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqt, cnv);
        cnw = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzf), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqv, cnw);
        cnx = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzg), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqw, cnx);
        cny = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzh), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqx, cny);
        cnz = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(jzi), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cqz, cnz);
        coa = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzj), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cra, coa);
        cob = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzk), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crc, cob);
        coc = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzl), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crd, coc);
        cod = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzm), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crf, cod);
        coe = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzn), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crg, coe);
        cof = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzo), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cri, cof);
        cog = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzp), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crj, cog);
        coh = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzq), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crl, coh);
        coi = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzr), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crm, coi);
        coj = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(jzs), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cro, coj);
        // In these vararg closures a two-parameter target is paired with the number 2.
        cok = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget2(lfr), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crp, cok);
        com = IronScheme.Runtime.Closure.CreateVarArg(new Microsoft.Scripting.CallTarget2(lfs), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crq, com);
        coo = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzt), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crr, coo);
        cop = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzu), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crs, cop);
        coq = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzv), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crt, coq);
        cor = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzw), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crv, cor);
        cot = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzx), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crw, cot);
        cou = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(jzy), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cry, cou);
        cov = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget4(jzz), 4);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(crz, cov);
        cow = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget4(kaa), 4);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csb, cow);
        cox = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(kab), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csd, cox);
        coy = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(kac), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csf, coy);
        coz = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget4(kad), 4);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csh, coz);
        cpa = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(kae), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csj, cpa);
        // All bindings in this group are set before Unspecified is returned. If a closure factory
        // throws partway, the symbols after that point are left unbound by this call.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Returns second when lgt(first, second) counts as true, otherwise first. lgt is the
    /// two-argument target of the case closure bound to cqf. Example: if lgt(3, 5) is true the
    /// result is 5; if it is false the result is 3. A false result leaves first in place, including
    /// when the two values compare equal.
    /// </summary>
    public static object SelectSecondIfTrue(object first, object second) {
        // IsTrue decides the branch, so any result it accepts picks second, not only a boolean
        // true.
        if (IronScheme.Runtime.Builtins.IsTrue(lgt(first, second))) {
            return second;
        }
        return first;
    }
    /// <summary>
    /// Same selection as SelectSecondIfTrue but decided by lgx, the two-argument target of the case
    /// closure bound to cqj. first wins whenever lgx's result fails IsTrue.
    /// </summary>
    public static object SelectSecondIfPredicate(object first, object second) {
        if (IronScheme.Runtime.Builtins.IsTrue(lgx(first, second))) {
            return second;
        }
        return first;
    }
    /// <summary>
    /// Third group of bindings, made of case closures plus one fixed-arity closure over kaf. Three
    /// of the case closures reuse a single method name for the 0/1/2 (or 1/2) slots and give the -4
    /// slot to a separate four-parameter method.
    /// </summary>
    public static object InitializeCaseProcedures() {
        // lhh fills three slots with overloads of zero, one and two parameters. lhi, with four
        // parameters, takes the -4 slot.
        csk = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhh), new Microsoft.Scripting.CallTarget1(lhh), new Microsoft.Scripting.CallTarget2(lhh), new Microsoft.Scripting.CallTarget4(lhi)}, new int[]{0, 1, 2, -4});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(css, csk);
        csl = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget1(lhj), new Microsoft.Scripting.CallTarget2(lhj), new Microsoft.Scripting.CallTarget4(lhk)}, new int[]{1, 2, -4});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csu, csl);
        // lhl also supplies the two-argument step that ReduceArguments applies repeatedly.
        csm = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhl), new Microsoft.Scripting.CallTarget1(lhl), new Microsoft.Scripting.CallTarget2(lhl), new Microsoft.Scripting.CallTarget4(lhm)}, new int[]{0, 1, 2, -4});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csw, csm);
        csn = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kaf), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csx, csn);
        cso = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget1(lhn), new Microsoft.Scripting.CallTarget2(lhn), new Microsoft.Scripting.CallTarget4(lho)}, new int[]{1, 2, -4});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(csz, cso);
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Folds lhl over a list from the left. With accumulator a and rest (b c), the loop computes
    /// lhl(a, b), then lhl(that, c), and returns the result. It uses a loop instead of recursion,
    /// so stack depth stays the same for any list length.
    /// </summary>
    public static object ReduceArguments(object accumulator, object rest) {
        while (true) {
            // A null rest is the loop's only exit, so an empty list returns accumulator unchanged
            // without calling lhl.
            if (rest == null) {
                return accumulator;
            }
            // The head of rest is combined before Cdr moves on, so elements are folded strictly in
            // list order. This matters when lhl is not commutative.
            object next = lhl(accumulator, IronScheme.Runtime.Builtins.Car(rest));
            object tail = IronScheme.Runtime.Builtins.Cdr(rest);
            // accumulator and rest are both replaced only after next and tail have been computed
            // from their old values.
            accumulator = next;
            rest = tail;
        }
    }
    /// <summary>
    /// Last group of bindings, again storing each value in its field before publishing it under its
    /// symbol. It starts with two non-procedure placeholders, then mixes fixed-arity closures with
    /// small case closures that reuse one method name for neighbouring arities.
    /// </summary>
    public static object InitializeMiscProcedures() {
        // cta and ctb both receive Unspecified, so their symbols are bound to that value, not to
        // callable procedures.
        cta = IronScheme.Runtime.Builtins.Unspecified;
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cub, cta);
        ctb = IronScheme.Runtime.Builtins.Unspecified;
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuc, ctb);
        ctc = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kag), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cud, ctc);
        // lhp fills both the zero- and one-argument slots. ctd therefore accepts either zero or
        // one argument, and these arity entries are all non-negative.
        ctd = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhp), new Microsoft.Scripting.CallTarget1(lhp)}, new int[]{0, 1});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuf, ctd);
        cte = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget0(lhq), new Microsoft.Scripting.CallTarget1(lhq)}, new int[]{0, 1});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cui, cte);
        // lhr fills both slots here, for two and three arguments, with no negative entry, so this
        // case closure accepts only those two argument counts.
        ctf = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget2(lhr), new Microsoft.Scripting.CallTarget3(lhr)}, new int[]{2, 3});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuj, ctf);
        ctg = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget1(lht), new Microsoft.Scripting.CallTarget2(lht)}, new int[]{1, 2});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cul, ctg);
        cth = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kah), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cun, cth);
        cti = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kai), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cup, cti);
        ctj = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kaj), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuq, ctj);
        ctk = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kak), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cus, ctk);
        ctl = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kal), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuu, ctl);
        ctm = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kam), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuw, ctm);
        ctn = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(kan), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cuz, ctn);
        cto = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget3(kao), 3);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvb, cto);
        ctp = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(kap), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvd, ctp);
        ctq = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget2(kaq), 2);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cve, ctq);
        // This four-parameter closure over kar is the only four-argument binding in this group.
        ctr = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget4(kar), 4);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvg, ctr);
        // lhu serves both the one- and two-argument slots, following the same pattern as ctg
        // above.
        cts = IronScheme.Runtime.Closure.CreateCase(new System.Delegate[]{new Microsoft.Scripting.CallTarget1(lhu), new Microsoft.Scripting.CallTarget2(lhu)}, new int[]{1, 2});
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvi, cts);
        ctt = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kas), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvk, ctt);
        ctu = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kat), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvm, ctu);
        ctv = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kau), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvo, ctv);
        ctw = IronScheme.Runtime.Closure.Create(new Microsoft.Scripting.CallTarget1(kav), 1);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(cvp, ctw);
        // Like the other initializers, this returns Unspecified once every symbol in the group has
        // been set.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
}
