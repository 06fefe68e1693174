/*
 * Fills a module's symbol slots with starting values: the unspecified value and two closures built
 * from procedure delegates, each stored in a static field and then written to its slot.
 */
using System.Runtime.InteropServices;
using IronScheme.Runtime;
using IronScheme.Scripting;

[ComVisible(true)]
public partial class ModuleSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
  public static object InitializeSymbols2()
  {
    unspecifiedValue = Builtins.Unspecified;
    Builtins.SetSymbolValueFast(unspecifiedSlot, unspecifiedValue);
    // The field is assigned before the slot write, so both refer to the same closure object.
    firstClosure = Closure.Create(new CallTarget1(firstProcedure), 1);
    Builtins.SetSymbolValueFast(firstClosureSlot, firstClosure);
    secondClosure = Closure.Create(new CallTarget1(secondProcedure), 1);
    Builtins.SetSymbolValueFast(secondClosureSlot, secondClosure);
    return Builtins.Unspecified;
  }
}
