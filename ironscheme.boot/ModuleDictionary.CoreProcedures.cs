/*
 * Wraps static methods as Scheme closures, binds them to global symbols, and supplies the helpers
 * those closures rely on. RegisterCoreProcedures and RegisterExtendedProcedures each build one
 * closure per symbol, choosing a fixed-arity, variadic, case-by-arity or typed wrapper. Each
 * closure is stored in its static field and then published with Builtins.SetSymbolValueFast. The
 * private helpers taking a CodeContext read per-closure data from the scope's storage and then
 * apply, compare or index with it. The public checkers walk a Cons list and call
 * AssertionViolation for each element of the wrong type.
 */
using Microsoft.Scripting;
using System;
using IronScheme.Runtime;
using Builtins = IronScheme.Runtime.Builtins;
using Closure = IronScheme.Runtime.Closure;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{

    /// <summary>
    /// Binds 37 core symbols and returns Builtins.Unspecified. Each pair of lines assigns the
    /// static field first and then passes that same object to SetSymbolValueFast, so the field and
    /// the symbol share one closure instance. To add or change a procedure, keep the delegate type
    /// (CallTargetN) consistent with the arity number passed alongside it.
    /// </summary>
    public static object RegisterCoreProcedures()
    {
      // CreateVarArg with a count of 1 wraps a one-parameter target, so that single parameter
      // receives the collected arguments rather than one fixed value.
      coreClosure01 = Closure.CreateVarArg(new CallTarget1(CoreProcedure01), 1);
      Builtins.SetSymbolValueFast(coreSymbol01, coreClosure01);
      coreClosure02 = Closure.Create(new CallTarget2(CoreProcedure02), 2);
      Builtins.SetSymbolValueFast(coreSymbol02, coreClosure02);
      coreClosure03 = Closure.Create(new CallTarget2(CoreProcedure03), 2);
      Builtins.SetSymbolValueFast(coreSymbol03, coreClosure03);
      coreClosure04 = Closure.Create(new CallTarget1(CoreProcedure04), 1);
      Builtins.SetSymbolValueFast(coreSymbol04, coreClosure04);
      // A case closure chooses an entry by argument count. Both entries point at overloads of the
      // same method name, and the int array {1, 2} lines up position by position with the delegate
      // array.
      coreClosure05 = Closure.CreateCase(new Delegate[] {new CallTarget1(CoreProcedure05), new CallTarget2(CoreProcedure05)}, new int [] {1, 2});
      Builtins.SetSymbolValueFast(coreSymbol05, coreClosure05);
      coreClosure06 = Closure.Create(new CallTarget2(CoreProcedure06), 2);
      Builtins.SetSymbolValueFast(coreSymbol06, coreClosure06);
      coreClosure07 = Closure.Create(new CallTarget2(CoreProcedure07), 2);
      Builtins.SetSymbolValueFast(coreSymbol07, coreClosure07);
      coreClosure08 = Closure.Create(new CallTarget2(CoreProcedure08), 2);
      Builtins.SetSymbolValueFast(coreSymbol08, coreClosure08);
      coreClosure09 = Closure.Create(new CallTarget2(CoreProcedure09), 2);
      Builtins.SetSymbolValueFast(coreSymbol09, coreClosure09);
      coreClosure10 = Closure.Create(new CallTarget2(CoreProcedure10), 2);
      Builtins.SetSymbolValueFast(coreSymbol10, coreClosure10);
      coreClosure11 = Closure.Create(new CallTarget2(CoreProcedure11), 2);
      Builtins.SetSymbolValueFast(coreSymbol11, coreClosure11);
      coreClosure12 = Closure.Create(new CallTarget2(CoreProcedure12), 2);
      Builtins.SetSymbolValueFast(coreSymbol12, coreClosure12);
      coreClosure13 = Closure.Create(new CallTarget2(CoreProcedure13), 2);
      Builtins.SetSymbolValueFast(coreSymbol13, coreClosure13);
      coreClosure14 = Closure.Create(new CallTarget2(CoreProcedure14), 2);
      Builtins.SetSymbolValueFast(coreSymbol14, coreClosure14);
      coreClosure15 = Closure.Create(new CallTarget2(CoreProcedure15), 2);
      Builtins.SetSymbolValueFast(coreSymbol15, coreClosure15);
      coreClosure16 = Closure.Create(new CallTarget2(CoreProcedure16), 2);
      Builtins.SetSymbolValueFast(coreSymbol16, coreClosure16);
      coreClosure17 = Closure.Create(new CallTarget2(CoreProcedure17), 2);
      Builtins.SetSymbolValueFast(coreSymbol17, coreClosure17);
      coreClosure18 = Closure.Create(new CallTarget1(CoreProcedure18), 1);
      Builtins.SetSymbolValueFast(coreSymbol18, coreClosure18);
      coreClosure19 = Closure.Create(new CallTarget3(CoreProcedure19), 3);
      Builtins.SetSymbolValueFast(coreSymbol19, coreClosure19);
      coreClosure20 = Closure.Create(new CallTarget2(CoreProcedure20), 2);
      Builtins.SetSymbolValueFast(coreSymbol20, coreClosure20);
      coreClosure21 = Closure.Create(new CallTarget1(CoreProcedure21), 1);
      Builtins.SetSymbolValueFast(coreSymbol21, coreClosure21);
      coreClosure22 = Closure.Create(new CallTarget3(CoreProcedure22), 3);
      Builtins.SetSymbolValueFast(coreSymbol22, coreClosure22);
      coreClosure23 = Closure.Create(new CallTarget1(CoreProcedure23), 1);
      Builtins.SetSymbolValueFast(coreSymbol23, coreClosure23);
      // The arity array {2, -3} sends a call with exactly two arguments to CoreProcedure24, and
      // the negative entry sends longer calls to the Rest overload. The same pattern repeats for
      // 25 through 27 and for 33 and 34 with {3, -4}.
      coreClosure24 = Closure.CreateCase(new Delegate[] {new CallTarget2(CoreProcedure24), new CallTarget3(CoreProcedure24Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(coreSymbol24, coreClosure24);
      coreClosure25 = Closure.CreateCase(new Delegate[] {new CallTarget2(CoreProcedure25), new CallTarget3(CoreProcedure25Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(coreSymbol25, coreClosure25);
      coreClosure26 = Closure.CreateCase(new Delegate[] {new CallTarget2(CoreProcedure26), new CallTarget3(CoreProcedure26Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(coreSymbol26, coreClosure26);
      coreClosure27 = Closure.CreateCase(new Delegate[] {new CallTarget2(CoreProcedure27), new CallTarget3(CoreProcedure27Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(coreSymbol27, coreClosure27);
      // A variadic closure over a two-parameter target, so the second parameter takes what the
      // first fixed one does not.
      coreClosure28 = Closure.CreateVarArg(new CallTarget2(CoreProcedure28), 2);
      Builtins.SetSymbolValueFast(coreSymbol28, coreClosure28);
      coreClosure29 = Closure.Create(new CallTarget1(CoreProcedure29), 1);
      Builtins.SetSymbolValueFast(coreSymbol29, coreClosure29);
      coreClosure30 = Closure.Create(new CallTarget2(CoreProcedure30), 2);
      Builtins.SetSymbolValueFast(coreSymbol30, coreClosure30);
      coreClosure31 = Closure.Create(new CallTarget2(CoreProcedure31), 2);
      Builtins.SetSymbolValueFast(coreSymbol31, coreClosure31);
      // Four cases: 0, 1 and 2 arguments reach CoreProcedure32 overloads directly, and any longer
      // call falls to CoreProcedure32Rest.
      coreClosure32 = Closure.CreateCase(new Delegate[] {new CallTarget0(CoreProcedure32), new CallTarget1(CoreProcedure32), new CallTarget2(CoreProcedure32), new CallTarget3(CoreProcedure32Rest)}, new int [] {0, 1, 2, -3});
      Builtins.SetSymbolValueFast(coreSymbol32, coreClosure32);
      coreClosure33 = Closure.CreateCase(new Delegate[] {new CallTarget3(CoreProcedure33), new CallTarget4(CoreProcedure33Rest)}, new int [] {3, -4});
      Builtins.SetSymbolValueFast(coreSymbol33, coreClosure33);
      coreClosure34 = Closure.CreateCase(new Delegate[] {new CallTarget3(CoreProcedure34), new CallTarget4(CoreProcedure34Rest)}, new int [] {3, -4});
      Builtins.SetSymbolValueFast(coreSymbol34, coreClosure34);
      coreClosure35 = Closure.Create(new CallTarget2(CoreProcedure35), 2);
      Builtins.SetSymbolValueFast(coreSymbol35, coreClosure35);
      coreClosure36 = Closure.Create(new CallTarget2(CoreProcedure36), 2);
      Builtins.SetSymbolValueFast(coreSymbol36, coreClosure36);
      coreClosure37 = Closure.Create(new CallTarget2(CoreProcedure37), 2);
      Builtins.SetSymbolValueFast(coreSymbol37, coreClosure37);
      // Only the side effects matter here; the return value is the Scheme unspecified marker.
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Returns first when rest is null (the empty list). Otherwise it conses first onto the stored
    /// procedure's result for the car and cdr of rest. If the stored procedure repeats this
    /// pattern, first = 1 and rest = (2 3) gives Cons(1, P(2, (3))), then Cons(2, P(3, null)),
    /// which yields 3, for an improper list (1 2 . 3).
    /// </summary>
    private static object BuildConsChain(CodeContext context, object first, object rest)
    {
      Scope scope = context.Scope;
      // The storage object is looked up by its type in the calling closure's scope, so this helper
      // works only when it runs in a scope that carries a ConsChainStorage.
      closure.ConsChainStorage storage = RuntimeHelpers.GetStorageData<closure.ConsChainStorage>(scope);
      if (rest == null)
      {
        return first;
      }
      // Car and Cdr are applied to rest only after the null check, so a one-element rest such as
      // (3) calls the stored procedure with 3 and the empty list.
      return new Cons(first, storage.Procedure.Call(Builtins.Car(rest), Builtins.Cdr(rest)));
    }

    /// <summary>
    /// Passes x to ApplyProcedure together with the procedure captured in this closure's
    /// ApplyStorage, and returns whatever ApplyProcedure returns.
    /// </summary>
    private static object ApplyStoredFunction(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.ApplyStorage storage = RuntimeHelpers.GetStorageData<closure.ApplyStorage>(scope);
      return ApplyProcedure(storage.Procedure, x);
    }

    /// <summary>
    /// Delegates to Builtins.IsEqualValue with the stored value as the first argument and x as the
    /// second, and returns its result unchanged.
    /// </summary>
    private static object CompareToStoredValue(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.CompareStorage storage = RuntimeHelpers.GetStorageData<closure.CompareStorage>(scope);
      return Builtins.IsEqualValue(storage.Value, x);
    }

    /// <summary>
    /// Uses == on object operands, which is reference identity. Two separately boxed numbers or
    /// chars with the same value therefore give Builtins.False unless they are the same box.
    /// </summary>
    private static object IsSameAsStored(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.SameStorage storage = RuntimeHelpers.GetStorageData<closure.SameStorage>(scope);
      return (storage.Value == x ? Builtins.True : Builtins.False);
    }

    /// <summary>
    /// Binds the extended symbols. The first three get Builtins.Unspecified rather than a closure,
    /// so the symbol is defined but holds no callable value. Every later one gets a wrapped method.
    /// </summary>
    public static object RegisterExtendedProcedures()
    {
      extendedClosure01 = Builtins.Unspecified;
      Builtins.SetSymbolValueFast(extendedSymbol01, extendedClosure01);
      extendedClosure02 = Builtins.Unspecified;
      Builtins.SetSymbolValueFast(extendedSymbol02, extendedClosure02);
      extendedClosure03 = Builtins.Unspecified;
      Builtins.SetSymbolValueFast(extendedSymbol03, extendedClosure03);
      extendedClosure04 = Closure.Create(new CallTarget1(ExtendedProcedure04), 1);
      Builtins.SetSymbolValueFast(extendedSymbol04, extendedClosure04);
      extendedClosure05 = Closure.Create(new CallTarget1(ExtendedProcedure05), 1);
      Builtins.SetSymbolValueFast(extendedSymbol05, extendedClosure05);
      extendedClosure06 = Closure.CreateCase(new Delegate[] {new CallTarget1(ExtendedProcedure06), new CallTarget2(ExtendedProcedure06)}, new int [] {1, 2});
      Builtins.SetSymbolValueFast(extendedSymbol06, extendedClosure06);
      extendedClosure07 = Closure.Create(new CallTarget2(ExtendedProcedure07), 2);
      Builtins.SetSymbolValueFast(extendedSymbol07, extendedClosure07);
      extendedClosure08 = Closure.Create(new CallTarget3(ExtendedProcedure08), 3);
      Builtins.SetSymbolValueFast(extendedSymbol08, extendedClosure08);
      extendedClosure09 = Closure.Create(new CallTarget3(ExtendedProcedure09), 3);
      Builtins.SetSymbolValueFast(extendedSymbol09, extendedClosure09);
      extendedClosure10 = Closure.Create(new CallTarget1(ExtendedProcedure10), 1);
      Builtins.SetSymbolValueFast(extendedSymbol10, extendedClosure10);
      // A typed closure takes its signature from the generic Func<object, string> delegate instead
      // of a CallTarget and an arity count.
      extendedClosure11 = new IronScheme.Runtime.Typed.TypedClosure<object, string>(new IronScheme.Runtime.Typed.Func<object, string>(ExtendedProcedure11));
      Builtins.SetSymbolValueFast(extendedSymbol11, extendedClosure11);
      extendedClosure12 = Closure.CreateVarArg(new CallTarget1(ExtendedProcedure12), 1);
      Builtins.SetSymbolValueFast(extendedSymbol12, extendedClosure12);
      extendedClosure13 = Closure.Create(new CallTarget1(ExtendedProcedure13), 1);
      Builtins.SetSymbolValueFast(extendedSymbol13, extendedClosure13);
      // Typed wrapper whose delegate declares a string parameter and a StringBuilder result.
      extendedClosure14 = new IronScheme.Runtime.Typed.TypedClosure<string, System.Text.StringBuilder>(new IronScheme.Runtime.Typed.Func<string, System.Text.StringBuilder>(ExtendedProcedure14));
      Builtins.SetSymbolValueFast(extendedSymbol14, extendedClosure14);
      extendedClosure15 = Closure.Create(new CallTarget1(ExtendedProcedure15), 1);
      Builtins.SetSymbolValueFast(extendedSymbol15, extendedClosure15);
      extendedClosure16 = Closure.Create(new CallTarget3(ExtendedProcedure16), 3);
      Builtins.SetSymbolValueFast(extendedSymbol16, extendedClosure16);
      // Variadic with a single parameter, like core 01: ExtendedProcedure17 gets the collected
      // arguments in one parameter.
      extendedClosure17 = Closure.CreateVarArg(new CallTarget1(ExtendedProcedure17), 1);
      Builtins.SetSymbolValueFast(extendedSymbol17, extendedClosure17);
      // Variadic over two parameters, so one fixed argument comes before the collected rest.
      extendedClosure18 = Closure.CreateVarArg(new CallTarget2(ExtendedProcedure18), 2);
      Builtins.SetSymbolValueFast(extendedSymbol18, extendedClosure18);
      extendedClosure19 = Closure.Create(new CallTarget1(ExtendedProcedure19), 1);
      Builtins.SetSymbolValueFast(extendedSymbol19, extendedClosure19);
      extendedClosure20 = Closure.Create(new CallTarget1(ExtendedProcedure20), 1);
      Builtins.SetSymbolValueFast(extendedSymbol20, extendedClosure20);
      extendedClosure21 = Closure.Create(new CallTarget1(ExtendedProcedure21), 1);
      Builtins.SetSymbolValueFast(extendedSymbol21, extendedClosure21);
      extendedClosure22 = Closure.Create(new CallTarget1(ExtendedProcedure22), 1);
      Builtins.SetSymbolValueFast(extendedSymbol22, extendedClosure22);
      extendedClosure23 = Closure.Create(new CallTarget2(ExtendedProcedure23), 2);
      Builtins.SetSymbolValueFast(extendedSymbol23, extendedClosure23);
      extendedClosure24 = Closure.Create(new CallTarget3(ExtendedProcedure24), 3);
      Builtins.SetSymbolValueFast(extendedSymbol24, extendedClosure24);
      // Case-by-arity over two overloads of ExtendedProcedure25, for one or two arguments.
      extendedClosure25 = Closure.CreateCase(new Delegate[] {new CallTarget1(ExtendedProcedure25), new CallTarget2(ExtendedProcedure25)}, new int [] {1, 2});
      Builtins.SetSymbolValueFast(extendedSymbol25, extendedClosure25);
      extendedClosure26 = Closure.Create(new CallTarget1(ExtendedProcedure26), 1);
      Builtins.SetSymbolValueFast(extendedSymbol26, extendedClosure26);
      extendedClosure27 = Closure.Create(new CallTarget2(ExtendedProcedure27), 2);
      Builtins.SetSymbolValueFast(extendedSymbol27, extendedClosure27);
      extendedClosure28 = Closure.Create(new CallTarget1(ExtendedProcedure28), 1);
      Builtins.SetSymbolValueFast(extendedSymbol28, extendedClosure28);
      extendedClosure29 = Closure.Create(new CallTarget1(ExtendedProcedure29), 1);
      Builtins.SetSymbolValueFast(extendedSymbol29, extendedClosure29);
      extendedClosure30 = Closure.Create(new CallTarget1(ExtendedProcedure30), 1);
      Builtins.SetSymbolValueFast(extendedSymbol30, extendedClosure30);
      extendedClosure31 = Closure.Create(new CallTarget1(ExtendedProcedure31), 1);
      Builtins.SetSymbolValueFast(extendedSymbol31, extendedClosure31);
      extendedClosure32 = Closure.Create(new CallTarget1(ExtendedProcedure32), 1);
      Builtins.SetSymbolValueFast(extendedSymbol32, extendedClosure32);
      extendedClosure33 = Closure.Create(new CallTarget1(ExtendedProcedure33), 1);
      Builtins.SetSymbolValueFast(extendedSymbol33, extendedClosure33);
      extendedClosure34 = Closure.Create(new CallTarget1(ExtendedProcedure34), 1);
      Builtins.SetSymbolValueFast(extendedSymbol34, extendedClosure34);
      extendedClosure35 = Closure.Create(new CallTarget1(ExtendedProcedure35), 1);
      Builtins.SetSymbolValueFast(extendedSymbol35, extendedClosure35);
      extendedClosure36 = Closure.Create(new CallTarget1(ExtendedProcedure36), 1);
      Builtins.SetSymbolValueFast(extendedSymbol36, extendedClosure36);
      extendedClosure37 = Closure.Create(new CallTarget1(ExtendedProcedure37), 1);
      Builtins.SetSymbolValueFast(extendedSymbol37, extendedClosure37);
      extendedClosure38 = Closure.Create(new CallTarget1(ExtendedProcedure38), 1);
      Builtins.SetSymbolValueFast(extendedSymbol38, extendedClosure38);
      extendedClosure39 = Closure.Create(new CallTarget1(ExtendedProcedure39), 1);
      Builtins.SetSymbolValueFast(extendedSymbol39, extendedClosure39);
      extendedClosure40 = Closure.Create(new CallTarget1(ExtendedProcedure40), 1);
      Builtins.SetSymbolValueFast(extendedSymbol40, extendedClosure40);
      extendedClosure41 = Closure.Create(new CallTarget1(ExtendedProcedure41), 1);
      Builtins.SetSymbolValueFast(extendedSymbol41, extendedClosure41);
      extendedClosure42 = Closure.Create(new CallTarget1(ExtendedProcedure42), 1);
      Builtins.SetSymbolValueFast(extendedSymbol42, extendedClosure42);
      extendedClosure43 = Closure.Create(new CallTarget1(ExtendedProcedure43), 1);
      Builtins.SetSymbolValueFast(extendedSymbol43, extendedClosure43);
      extendedClosure44 = Closure.Create(new CallTarget1(ExtendedProcedure44), 1);
      Builtins.SetSymbolValueFast(extendedSymbol44, extendedClosure44);
      extendedClosure45 = Closure.Create(new CallTarget1(ExtendedProcedure45), 1);
      Builtins.SetSymbolValueFast(extendedSymbol45, extendedClosure45);
      extendedClosure46 = Closure.Create(new CallTarget1(ExtendedProcedure46), 1);
      Builtins.SetSymbolValueFast(extendedSymbol46, extendedClosure46);
      extendedClosure47 = Closure.Create(new CallTarget1(ExtendedProcedure47), 1);
      Builtins.SetSymbolValueFast(extendedSymbol47, extendedClosure47);
      extendedClosure48 = Closure.Create(new CallTarget1(ExtendedProcedure48), 1);
      Builtins.SetSymbolValueFast(extendedSymbol48, extendedClosure48);
      extendedClosure49 = Closure.Create(new CallTarget1(ExtendedProcedure49), 1);
      Builtins.SetSymbolValueFast(extendedSymbol49, extendedClosure49);
      extendedClosure50 = Closure.Create(new CallTarget1(ExtendedProcedure50), 1);
      Builtins.SetSymbolValueFast(extendedSymbol50, extendedClosure50);
      extendedClosure51 = Closure.Create(new CallTarget1(ExtendedProcedure51), 1);
      Builtins.SetSymbolValueFast(extendedSymbol51, extendedClosure51);
      extendedClosure52 = Closure.Create(new CallTarget1(ExtendedProcedure52), 1);
      Builtins.SetSymbolValueFast(extendedSymbol52, extendedClosure52);
      extendedClosure53 = Closure.Create(new CallTarget1(ExtendedProcedure53), 1);
      Builtins.SetSymbolValueFast(extendedSymbol53, extendedClosure53);
      extendedClosure54 = Closure.Create(new CallTarget1(ExtendedProcedure54), 1);
      Builtins.SetSymbolValueFast(extendedSymbol54, extendedClosure54);
      extendedClosure55 = Closure.Create(new CallTarget1(ExtendedProcedure55), 1);
      Builtins.SetSymbolValueFast(extendedSymbol55, extendedClosure55);
      extendedClosure56 = Closure.Create(new CallTarget1(ExtendedProcedure56), 1);
      Builtins.SetSymbolValueFast(extendedSymbol56, extendedClosure56);
      extendedClosure57 = Closure.Create(new CallTarget1(ExtendedProcedure57), 1);
      Builtins.SetSymbolValueFast(extendedSymbol57, extendedClosure57);
      // Variadic over a three-parameter target, as is the next registration.
      extendedClosure58 = Closure.CreateVarArg(new CallTarget3(ExtendedProcedure58), 3);
      Builtins.SetSymbolValueFast(extendedSymbol58, extendedClosure58);
      extendedClosure59 = Closure.CreateVarArg(new CallTarget3(ExtendedProcedure59), 3);
      Builtins.SetSymbolValueFast(extendedSymbol59, extendedClosure59);
      extendedClosure60 = Closure.Create(new CallTarget1(ExtendedProcedure60), 1);
      Builtins.SetSymbolValueFast(extendedSymbol60, extendedClosure60);
      extendedClosure61 = Closure.Create(new CallTarget1(ExtendedProcedure61), 1);
      Builtins.SetSymbolValueFast(extendedSymbol61, extendedClosure61);
      // Exactly two arguments reach ExtendedProcedure62, and longer calls go to
      // ExtendedProcedure62Rest. The next two registrations repeat this for 63 and 64.
      extendedClosure62 = Closure.CreateCase(new Delegate[] {new CallTarget2(ExtendedProcedure62), new CallTarget3(ExtendedProcedure62Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(extendedSymbol62, extendedClosure62);
      extendedClosure63 = Closure.CreateCase(new Delegate[] {new CallTarget2(ExtendedProcedure63), new CallTarget3(ExtendedProcedure63Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(extendedSymbol63, extendedClosure63);
      extendedClosure64 = Closure.CreateCase(new Delegate[] {new CallTarget2(ExtendedProcedure64), new CallTarget3(ExtendedProcedure64Rest)}, new int [] {2, -3});
      Builtins.SetSymbolValueFast(extendedSymbol64, extendedClosure64);
      // The bindings are the result; callers receive only the unspecified marker.
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Walks a proper list and requires each car to be a boxed char. For ("b" #\a) it reports "b"
    /// through AssertionViolation as a one-element list. A null argument means the empty list, so
    /// nothing is checked and Unspecified is returned.
    /// </summary>
    public static object CheckCharArguments(object args)
    {
      object current = args;
      while (true)
      {
        // Null ends the walk. Any other non-Cons value, such as the tail of an improper list,
        // makes the (Cons) cast below throw InvalidCastException.
        if (current == null)
        {
          break;
        }
        object element = ((Cons)current).car;
        object candidate = element;
        // The is test matches only a boxed System.Char, so a one-character string fails it.
        if (!(candidate is char))
        {
          AssertionViolation(symbol_string, "not char", Builtins.List(((Cons)current).car));
        }
        // Advancing through cdr only after the check keeps the reported element in the same order
        // as the list.
        object next = ((Cons)current).cdr;
        current = next;
      }
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Does the same walk as CheckCharArguments but tests each element with IsString, and names
    /// stringCheckerSymbol as the source of any violation.
    /// </summary>
    public static object CheckStringArguments(object args)
    {
      object current = args;
      while (true)
      {
        if (current == null)
        {
          break;
        }
        // IsString returns a Scheme value rather than a C# bool, so Builtins.IsTrue converts it
        // before the negation.
        if (!Builtins.IsTrue(IsString(((Cons)current).car)))
        {
          AssertionViolation(stringCheckerSymbol, "not string", Builtins.List(((Cons)current).car));
        }
        object next = ((Cons)current).cdr;
        current = next;
      }
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Requires x to be a SymbolId, reporting it through AssertionViolation if not. It then
    /// compares x with == against the symbol captured in the closure's SymbolStorage.
    /// </summary>
    private static object IsStoredSymbol(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.SymbolStorage storage = RuntimeHelpers.GetStorageData<closure.SymbolStorage>(scope);
      object candidate = x;
      if (!(candidate is SymbolId))
      {
        AssertionViolation(symbolCheckerSymbol, "not a symbol", Builtins.List(x));
      }
      // The result is Builtins.True or Builtins.False instead of a raw bool, so Scheme code
      // receives its own boolean objects.
      return (storage.Symbol == x ? Builtins.True : Builtins.False);
    }

    /// <summary>
    /// Same shape as IsStoredSymbol but for booleans: a non-bool x is reported, and the comparison
    /// is against storage.Boolean.
    /// </summary>
    private static object IsStoredBoolean(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.BooleanStorage storage = RuntimeHelpers.GetStorageData<closure.BooleanStorage>(scope);
      object candidate = x;
      if (!(candidate is bool))
      {
        AssertionViolation(booleanCheckerSymbol, "not a boolean", Builtins.List(x));
      }
      return (storage.Boolean == x ? Builtins.True : Builtins.False);
    }

    /// <summary>
    /// Treats a Scheme vector as object[] and reports, under vectorCheckerSymbol, each list element
    /// that is not one. An empty list passes with no checks.
    /// </summary>
    public static object ValidateVectors(object vecs)
    {
      object current = vecs;
      while (true)
      {
        if (current == null)
        {
          break;
        }
        object element = ((Cons)current).car;
        object candidate = element;
        // Only object[] counts as a vector here; arrays of other element types, such as int[],
        // fail the test.
        if (!(candidate is object[]))
        {
          AssertionViolation(vectorCheckerSymbol, "not vector", Builtins.List(((Cons)current).car));
        }
        object next = ((Cons)current).cdr;
        current = next;
      }
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Reads one element from x at the index stored with the closure. x must be an object[] or the
    /// cast throws. An index outside 0 to Length - 1 throws IndexOutOfRangeException; for a
    /// three-element vector with Index 3, the read fails.
    /// </summary>
    private static object GetVectorElement(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.VectorElementStorage storage = RuntimeHelpers.GetStorageData<closure.VectorElementStorage>(scope);
      return ((object[])x)[(int)storage.Index];
    }

    /// <summary>
    /// Has the same logic as ValidateVectors, but reports failures under
    /// vectorArgumentCheckerSymbol, so the violation names a different source.
    /// </summary>
    public static object ValidateVectorArguments(object vecs)
    {
      object current = vecs;
      while (true)
      {
        if (current == null)
        {
          break;
        }
        object element = ((Cons)current).car;
        object candidate = element;
        if (!(candidate is object[]))
        {
          AssertionViolation(vectorArgumentCheckerSymbol, "not vector", Builtins.List(((Cons)current).car));
        }
        object next = ((Cons)current).cdr;
        current = next;
      }
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Mirrors GetVectorElement but takes its index from a VectorElementAtStorage, so each helper
    /// works only in a scope that holds its own storage type.
    /// </summary>
    private static object GetVectorElementAt(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.VectorElementAtStorage storage = RuntimeHelpers.GetStorageData<closure.VectorElementAtStorage>(scope);
      return ((object[])x)[(int)storage.Index];
    }

    /// <summary>
    /// Has the same string walk as CheckStringArguments, but reports through stringsCheckerSymbol.
    /// </summary>
    public static object ValidateStrings(object strs)
    {
      object current = strs;
      while (true)
      {
        if (current == null)
        {
          break;
        }
        if (!Builtins.IsTrue(IsString(((Cons)current).car)))
        {
          AssertionViolation(stringsCheckerSymbol, "not string", Builtins.List(((Cons)current).car));
        }
        object next = ((Cons)current).cdr;
        current = next;
      }
      return Builtins.Unspecified;
    }

    /// <summary>
    /// Calls ExtendedProcedure07, the two-argument method bound to extendedSymbol07, with x first
    /// and the stored value second. Swapping that order changes which operand the procedure sees as
    /// its first argument.
    /// </summary>
    private static object ApplyStoredPair(CodeContext context, object x)
    {
      Scope scope = context.Scope;
      closure.PairStorage storage = RuntimeHelpers.GetStorageData<closure.PairStorage>(scope);
      return ExtendedProcedure07(x, storage.Value);
    }
}
