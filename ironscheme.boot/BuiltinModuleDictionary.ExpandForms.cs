public partial class BuiltinModuleDictionary : Microsoft.Scripting.CustomSymbolDictionary, Microsoft.Scripting.IModuleDictionaryInitialization
{
    /// <summary>
    /// Fetches the environment tuple from the scope of context and calls the procedure in slot
    /// Item008 with seven arguments: expr, col and extra, then #t, Item009, #f and Item004. The
    /// methods below that call Item008 read the same tuple layout and differ only in the last four
    /// arguments. The tuple type named here must be the one the scope was built with, because every
    /// slot is read by position.
    /// </summary>
    private static object ExpandFormWithTrueFlag(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        // Item000 is the attributes collection, and Item001 through Item020 are object slots. This
        // group of methods reads only Item004, Item005 and Item008 through Item019 from it.
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        // The cast throws InvalidCastException if Item008 does not hold a Callable. The result of
        // that procedure is returned unchanged.
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.True, environment.Item009, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004);
    }

    /// <summary>
    /// Matches ExpandFormWithTrueFlag except that the fourth argument is #f instead of #t. The
    /// argument order is #f, Item009, #f, Item004.
    /// </summary>
    private static object ExpandFormWithFalseFlag(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, environment.Item009, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004);
    }

    /// <summary>
    /// Passes #f, Item004, #f, Item004, so Item004 fills both the fifth and the seventh position
    /// and Item009 is not passed at all.
    /// </summary>
    private static object ExpandFormWithFalseFlagAlt(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004);
    }

    /// <summary>
    /// Calls a different procedure, the one in slot Item005, with only four arguments: expr, col,
    /// extra and Item009.
    /// </summary>
    private static object ExpandFormTwoArgs(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        // Item005 takes four arguments, not seven, so it cannot be swapped for Item008 without
        // changing the argument list.
        return ((IronScheme.Runtime.Callable)environment.Item005).Call(expr, col, extra, environment.Item009);
    }

    /// <summary>
    /// Passes #f, Item004, #f, Item009. This is ExpandFormWithFalseFlag with the fifth and seventh
    /// arguments swapped.
    /// </summary>
    private static object ExpandFormWithLastTrue(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004, Microsoft.Scripting.RuntimeHelpers.False, environment.Item009);
    }

    /// <summary>
    /// All three flag positions are #f and the last argument is Item009. ExpandFormAllFalseLast is
    /// the same call with Item004 as the last argument.
    /// </summary>
    private static object ExpandFormAllFalse(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, environment.Item009);
    }

    /// <summary>
    /// Calls Item005 like ExpandFormTwoArgs, but passes Item004 as the fourth argument instead of
    /// Item009.
    /// </summary>
    private static object ExpandFormWithInitial(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item005).Call(expr, col, extra, environment.Item004);
    }

    /// <summary>
    /// Works out the fourth argument from expr instead of fixing it. The flag is #t only when the
    /// cdr of expr is a pair whose car is a SymbolId. For (f x) with x a symbol the cdr is (x), so
    /// the flag is #t. For (f 1) the car is a number, and for (f) the cdr is not a Cons, so both
    /// give #f. The remaining arguments match ExpandFormWithTrueFlag: Item009, #f, Item004.
    /// </summary>
    private static object ExpandSymbolHeadForm(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        // This takes the cdr directly, so expr is expected to be a pair.
        object rest = IronScheme.Runtime.Builtins.Cdr(expr);
        object first;
        bool isSymbol;
        // Car is called only after rest is known to be a Cons. A one-element form or an improper
        // tail skips straight to the false branch.
        if (rest is IronScheme.Runtime.Cons)
        {
            first = IronScheme.Runtime.Builtins.Car(rest);
            // Only a SymbolId counts. Strings, numbers and nested lists in the second position all
            // leave isSymbol false.
            isSymbol = first is Microsoft.Scripting.SymbolId;
        }
        else
        {
            isSymbol = false;
        }

        // Turns the C# bool into the runtime's boxed boolean object before passing it to the
        // Scheme procedure.
        object symbolFlag = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(isSymbol);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, symbolFlag, environment.Item009, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004);
    }

    /// <summary>
    /// Passes #f, #f, #f and then Item004. It differs from ExpandFormAllFalse only in that last
    /// slot.
    /// </summary>
    private static object ExpandFormAllFalseLast(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, environment.Item004);
    }

    /// <summary>
    /// Passes #f, Item009, Item009, Item004, so Item009 fills both the fifth and the sixth
    /// position.
    /// </summary>
    private static object ExpandFormWithTwoTrue(Microsoft.Scripting.CodeContext context, object expr, object col, object extra)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        return ((IronScheme.Runtime.Callable)environment.Item008).Call(expr, col, extra, Microsoft.Scripting.RuntimeHelpers.False, environment.Item009, environment.Item009, environment.Item004);
    }

    /// <summary>
    /// Maps a form head to one of the procedures in Item010 through Item019, or returns #f when
    /// there is no match. The tests run in a fixed order and the first match wins, so if a head
    /// satisfied two tests, reordering them would change the result. The slots are not in test
    /// order: eeu gives Item015, symbol_case gives Item014, and eev gives Item016.
    /// </summary>
    private static object LookupSyntaxExpander(Microsoft.Scripting.CodeContext context, object head)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, object, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None, Microsoft.Scripting.None>>(scope);
        // eei, ees and eev are tested through kvq, whose result is checked with IsTrue. The other
        // keys are compared with ==, so moving a key between the two kinds changes how it is
        // matched.
        if (IronScheme.Runtime.Builtins.IsTrue(kvq(head, eei)))
        {
            // For example, a head accepted by kvq against eei returns Item011 without any of the
            // later tests being tried.
            return environment.Item011;
        }
        else if (head == eer)
        {
            // eer is compared with plain C# == on the head, not through kvq.
            return environment.Item010;
        }
        else if (IronScheme.Runtime.Builtins.IsTrue(kvq(head, ees)))
        {
            // Third test. It is reached only when the head matched neither eei nor eer.
            return environment.Item012;
        }
        else if (head == symbol_cond)
        {
            // When head is symbol_cond, the procedure in Item013 is returned.
            return environment.Item013;
        }
        else if (head == eeu)
        {
            // eeu maps to Item015 even though it is tested before symbol_case, which maps to
            // Item014.
            return environment.Item015;
        }
        else if (head == symbol_case)
        {
            return environment.Item014;
        }
        else if (IronScheme.Runtime.Builtins.IsTrue(kvq(head, eev)))
        {
            // Last of the three kvq tests. A head that kvq matches to eev returns Item016.
            return environment.Item016;
        }
        else if (head == symbol_let)
        {
            // symbol_let, symbol_begin and symbol_do map to Item017, Item018 and Item019 in that
            // order.
            return environment.Item017;
        }
        else if (head == symbol_begin)
        {
            return environment.Item018;
        }
        else if (head == symbol_do)
        {
            return environment.Item019;
        }
        else
        {
            // Returns #f rather than null when nothing matches, so callers can test the result
            // with IsTrue.
            return Microsoft.Scripting.RuntimeHelpers.False;
        }
    }

    /// <summary>
    /// Builds a fresh two-slot environment and a nested CodeContext over it, then calls man with
    /// obj, #f, the result of calling edv's current value, and a closure over BindCapturedValue.
    /// The value the closure will use goes into Item001. If opt is a pair, that value is its car:
    /// opt = (v) stores v. Otherwise it comes from calling dew's current value with no arguments,
    /// so opt = () uses that default.
    /// </summary>
    public static object EvalInNestedContext(object obj, object opt)
    {
        Microsoft.Scripting.CodeContext globalContext = __global_context;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object> environment;
        // The tuple and the dictionary that wraps it are created together, so environment and
        // dictionary.TupleData refer to the same tuple.
        Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object>> dictionary = new Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object>>(environment = new Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object>());
        Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object>> self = dictionary;
        // Item000 must hold the dictionary before the next line, because CreateNestedCodeContext
        // receives environment.Item000. This self-reference is what lets GetTupleDictionaryData
        // recover the tuple from the nested scope later.
        dictionary.TupleData.Item000 = self;
        Microsoft.Scripting.CodeContext nestedContext = Microsoft.Scripting.RuntimeHelpers.CreateNestedCodeContext(environment.Item000, globalContext);
        // opt is tested with a type check against Cons, not compared with null. Any non-pair
        // value, whatever it is, falls back to calling dew's current value.
        object value = !(opt is IronScheme.Runtime.Cons) ? ((IronScheme.Runtime.Callable)dew.CurrentValue).Call() : IronScheme.Runtime.Builtins.Car(opt);
        // Set after the context is made but before man runs. BindCapturedValue reads Item001 each
        // time it is called, so it sees this value.
        environment.Item001 = value;
        // The closure is bound to nestedContext, not to the global context. Binding it to the
        // global context would stop BindCapturedValue from finding Item001.
        return man(obj, Microsoft.Scripting.RuntimeHelpers.False, ((IronScheme.Runtime.Callable)edv.CurrentValue).Call(), IronScheme.Runtime.Closure.Create(nestedContext, new Microsoft.Scripting.CallTargetWithContext1(BindCapturedValue)));
    }

    /// <summary>
    /// Recovers the two-slot tuple that EvalInNestedContext attached to this scope, calls lpe with
    /// s and the captured value in Item001, and ignores lpe's result. It returns #t whenever lpe
    /// returns normally.
    /// </summary>
    private static object BindCapturedValue(Microsoft.Scripting.CodeContext context, object s)
    {
        Microsoft.Scripting.Scope scope = context.Scope;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object> environment = Microsoft.Scripting.RuntimeHelpers.GetTupleDictionaryData<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object>>(scope);
        lpe(s, environment.Item001);
        return Microsoft.Scripting.RuntimeHelpers.True;
    }

    /// <summary>
    /// Stores Unspecified in the global wrapper efd, then binds symbol efe to the wrapper's current
    /// value. The wrapper must be set first, because the second step reads CurrentValue.
    /// </summary>
    public static object ResetDefaultValues()
    {
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Builtins.Unspecified, efd);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efe, efd.CurrentValue);
        return IronScheme.Runtime.Builtins.Unspecified;
    }

    /// <summary>
    /// Publishes five procedures. Each step wraps a static method in a closure over
    /// __global_context, stores it in a ModuleGlobalWrapper, and then binds a symbol to that
    /// wrapper's CurrentValue. The order matters for ExpandAppendForm, which reads efh and efi:
    /// both are set here before efj makes ExpandAppendForm reachable.
    /// </summary>
    public static object RegisterCoreProcedures()
    {
        // IsConstantFoldAllowed goes into eff and is bound to efn.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(IsConstantFoldAllowed)), eff);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efn, eff.CurrentValue);
        // SetConstantFoldAllowed takes two arguments, so it is wrapped with CallTarget2.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget2(SetConstantFoldAllowed)), efg);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efo, efg.CurrentValue);
        // CreateVarArgX hands WrapProcedureList a single parameter. WrapProcedureList passes it to
        // kwf as procs.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.CreateVarArgX(__global_context, new Microsoft.Scripting.CallTarget1(WrapProcedureList), 1), efh);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efp, efh.CurrentValue);
        // IsProcedureTag goes into efi. ExpandAppendForm later passes efi's current value to kvj.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(IsProcedureTag)), efi);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efq, efi.CurrentValue);
        // ExpandAppendForm is also a var-arg closure, and its one parameter is cast to Cons.
        // Calling it with no arguments therefore depends on what that parameter is when it is
        // empty.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.CreateVarArgX(__global_context, new Microsoft.Scripting.CallTarget1(ExpandAppendForm), 1), efj);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(efs, efj.CurrentValue);
        return IronScheme.Runtime.Builtins.Unspecified;
    }

    /// <summary>
    /// Reads the AllowConstantFold flag of a Callable and boxes it as a runtime boolean. Any
    /// non-Callable argument throws InvalidCastException.
    /// </summary>
    public static object IsConstantFoldAllowed(object proc)
    {
        return Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((IronScheme.Runtime.Callable)proc).AllowConstantFold);
    }

    public static object SetConstantFoldAllowed(object proc, object @bool)
    {
        ((IronScheme.Runtime.Callable)proc).AllowConstantFold = (bool)@bool;
        return IronScheme.Runtime.Builtins.Unspecified;
    }

    /// <summary>
    /// Calls kwf with a global-context closure over EnableConstantFold and the list procs. This is
    /// how the procedure registered as efh marks each procedure it is given.
    /// </summary>
    public static object WrapProcedureList(object procs)
    {
        return kwf((object)IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(EnableConstantFold)), procs);
    }

    /// <summary>
    /// Sets AllowConstantFold to true on one procedure by passing RuntimeHelpers.True, and returns
    /// SetConstantFoldAllowed's Unspecified.
    /// </summary>
    public static object EnableConstantFold(object proc)
    {
        return SetConstantFoldAllowed(proc, Microsoft.Scripting.RuntimeHelpers.True);
    }

    /// <summary>
    /// Returns #t when the cdr of datum is symbol_procedure under ==. For example, the pair (name .
    /// procedure) gives #t and (name . other) gives #f.
    /// </summary>
    public static object IsProcedureTag(object datum)
    {
        return Microsoft.Scripting.RuntimeHelpers.BooleanToObject(symbol_procedure == IronScheme.Runtime.Builtins.Cdr(datum));
    }

    /// <summary>
    /// Builds the result through efk, efl, efm and efh. args holds the rest arguments as a Cons
    /// list. First efk is called once on the plain argument vector and once on the vector with efr
    /// in front. Then heads is built from the first result using efl, kvj with the IsProcedureTag
    /// closure in efi, and kwb with car's current value. Finally efm combines the list headed by
    /// symbol_list and heads with the tagged result, and efh receives that list as an argument
    /// vector.
    /// </summary>
    public static object ExpandAppendForm(object args)
    {
        // ListToVector needs a real Cons, so args must be a non-empty list for this cast to
        // succeed.
        object parts = ((IronScheme.Runtime.Callable)efk.CurrentValue).Call(IronScheme.Runtime.Builtins.ListToVector((IronScheme.Runtime.Cons)args));
        // new Cons(efr, args) puts efr in front without changing args. For args (a b), efk sees
        // the vector [efr a b].
        object taggedParts = ((IronScheme.Runtime.Callable)efk.CurrentValue).Call(IronScheme.Runtime.Builtins.ListToVector(new IronScheme.Runtime.Cons(efr, (object)(IronScheme.Runtime.Cons)args)));
        // Only parts, the untagged result, feeds heads. taggedParts is used solely in the final
        // efm call.
        object heads = kwb(car.CurrentValue, kvj(efi.CurrentValue, ((IronScheme.Runtime.Callable)efl.CurrentValue).Call(parts)));
        // efm's result is cast to Cons before being turned into a vector, so efm must return a
        // pair.
        return ((IronScheme.Runtime.Callable)efh.CurrentValue).Call(IronScheme.Runtime.Builtins.ListToVector((IronScheme.Runtime.Cons)((IronScheme.Runtime.Callable)efm.CurrentValue).Call((object)new IronScheme.Runtime.Cons(symbol_list, heads), taggedParts)));
    }

    /// <summary>
    /// Publishes seven bindings in the same wrap, store and bind pattern as RegisterCoreProcedures.
    /// The first stored value is the result of lii applied to two closures, AlwaysFalse and
    /// CheckCallable, not a single closure. mcx and mcy are wrapped with CallTarget2, and mcv and
    /// mcw with CallTarget1.
    /// </summary>
    public static object RegisterPredicates()
    {
        // lii's result goes into eft and is bound to ege.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(lii((object)IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(AlwaysFalse)), (object)IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(CheckCallable))), eft);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(ege, eft.CurrentValue);
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(IsNotAtomic)), efu);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(egf, efu.CurrentValue);
        // CreateEnvironmentClosure goes into efv and is bound to egk. Each call to it produces a
        // new closure.
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(CreateEnvironmentClosure)), efv);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(egk, efv.CurrentValue);
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(mcv)), efw);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(egl, efw.CurrentValue);
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(mcw)), efx);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(egm, efx.CurrentValue);
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget2(mcx)), efy);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(egn, efy.CurrentValue);
        Microsoft.Scripting.ModuleGlobalWrapper.SetValue(IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget2(mcy)), efz);
        IronScheme.Runtime.Builtins.SetSymbolValueFast(ego, efz.CurrentValue);
        return IronScheme.Runtime.Builtins.Unspecified;
    }

    /// <summary>
    /// Ignores its argument and always returns #f.
    /// </summary>
    public static object AlwaysFalse(object x)
    {
        return Microsoft.Scripting.RuntimeHelpers.False;
    }

    /// <summary>
    /// Returns p unchanged. When p is not a Callable, it first calls ctc's current value with egc
    /// and egd. If that call returns normally, p is still returned.
    /// </summary>
    public static object CheckCallable(object p)
    {
        if (!(p is IronScheme.Runtime.Callable))
        {
            ((IronScheme.Runtime.Callable)ctc.CurrentValue).Call(egc, egd);
        }

        return p;
    }

    /// <summary>
    /// Negates IsAtomicDatum, going through a closure that is created anew on each call. For x =
    /// "abc", IsAtomicDatum gives #t, so this returns #f. For a Cons, the result depends on
    /// IsNumber.
    /// </summary>
    public static object IsNotAtomic(object x)
    {
        // The closure is bound to __global_context, the same context the registered closures use.
        object atomicCheck = IronScheme.Runtime.Closure.Create(__global_context, new Microsoft.Scripting.CallTarget1(IsAtomicDatum));
        return Microsoft.Scripting.RuntimeHelpers.BooleanToObject(!IronScheme.Runtime.Builtins.IsTrue(((IronScheme.Runtime.Callable)atomicCheck).Call(x)));
    }

    /// <summary>
    /// Checks, in this order, for null, char, SymbolId, bool, string, byte[], and finally a number.
    /// It returns the first boolean that is true, otherwise whatever IsNumber returns. For x = 'a',
    /// the char test returns #t. Since false is itself a bool, x = #f also gives #t. For a Cons,
    /// every type test is false, so IsNumber decides.
    /// </summary>
    public static object IsAtomicDatum(object x)
    {
        // null counts as atomic, so a null argument returns #t before any type test runs.
        object isNull = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x == null);
        if (IronScheme.Runtime.Builtins.IsTrue(isNull))
        {
            return isNull;
        }

        object isChar = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x is char);
        if (IronScheme.Runtime.Builtins.IsTrue(isChar))
        {
            return isChar;
        }

        object isSymbol = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x is Microsoft.Scripting.SymbolId);
        if (IronScheme.Runtime.Builtins.IsTrue(isSymbol))
        {
            return isSymbol;
        }

        object isBoolean = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x is bool);
        if (IronScheme.Runtime.Builtins.IsTrue(isBoolean))
        {
            return isBoolean;
        }

        object isString = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x is string);
        if (IronScheme.Runtime.Builtins.IsTrue(isString))
        {
            return isString;
        }

        object isBytevector = Microsoft.Scripting.RuntimeHelpers.BooleanToObject(x is byte[]);
        if (IronScheme.Runtime.Builtins.IsTrue(isBytevector))
        {
            return isBytevector;
        }

        // IsNumber's result is returned as it is, without a further IsTrue conversion.
        return IsNumber(x);
    }

    /// <summary>
    /// Builds a three-slot environment. Item000 is its own dictionary, Item001 holds value, and
    /// Item002 holds a closure over mcr bound to the nested context. That closure is returned, and
    /// it is stored in the same environment it runs in, so each call produces a separate closure
    /// with its own captured value.
    /// </summary>
    public static object CreateEnvironmentClosure(object value)
    {
        Microsoft.Scripting.CodeContext globalContext = __global_context;
        Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, Microsoft.Scripting.None> environment;
        Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, Microsoft.Scripting.None>> dictionary = new Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, Microsoft.Scripting.None>>(environment = new Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, Microsoft.Scripting.None>());
        Microsoft.Scripting.FunctionEnvironmentDictionary<Microsoft.Scripting.Tuple<Microsoft.Scripting.IAttributesCollection, object, object, Microsoft.Scripting.None>> self = dictionary;
        // Item000 must be set before CreateNestedCodeContext reads it on the next line.
        dictionary.TupleData.Item000 = self;
        Microsoft.Scripting.CodeContext nestedContext = Microsoft.Scripting.RuntimeHelpers.CreateNestedCodeContext(environment.Item000, globalContext);
        // value is stored before the closure exists, so it is already in place however the closure
        // is later called.
        environment.Item001 = value;
        object closure = IronScheme.Runtime.Closure.Create(nestedContext, new Microsoft.Scripting.CallTargetWithContext1(mcr));
        // Storing the closure in Item002 puts it in the environment it closes over. The method
        // then returns it by reading the slot back.
        environment.Item002 = closure;
        return environment.Item002;
    }
}
