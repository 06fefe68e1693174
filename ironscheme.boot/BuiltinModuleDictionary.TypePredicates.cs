/*
 * Type predicates that take any object and return a boxed boolean from BooleanToObject. Each one
 * tests the runtime type with the is operator, so null always gives false. IsNumber folds six of
 * the numeric tests into one chain, and IsStringOrBuilder joins the string and StringBuilder
 * tests. DefineRecordTypePredicate sets two module globals, the first to Unspecified and the
 * second to a closure over IsRecordTypeDescriptor, and copies each one into a symbol right after
 * storing it.
 */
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
    /// Only a boxed int matches; a boxed long or short gives false even when its value would fit in
    /// an int.
    /// </summary>
    public static object IsInt(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is int);
    }
    public static object IsDouble(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is double);
    }
    public static object IsIntX(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::Oyster.Math.IntX);
    }
    public static object IsComplexFraction(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.ComplexFraction);
    }
    public static object IsFraction(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.Fraction);
    }
    public static object IsComplex64(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::Microsoft.Scripting.Math.Complex64);
    }
    public static object IsNumber(object obj)
    {
        // The tests run in the order int, double, IntX, Fraction, Complex64, ComplexFraction, the
        // same tests as the single-type predicates above. The first match yields 1, no match
        // yields 0, and != 0 turns that into the result. For 2.5 the int test fails and the double
        // test matches, giving 1 and true. For a string every test fails, giving 0 and false.
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject((!(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is int))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is double))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::Oyster.Math.IntX))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.Fraction))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::Microsoft.Scripting.Math.Complex64))) ? !(global::IronScheme.Runtime.Builtins.IsTrue(global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.ComplexFraction))) ? 0 : 1 : 1 : 1 : 1 : 1 : 1) != 0);
    }
    public static object IsString(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is string);
    }
    public static object IsStringBuilder(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::System.Text.StringBuilder);
    }
    public static object IsStringOrBuilder(object obj)
    {
        object isString = global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is string);
        // A true string result is returned as it is, so the StringBuilder test runs only for
        // objects that are not strings.
        if (global::IronScheme.Runtime.Builtins.IsTrue(isString)) { return isString; }
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::System.Text.StringBuilder);
    }
    public static object IsChar(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is char);
    }
    public static object IsObjectArray(object obj)
    {
        // Through array covariance a string[] also passes this test, but value-type arrays such as
        // int[] or byte[] do not.
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is object[]);
    }
    public static object IsByteArray(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is byte[]);
    }
    public static object IsSymbolId(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::Microsoft.Scripting.SymbolId);
    }
    public static object IsBoolean(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is bool);
    }
    public static object IsCallable(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.Callable);
    }
    public static object DefineRecordTypePredicate()
    {
        // Each global is stored before its CurrentValue is read for the matching symbol: ale is
        // paired with alg here, and alf with alh below.
        global::Microsoft.Scripting.ModuleGlobalWrapper.SetValue(global::IronScheme.Runtime.Builtins.Unspecified, ale);
        // This reads CurrentValue back from the wrapper rather than reusing the value stored, so
        // the symbol gets whatever value the wrapper now holds.
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(alg, ale.CurrentValue);
        // Wrapping IsRecordTypeDescriptor as a CallTarget1 closure in __global_context lets the
        // global hold it as a one-argument procedure value.
        global::Microsoft.Scripting.ModuleGlobalWrapper.SetValue(global::IronScheme.Runtime.Closure.Create(__global_context, new global::Microsoft.Scripting.CallTarget1(IsRecordTypeDescriptor)), alf);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(alh, alf.CurrentValue);
        // The result carries no meaning; the method runs only for the globals and symbols it sets.
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    public static object IsRecordTypeDescriptor(object obj)
    {
        return global::Microsoft.Scripting.RuntimeHelpers.BooleanToObject(obj is global::IronScheme.Runtime.R6RS.RecordTypeDescriptor);
    }
}
