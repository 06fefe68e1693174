[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleSymbolDictionary :
     IronScheme.Scripting.CustomSymbolDictionary, 
    IronScheme.Scripting.IModuleDictionaryInitialization {
    /// <summary>
    /// Swaps the value held by the callable in pio with the value saved in pip, using the
    /// CallbackState stored on the caller's scope. pio is called with no arguments to read its
    /// current value, then called with pip to install the saved one, and the old value is kept in
    /// pip. Calling it twice restores the start: if pio holds A and pip holds B, one call leaves
    /// pio holding B and pip holding A, and a second call puts A back in pio.
    /// </summary>
    private static object SwapStoredValue(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        // The state comes from the scope's storage, not from a field or argument, so every closure
        // run on this scope shares the same pio/pip pair and sees the value left by the last swap.
        CallbackState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<CallbackState>(scope);
        // The read has to come before the install below. Reversed, the read would return pip's
        // value, and the old value of pio would be lost instead of being saved.
        object current = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pio).Call();
        // The result of the installing call is ignored. If pio is null or not a Callable, the
        // RequiresNotNull check fails here as it did on the read, and pip is left unchanged.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pio).Call(state.pip);
        object value = current;
        // pip is written only after both calls on pio return. If the install call throws, pip
        // still holds the value it had, so the state does not show a swap that never happened.
        state.pip = value;
        // The swap is done for its side effects, so the caller gets the unspecified value and
        // never the old or new value.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Splits the result of mgi(pim) into two values and passes them, followed by pin from the same
    /// CallbackState, to the callable in hbl.
    /// </summary>
    private static object nxq(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        CallbackState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<CallbackState>(scope);
        // Temp assignment for multiple return values
        object[] values = IronScheme.Runtime.Helpers.WrapValue(mgi(state.pim)).ToArray(2);
        // ToArray(2) fixes the array at two slots, so both indexes are in range whatever mgi
        // returned. Position 0 becomes the first argument to hbl and position 1 the second.
        object first = values[0];
        object second = values[1];
        // End temp assignment for multiple return values
        object secondValue = second;
        // The two locals are assigned in reverse order, but that changes nothing: firstValue is
        // still values[0] and secondValue is still values[1].
        object firstValue = first;
        // hbl is a field and is called without a null check, so its value when nxq runs decides
        // the outcome. pin always goes last, after the two unpacked values. For example, if mgi
        // yields the values 3 and 4 and pin holds p, the call is hbl(3, 4, p).
        return hbl.Call(firstValue, secondValue, state.pin);
    }
    /// <summary>
    /// Four swaps in a fixed order. Each pje..pjh value is swapped with its saved partner pji..pjl.
    /// Each pair follows the same read, install, store-back order as SwapStoredValue. Running it twice restores
    /// all four values. The swaps run one after another, so if one of them throws, the earlier ones
    /// stay swapped and the later ones do not.
    /// </summary>
    private static object SwapStoredValues(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        // The SequenceState is fetched from the scope. Any other method that reads SequenceState
        // from the same scope, such as nxs or SwapOtherStoredValues, works on this object and sees
        // whatever these swaps leave in pji..pjl.
        SequenceState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<SequenceState>(scope);
        // This read happens before pje is given pji. Without that order, the value saved back into
        // pji would be the one just installed, and the pair would not swap.
        object first = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pje).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pje).Call(state.pji);
        // One local, value, is reused for every pair. At each store-back it holds only the read
        // taken just before for that pair, so no value moves from one pair into another.
        object value = first;
        state.pji = value;
        // The second pair starts only after the first has finished its store-back. An exception
        // from pjf's calls leaves pje and pji already swapped.
        object second = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjf).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjf).Call(state.pjj);
        value = second;
        state.pjj = value;
        // Third pair, pjg with pjk, uses the same read, install and store-back steps.
        object third = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjg).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjg).Call(state.pjk);
        value = third;
        state.pjk = value;
        // Last pair, pjh with pjl. A failure here leaves the first three pairs swapped and this
        // one as it was.
        object fourth = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjh).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pjh).Call(state.pjl);
        value = fourth;
        state.pjl = value;
        // Like SwapStoredValue, this returns the unspecified value, so callers cannot learn the
        // swapped values from it.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Calls mfo with pjd from the scope's SequenceState as the first argument and null in the
    /// other two argument positions.
    /// </summary>
    private static object nxs(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        // This reads the same kind of scope storage that both four-way swap methods change, so pjd
        // is read as it stands at the moment of the call, not copied earlier.
        SequenceState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<SequenceState>(scope);
        // Both extra arguments are always null here. Whatever mfo does with absent values is what
        // nxs gets, and mfo's result is returned as is.
        return mfo(state.pjd, null, null);
    }
    /// <summary>
    /// The same four-way swap as SwapStoredValues, over piv..piy and their saved partners piz..pjc. The order
    /// and partial-failure behaviour are the same: pairs already swapped stay swapped if a later
    /// call throws.
    /// </summary>
    private static object SwapOtherStoredValues(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        // The scope's SequenceState also holds pjd and the pir..piu fields used by nxs and nxv.
        // The fields swapped here, piv..piy and piz..pjc, do not overlap with them or with
        // pje..pjl.
        SequenceState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<SequenceState>(scope);
        // Read first, then install, the same as in the other swap methods. Otherwise the saved
        // value in piz would be lost.
        object first = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piv).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piv).Call(state.piz);
        object value = first;
        state.piz = value;
        // Second pair, piw with pja. It runs only after the first pair's store-back has finished.
        object second = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piw).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piw).Call(state.pja);
        value = second;
        state.pja = value;
        // Third pair, pix with pjb.
        object third = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pix).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.pix).Call(state.pjb);
        value = third;
        state.pjb = value;
        // Last pair, piy with pjc. If an earlier pair threw, control never gets here and this pair
        // is not swapped.
        object fourth = IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piy).Call();
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(state.piy).Call(state.pjc);
        value = fourth;
        state.pjc = value;
        // Returns the unspecified value. The swap results are kept only in the SequenceState.
        return IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Calls mgm with three fields of the scope's SequenceState, all read when nxv runs.
    /// </summary>
    private static object nxv(IronScheme.Scripting.CodeContext context) {
        IronScheme.Scripting.Scope scope = context.Scope;
        SequenceState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<SequenceState>(scope);
        // The order of the arguments is piu, pir, pit, not the order of the field names, and pis
        // is not passed. Changing the order changes which value mgm gets in each position.
        return mgm(state.piu, state.pir, state.pit);
    }
    /// <summary>
    /// The argument x is ignored. The result is always whatever mim returns for null, so every call
    /// gets the same input to mim.
    /// </summary>
    private static object nxw(object x) {
        return mim(null);
    }
    /// <summary>
    /// Of the twelve values, only name, item6, item4 and item3 are used. They are put into a new
    /// list in that order and passed to mim. The context and the other eight values, including ver
    /// and id, are ignored.
    /// </summary>
    private static object nxx(IronScheme.Scripting.CodeContext context, object item1, object item2, object item3, object item4, object item5, object item6, object item7, object item8, object item9, object ver, object name, object id) {
        // The list order is set by this call, not by the parameter order. With name = n, item6 =
        // f, item4 = d and item3 = c, mim receives (n f d c).
        return mim(IronScheme.Runtime.Builtins.List(name, item6, item4, item3));
    }
    /// <summary>
    /// Array form of nxx. It spreads the first twelve elements into the fixed-arity overload by
    /// position. args must hold at least twelve elements, or the indexing throws
    /// IndexOutOfRangeException before anything runs. Extra elements are ignored.
    /// </summary>
    private static object nxx(IronScheme.Scripting.CodeContext context, object[] args) {
        // By position, args[10] becomes name and args[5], args[3] and args[2] become item6, item4
        // and item3. So for an array of twelve elements, mim receives the list (args[10] args[5]
        // args[3] args[2]).
        return nxx(context, args[0], args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9], args[10], args[11]);
    }
    /// <summary>
    /// Splits the pair x into its head and rest and passes them to lzy with the false value first.
    /// </summary>
    private static object nxy(object x) {
        // The rest comes before the head in the call. For x = (a b c), lzy receives false, (b c),
        // a. x must be a pair for Car and Cdr to apply.
        return lzy(IronScheme.Scripting.RuntimeHelpers.False, IronScheme.Runtime.Builtins.Cdr(x), IronScheme.Runtime.Builtins.Car(x));
    }
    /// <summary>
    /// The argument is ignored and the current value of the static field gsv is returned. The
    /// result depends only on what gsv holds when the call happens.
    /// </summary>
    private static object nya(object x) {
        return gsv;
    }
    /// <summary>
    /// Takes x apart as a head, a second element and the remaining tail. It passes the head and a
    /// new three-element list to miv.
    /// </summary>
    private static object nyb(IronScheme.Scripting.CodeContext context, object x) {
        object head = IronScheme.Runtime.Builtins.Car(x);
        object rest = IronScheme.Runtime.Builtins.Cdr(x);
        // This Car works on the rest of x, so x must have at least two elements. A one-element
        // list leaves rest empty, and there is no pair here to take the Car of.
        object second = IronScheme.Runtime.Builtins.Car(rest);
        object tail = IronScheme.Runtime.Builtins.Cdr(rest);
        // The tail is placed as a single list element, not spliced in, and hmn sits between second
        // and tail. For x = (a b c d), miv receives a and the list (b hmn (c d)). For x = (a b),
        // the tail is the empty list and becomes the third element.
        return miv(head, IronScheme.Runtime.Builtins.List(second, hmn, tail));
    }
    /// <summary>
    /// Like nya, it ignores its argument and returns whatever gsv holds at the time of the call.
    /// </summary>
    private static object nyc(object x) {
        return gsv;
    }
    /// <summary>
    /// Runs a fixed series of registration calls at top level. It makes one call through ika and
    /// then passes a series of sixteen-element arrays to the callable in hec, one at a time in
    /// source order. The calls run one after another with no handling, so if any call throws, the
    /// registrations before it have already been made and the ones after it are never made.
    /// </summary>
    public static object RegisterLibraries() {
        // The first step builds a hashtable from the list in ikb, passes it through nyd, and hands
        // the result to the callable in ika before any hec call. ikb is cast to Cons, so a value
        // of another type throws InvalidCastException here and no hec registration runs. The
        // result of this call is discarded.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(ika.CurrentValue).Call(nyd(IronScheme.Runtime.Builtins.MakePrimlocHashtable((IronScheme.Runtime.Cons)ikb)));
        // Every hec call uses the same layout. Slots 0, 1 and 6 hold fields. Slot 2 is a field
        // only in a middle group of the calls. Slots 3 to 5 and 13 are null. Slots 8 and 9 both
        // hold ekz.CurrentValue. Slots 10 to 12 and 15 are false, and slot 14 is true or false
        // depending on the entry. For this first entry, slot 14 is true.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ixv, 
                    ixw, 
                    null, 
                    null, 
                    null, 
                    null, 
                    ixx, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // hec.CurrentValue and ekz.CurrentValue are read again for each array and are not cached,
        // so each call uses the values they hold at that moment. This entry and the next three
        // have false in slot 14.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kgj, 
                    kgk, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kgl, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kgq, 
                    kgr, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kgt, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    khc, 
                    khd, 
                    null, 
                    null, 
                    null, 
                    null, 
                    khf, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    khk, 
                    khl, 
                    null, 
                    null, 
                    null, 
                    null, 
                    khn, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // This entry has true in slot 14 again, as do the two after it, but slot 2 is still null.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kjo, 
                    kjp, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kjr, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    knc, 
                    knd, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kng, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kni, 
                    knj, 
                    null, 
                    null, 
                    null, 
                    null, 
                    knm, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // These two entries return to false in slot 14, with slot 2 null, the same as the earlier
        // false group.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kor, 
                    kos, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kot, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kou, 
                    kov, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kow, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // A new group starts here: slot 2 holds a field, and slot 14 is true. This entry and each
        // one after it, up to the one that adds kwt in slot 7, follow this pattern and change only
        // the three fields in slots 0, 1, 2 and the one in slot 6.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    koz, 
                    kpa, 
                    kpb, 
                    null, 
                    null, 
                    null, 
                    kpc, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kpd, 
                    kpe, 
                    kpg, 
                    null, 
                    null, 
                    null, 
                    kph, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kpi, 
                    kpj, 
                    kpl, 
                    null, 
                    null, 
                    null, 
                    kpm, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kpn, 
                    kpo, 
                    kpp, 
                    null, 
                    null, 
                    null, 
                    kpq, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kpr, 
                    kps, 
                    kpu, 
                    null, 
                    null, 
                    null, 
                    kpv, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kpw, 
                    kpx, 
                    kpz, 
                    null, 
                    null, 
                    null, 
                    kqa, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqb, 
                    kqc, 
                    kqe, 
                    null, 
                    null, 
                    null, 
                    kqf, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // Same pattern as the group above: slot 2 is filled and slot 14 is true. Only the four
        // fields change.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqg, 
                    kqh, 
                    kqi, 
                    null, 
                    null, 
                    null, 
                    kqj, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqk, 
                    kql, 
                    kqm, 
                    null, 
                    null, 
                    null, 
                    kqn, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqo, 
                    kqp, 
                    kqr, 
                    null, 
                    null, 
                    null, 
                    kqs, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqt, 
                    kqu, 
                    kqw, 
                    null, 
                    null, 
                    null, 
                    kqx, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kqy, 
                    kqz, 
                    krb, 
                    null, 
                    null, 
                    null, 
                    krc, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    krd, 
                    kre, 
                    krh, 
                    null, 
                    null, 
                    null, 
                    kri, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    krj, 
                    krk, 
                    krm, 
                    null, 
                    null, 
                    null, 
                    krn, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kro, 
                    krp, 
                    krr, 
                    null, 
                    null, 
                    null, 
                    krs, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    krt, 
                    kru, 
                    krw, 
                    null, 
                    null, 
                    null, 
                    krx, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // The filled-slot-2, true-in-slot-14 pattern continues through these entries. Each array
        // is a new allocation, so the same slot layout is built again on every call.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kry, 
                    krz, 
                    ksc, 
                    null, 
                    null, 
                    null, 
                    ksd, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kse, 
                    ksf, 
                    ksh, 
                    null, 
                    null, 
                    null, 
                    ksi, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ksj, 
                    ksk, 
                    ksm, 
                    null, 
                    null, 
                    null, 
                    ksn, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kso, 
                    ksp, 
                    ksr, 
                    null, 
                    null, 
                    null, 
                    kss, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kst, 
                    ksu, 
                    ksw, 
                    null, 
                    null, 
                    null, 
                    ksx, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ksy, 
                    ksz, 
                    ktb, 
                    null, 
                    null, 
                    null, 
                    ktc, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ktd, 
                    kte, 
                    ktg, 
                    null, 
                    null, 
                    null, 
                    kth, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kti, 
                    ktj, 
                    ktl, 
                    null, 
                    null, 
                    null, 
                    ktm, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ktn, 
                    kto, 
                    ktq, 
                    null, 
                    null, 
                    null, 
                    ktr, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // Last entry of the group with slot 2 filled.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kts, 
                    ktt, 
                    ktv, 
                    null, 
                    null, 
                    null, 
                    ktw, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.True, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // This is the only entry shown that puts a value, kwt, in slot 7. Slot 2 is back to null
        // and slot 14 is false. Its result, like the others except the final one, is discarded.
        IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    ktx, 
                    kty, 
                    null, 
                    null, 
                    null, 
                    null, 
                    ktz, 
                    kwt, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
        // Whatever hec returns for this last registration becomes the return value of RegisterLibraries. The
        // results of the earlier calls are discarded.
        return IronScheme.Runtime.Helpers.RequiresNotNull<IronScheme.Runtime.Callable>(hec.CurrentValue).Call(new object[] {
                    kwv, 
                    kww, 
                    null, 
                    null, 
                    null, 
                    null, 
                    kwy, 
                    null, 
                    ekz.CurrentValue, 
                    ekz.CurrentValue, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    null, 
                    IronScheme.Scripting.RuntimeHelpers.False, 
                    IronScheme.Scripting.RuntimeHelpers.False});
    }
    /// <summary>
    /// Calls lde with pjt from the scope's PredicateState, the argument x and the false value, in
    /// that order.
    /// </summary>
    private static object nye(IronScheme.Scripting.CodeContext context, object x) {
        IronScheme.Scripting.Scope scope = context.Scope;
        // pjt comes from PredicateState, not from the SequenceState or CallbackState used above,
        // so the swap methods in this class do not change the value read here.
        PredicateState state = IronScheme.Scripting.RuntimeHelpers.GetStorageData<PredicateState>(scope);
        // x goes in the middle position and false is always the third argument. For example, with
        // pjt holding p and x = 5, the call is lde(p, 5, false). Whatever lde returns is passed
        // back unchanged.
        return lde(state.pjt, x, IronScheme.Scripting.RuntimeHelpers.False);
    }
}
