/*
 * Hands one CodeContext to 134 pairs of symbol and global field, and does so only once per
 * dictionary. InitializeModuleDictionary can be called only through
 * IModuleDictionaryInitialization. It stores the first non-null context it receives in
 * __global_context. It then calls RuntimeHelpers.InitializeModuleFieldBoxed once per pair, in the
 * written order, passing the stored context, a symbol and the matching field by reference.
 * __global_context is the only state the steps share: it blocks repeat calls and is the context
 * every helper call receives. ComVisible(true) marks the class as visible to COM.
 */
using System.Runtime.InteropServices;
using Microsoft.Scripting;

[ComVisible(true)]
public partial class ModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization {

	/// <summary>
	/// Because this is an explicit interface implementation, code holding a plain ModuleDictionary
	/// reference cannot call it; the caller must go through IModuleDictionaryInitialization. The
	/// method returns nothing, and its only effects are setting __global_context and the 134 helper
	/// calls, each of which can write its field through the ref argument.
	/// </summary>
	void IModuleDictionaryInitialization.InitializeModuleDictionary(CodeContext context) {
		// Makes the method run at most once per instance once it has received a non-null context.
		// For example, if a first call passes context A and a second passes context B, the second
		// returns here, and every field stays as A's pass left it. A call with a null context
		// leaves __global_context null, so the next call runs the whole method again.
		if (__global_context != null) return;
		// Must come before the helper calls, because each call reads the field and not the
		// parameter. At this point the two hold the same value. Since the field is set before any
		// call, an exception thrown partway through leaves it non-null, and a later call returns
		// at the guard without reaching the remaining pairs.
		__global_context = context;
		// Each line pairs symbol_X with field X, and the pattern relies on keeping that match.
		// Passing symbol_global2 with ref global1, for instance, would give global1 the
		// initialization meant for the other symbol. The ref argument lets the helper replace the
		// field itself, not a copy of its value.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global1, ref global1); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global2, ref global2); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global3, ref global3); 
		// condition is placed between global3 and global4, so the calls do not follow the
		// numbering of the names. They simply run top to bottom in the order written here.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_condition, ref condition); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global4, ref global4); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global5, ref global5); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global6, ref global6); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global7, ref global7); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global8, ref global8); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global9, ref global9); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global10, ref global10); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global11, ref global11); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global12, ref global12); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global13, ref global13); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global14, ref global14); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global15, ref global15); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global16, ref global16); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global17, ref global17); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global18, ref global18); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global19, ref global19); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global20, ref global20); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global21, ref global21); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global22, ref global22); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global23, ref global23); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global24, ref global24); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global25, ref global25); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global26, ref global26); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global27, ref global27); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global28, ref global28); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global29, ref global29); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global30, ref global30); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global31, ref global31); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global32, ref global32); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global33, ref global33); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global34, ref global34); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global35, ref global35); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global36, ref global36); 
		// This method reads none of the fields it passes, so nothing in its own code depends on
		// car being handled before cdr or after global36. A new pair can go on any line, as long
		// as it keeps the symbol_X and X match and stays after the assignment to __global_context.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_car, ref car); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_cdr, ref cdr); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global37, ref global37); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global38, ref global38); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global39, ref global39); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global40, ref global40); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global41, ref global41); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global42, ref global42); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global43, ref global43); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global44, ref global44); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global45, ref global45); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global46, ref global46); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global47, ref global47); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global48, ref global48); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global49, ref global49); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global50, ref global50); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global51, ref global51); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global52, ref global52); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global53, ref global53); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global54, ref global54); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global55, ref global55); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global56, ref global56); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global57, ref global57); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global58, ref global58); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global59, ref global59); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global60, ref global60); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global61, ref global61); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global62, ref global62); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global63, ref global63); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global64, ref global64); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global65, ref global65); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global66, ref global66); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global67, ref global67); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global68, ref global68); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global69, ref global69); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global70, ref global70); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global71, ref global71); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global72, ref global72); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global73, ref global73); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global74, ref global74); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global75, ref global75); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global76, ref global76); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global77, ref global77); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global78, ref global78); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global79, ref global79); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global80, ref global80); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global81, ref global81); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global82, ref global82); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global83, ref global83); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global84, ref global84); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global85, ref global85); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global86, ref global86); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global87, ref global87); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global88, ref global88); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global89, ref global89); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global90, ref global90); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global91, ref global91); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global92, ref global92); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global93, ref global93); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global94, ref global94); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global95, ref global95); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global96, ref global96); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global97, ref global97); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global98, ref global98); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global99, ref global99); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global100, ref global100); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global101, ref global101); 
		// The @ prefix keeps not readable as a plain identifier wherever the language treats it as
		// a contextual keyword. The symbol field keeps its prefix-free name, symbol_not.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_not, ref @not); 
		// cons follows the same single-call pattern as every other pair. No field gets two calls
		// in this method, so each one is initialized once per successful run.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_cons, ref cons); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global102, ref global102); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global103, ref global103); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global104, ref global104); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global105, ref global105); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global106, ref global106); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global107, ref global107); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global108, ref global108); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global109, ref global109); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global110, ref global110); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global111, ref global111); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global112, ref global112); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global113, ref global113); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global114, ref global114); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global115, ref global115); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global116, ref global116); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global117, ref global117); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global118, ref global118); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global119, ref global119); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global120, ref global120); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global121, ref global121); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global122, ref global122); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global123, ref global123); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global124, ref global124); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global125, ref global125); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global126, ref global126); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global127, ref global127); 
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global128, ref global128); 
		// This is the last of the 134 calls, running from global1 through global129 plus
		// condition, car, cdr, not and cons. Nothing marks completion after it: __global_context
		// was already non-null before the first call, so its value cannot tell a caller whether
		// this line has been reached.
		RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, symbol_global129, ref global129); 
	}
}
