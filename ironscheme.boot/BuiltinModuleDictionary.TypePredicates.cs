using System;
using System.Text;
using System.IO;
using Microsoft.Scripting.Math;
using Microsoft.Scripting;
using Microsoft.Scripting.Ast;
using Microsoft.Scripting.Runtime;
using IronScheme.Runtime;
using IronScheme.Runtime.R6RS;

public partial class BuiltinModuleDictionary : CustomSymbolDictionary, global::Microsoft.Scripting.IModuleDictionaryInitialization
{
    /// <summary>
    /// Only a boxed int matches. A long, a short, or a double holding a whole number gives #f.
    /// </summary>
    public static object IsInt(object obj)
    {
        object tmp0;
        tmp0 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is int);
        return tmp0;
    }
    public static object IsDouble(object obj)
    {
        object tmp1;
        tmp1 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is double);
        return tmp1;
    }
    /// <summary>
    /// Only IntX instances match, so small integers stored as int give #f here.
    /// </summary>
    public static object IsIntX(object obj)
    {
        object tmp2;
        tmp2 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::Oyster.Math.IntX);
        return tmp2;
    }
    public static object IsComplexFraction(object obj)
    {
        object tmp3;
        tmp3 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.ComplexFraction);
        return tmp3;
    }
    public static object IsFraction(object obj)
    {
        object tmp4;
        tmp4 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.Fraction);
        return tmp4;
    }
    public static object IsComplex64(object obj)
    {
        object tmp5;
        tmp5 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::Microsoft.Scripting.Math.Complex64);
        return tmp5;
    }
    /// <summary>
    /// A null argument matches none of the checks and gives #f, as in every predicate here.
    /// </summary>
    public static object IsNumber(object obj)
    {
        object tmp6;
        // Each test yields 1 or 0, so the whole result is #t when any of the six numeric
        // representations matches. The tests run in order and stop at the first match. Order does
        // not change the result, since an object has exactly one runtime type.
        tmp6 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject((!(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is int))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is double))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::Oyster.Math.IntX))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.Fraction))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::Microsoft.Scripting.Math.Complex64))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.ComplexFraction))) ? 0 : 1 : 1 : 1 : 1 : 1 : 1) != 0);
        return tmp6;
    }
    public static object IsString(object obj)
    {
        object tmp7;
        tmp7 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is string);
        return tmp7;
    }
    public static object IsStringBuilder(object obj)
    {
        object tmp8;
        tmp8 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::System.Text.StringBuilder);
        return tmp8;
    }
    public static object IsStringOrBuilder(object obj)
    {
        object tmp9;
        tmp9 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is string);
        object tmp10;
        tmp10 = tmp9;
        // Only #t can reach this return, so a string returns the true object from the first test.
        // Otherwise the StringBuilder test alone decides the result.
        if (global::IronScheme.Runtime.Builtins.IsTrue(tmp10)) { return tmp10; }
        object tmp11;
        tmp11 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::System.Text.StringBuilder);
        return tmp11;
    }
    public static object IsChar(object obj)
    {
        object tmp12;
        tmp12 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is char);
        return tmp12;
    }
    public static object IsObjectArray(object obj)
    {
        object tmp13;
        tmp13 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is object[]);
        return tmp13;
    }
    public static object IsByteArray(object obj)
    {
        object tmp14;
        tmp14 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is byte[]);
        return tmp14;
    }
    public static object IsSymbolId(object obj)
    {
        object tmp15;
        tmp15 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::Microsoft.Scripting.SymbolId);
        return tmp15;
    }
    public static object IsBoolean(object obj)
    {
        object tmp16;
        tmp16 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is bool);
        return tmp16;
    }
    /// <summary>
    /// Only Callable instances count as procedures. A bare .NET delegate gives #f.
    /// </summary>
    public static object IsCallable(object obj)
    {
        object tmp17;
        tmp17 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.Callable);
        return tmp17;
    }
    /// <summary>
    /// Both definitions follow the same two steps. Each value is stored into a module global
    /// wrapper, then the wrapper's CurrentValue is copied into the symbol table under the paired
    /// symbol. Module-level references and symbol lookups then see the same value.
    /// </summary>
    public static object DefineRecordTypePredicate()
    {
        object tmp18;
        global::Microsoft.Scripting.ModuleGlobalWrapper tmp19;
        global::Microsoft.Scripting.SymbolId tmp20;
        object tmp21;
        object tmp22;
        global::Microsoft.Scripting.ModuleGlobalWrapper tmp23;
        global::Microsoft.Scripting.SymbolId tmp24;
        object tmp25;
        // The first global is bound to the unspecified value, not to a procedure.
        tmp18 = (global::IronScheme.Runtime.Builtins.Unspecified);
        tmp19 = ale;
        global::Microsoft.Scripting.ModuleGlobalWrapper.SetValue(tmp18, tmp19);
        tmp20 = alg;
        tmp21 = ale.CurrentValue;
        // This reads CurrentValue back from the wrapper rather than reusing tmp18, so the symbol
        // gets whatever value the wrapper now holds.
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(tmp20, tmp21);
        // The predicate is wrapped as a one-argument closure so Scheme code can call it like any
        // other procedure.
        tmp22 = (global::IronScheme.Runtime.Closure.Create(__global_context, new global::Microsoft.Scripting.CallTarget1(IsRecordTypeDescriptor)));
        tmp23 = alf;
        global::Microsoft.Scripting.ModuleGlobalWrapper.SetValue(tmp22, tmp23);
        tmp24 = alh;
        tmp25 = alf.CurrentValue;
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(tmp24, tmp25);
        // Callers get the unspecified value, as for any definition form.
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    public static object IsRecordTypeDescriptor(object obj)
    {
        object tmp27;
        tmp27 = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(((object)obj) is global::IronScheme.Runtime.R6RS.RecordTypeDescriptor);
        return tmp27;
    }
}
