[global::System.Runtime.InteropServices.ComVisibleAttribute(true)]
public partial class ModuleSymbolDictionary : global::IronScheme.Scripting.CustomSymbolDictionary, global::IronScheme.Scripting.IModuleDictionaryInitialization {
    /// <summary>
    /// Fills a window of the byte array in state.odb from the stream in state.oda, starting at
    /// offset state.odc and aiming for state.odd bytes. A single Stream.Read may return fewer bytes
    /// than asked, so the method keeps reading until the window is full or the stream reports its
    /// end. It returns the count read as a boxed int, or the eof object when nothing was read. odc
    /// and odd are unboxed with (int), so both must hold boxed ints.
    /// </summary>
    private static object ReadBytesFromStream(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.BlockReadState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.BlockReadState>(scope);

        // The first read is kept out of the loop so that its zero result can be told apart.
        // Stream.Read returns 0 only at end of stream or when asked for zero bytes, so a zero here
        // gives the caller the eof object rather than a count of 0. With odd equal to 0 the
        // request is for zero bytes, so that case also takes this eof path.
        int firstCount = ((global::System.IO.Stream)state.oda).Read(((byte[])(state.odb)), ((int)state.odc), ((int)state.odd));
        if (firstCount == 0) {
            return global::IronScheme.Runtime.Builtins.EofObject();
        }
        // total counts the bytes already placed in the window. Each further read starts at odc +
        // total and asks for odd - total, so reads never overlap and never run past the end of the
        // window.
        int total = firstCount;
        while (true) {
            // This check comes before each further read, so a first read that already filled the
            // window returns at once without touching the stream again.
            if (total == ((int)state.odd)) {
                return global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(total);
            }
            // Example: odd = 10 and the first read gave 4. This read targets offset odc + 4 for up
            // to 6 bytes. If 6 come back, total becomes 10 and the next check returns 10. If only
            // 2 come back, total is 6 and the loop asks for the remaining 4.
            int count = ((global::System.IO.Stream)state.oda).Read(((byte[])(state.odb)), total + ((int)state.odc), ((int)state.odd) - total);
            // A zero count means the stream ended part way through the window. Here total already
            // holds the first read's non-zero count, so the bytes gathered so far come back as a
            // short count, for example 4 of the 10 requested.
            if (count == 0) {
                if (total != 0) {
                    return global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(total);
                }
                return global::IronScheme.Runtime.Builtins.EofObject();
            }
            // Every read asks for at most odd - total bytes, so the running sum never exceeds odd
            // and the equality check at the loop head is always reached.
            int sum = count + total;
            total = sum;
        }
    }
    /// <summary>
    /// Calls lpl with evb and the stream in state.odf only when condition counts as true under
    /// Builtins.IsTrue. Otherwise it does nothing and returns the unspecified value. The other
    /// ApplyTo methods here follow the same shape, each with its own static field and state field.
    /// </summary>
    private static object ApplyToByteStream(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteStreamState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteStreamState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evb, state.odf);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Drains the stream in state.odf one byte at a time with ReadByte, which yields -1 at end of
    /// stream and 0 to 255 otherwise. Each byte is boxed and consed onto the front of the list, so
    /// the list grows newest first: bytes 1, 2, 3 build (3 2 1), and lfm and then lky are applied
    /// to it. If the stream ends before any byte is read, the eof object is returned instead of a
    /// list.
    /// </summary>
    private static object ReadAllBytesAsList(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteStreamState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteStreamState>(scope);
        // null serves as the empty list. Because it stays null until the first byte arrives, the
        // end-of-stream check can tell an empty stream apart from one that gave at least one byte.
        object bytes = null;
        while (true) {
            int value = ((global::System.IO.Stream)state.odf).ReadByte();
            if (value == -1) {
                if (bytes == null) {
                    return global::IronScheme.Runtime.Builtins.EofObject();
                }
                return global::ModuleSymbolDictionary.lky(global::ModuleSymbolDictionary.lfm(bytes));
            }
            // The cons makes the new byte the head and keeps the earlier bytes as its tail. The
            // list is therefore in reverse reading order until lfm is applied.
            global::IronScheme.Runtime.Cons cell = new global::IronScheme.Runtime.Cons(global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(value), bytes);
            bytes = cell;
        }
    }
    /// <summary>
    /// Same test as ApplyToByteStream, but when condition is true it calls lpl with evd and the
    /// stream held in state.odh of a ByteWriterState.
    /// </summary>
    private static object ApplyToSecondByteStream(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteWriterState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evd, state.odh);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Same byte drain as ReadAllBytesAsList, but it reads the stream in state.odh. It likewise
    /// builds the list newest first, applies lfm and then lky, and returns the eof object for a
    /// stream that is already at its end.
    /// </summary>
    private static object ReadAllBytesFromSecondStream(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteWriterState>(scope);
        object bytes = null;
        while (true) {
            int value = ((global::System.IO.Stream)state.odh).ReadByte();
            if (value == -1) {
                if (bytes == null) {
                    return global::IronScheme.Runtime.Builtins.EofObject();
                }
                return global::ModuleSymbolDictionary.lky(global::ModuleSymbolDictionary.lfm(bytes));
            }
            global::IronScheme.Runtime.Cons cell = new global::IronScheme.Runtime.Cons(global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(value), bytes);
            bytes = cell;
        }
    }
    /// <summary>
    /// When condition is true, calls lpl with evf and the TextReader held in state.odj. Otherwise
    /// it returns the unspecified value.
    /// </summary>
    private static object ApplyToCharReader(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.TextReaderState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.TextReaderState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evf, state.odj);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Reads one character from the TextReader in state.odj. TextReader.Read returns -1 at end of
    /// input and otherwise a UTF-16 code unit as a non-negative int. That int is boxed and passed
    /// to leq; it is not cast to char here.
    /// </summary>
    private static object ReadCharFromReader(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.TextReaderState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.TextReaderState>(scope);

        int ch = ((global::System.IO.TextReader)state.odj).Read();
        if (ch == -1) {
            return global::IronScheme.Runtime.Builtins.EofObject();
        }
        return global::ModuleSymbolDictionary.leq(global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(ch));
    }
    /// <summary>
    /// When condition is true, calls lpl with evi and the writer held in state.odl. Otherwise it
    /// returns the unspecified value.
    /// </summary>
    private static object ApplyToTextWriter(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.TextWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.TextWriterState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evi, state.odl);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// When condition is true, calls lpl with evm and the reader held in state.odo. That is the
    /// same reader ReadAllText drains.
    /// </summary>
    private static object ApplyToTextReaderAll(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.TextReadAllState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.TextReadAllState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evm, state.odo);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Reads all remaining text from the reader in odo. An empty result, at the end of input, is
    /// turned into the eof object.
    /// </summary>
    private static object ReadAllText(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.TextReadAllState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.TextReadAllState>(scope);

        // ReadToEnd consumes everything left. A later call on the same reader gets an empty
        // string, which the check below turns into the eof object.
        string text = ((global::System.IO.TextReader)state.odo).ReadToEnd();
        if (text.Length == 0) {
            return global::IronScheme.Runtime.Builtins.EofObject();
        }
        return text;
    }
    /// <summary>
    /// When condition is true, calls lpl with evo and the reader held in state.odq, the reader
    /// ReadLineFromReader uses. Otherwise it returns the unspecified value.
    /// </summary>
    private static object ApplyToLineReader(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.LineReaderState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.LineReaderState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.evo, state.odq);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Reads one line from the TextReader in state.odq. ReadLine returns null only at end of input,
    /// while a blank line comes back as an empty string. Blank lines are therefore returned as "",
    /// and only the real end becomes the eof object. The line terminator is not included in the
    /// returned string.
    /// </summary>
    private static object ReadLineFromReader(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.LineReaderState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.LineReaderState>(scope);

        string line = ((global::System.IO.TextReader)state.odq).ReadLine();
        if (line == null) {
            return global::IronScheme.Runtime.Builtins.EofObject();
        }
        return line;
    }
    /// <summary>
    /// Takes the bytes held by state.ods as an array and then sets its length to zero, so each call
    /// returns only what was written since the previous call. The order matters: truncating first
    /// would leave nothing to return.
    /// </summary>
    private static object TakeBytesFromBuffer(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.MemoryBufferState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.MemoryBufferState>(scope);

        byte[] bytes = state.ods.ToArray();
        // SetLength takes a long, and Convert.ToInt64(0) supplies 0L.
        state.ods.SetLength(global::System.Convert.ToInt64(0));
        return bytes;
    }
    private static object ApplyToByteWriter(global::IronScheme.Scripting.CodeContext context, object condition) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteSinkState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteSinkState>(scope);

        if (global::IronScheme.Runtime.Builtins.IsTrue(condition)) {
            return global::ModuleSymbolDictionary.lpl(global::ModuleSymbolDictionary.ewc, state.odu);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Writes the single byte in state.odv to the stream in state.odu. The (byte) cast on an object
    /// is an unboxing, so odv must hold a boxed byte. A boxed int of the same value would raise
    /// InvalidCastException.
    /// </summary>
    private static object WriteByteToStream(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ByteSinkState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ByteSinkState>(scope);

        ((global::System.IO.Stream)state.odu).WriteByte(((byte)(state.odv)));
        // Writing produces no result value, so the unspecified value is returned.
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Returns whatever GetBuffer gives for the IronScheme StringWriter stored in state.odx. The
    /// explicit cast fails if odx holds any other type.
    /// </summary>
    private static object GetStringWriterText(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.StringWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.StringWriterState>(scope);

        object writer = state.odx;
        return ((global::IronScheme.Runtime.StringWriter)writer).GetBuffer();
    }
    /// <summary>
    /// Creates port-related procedures and binds each one to its global symbol. Each step first
    /// stores a closure in a static field (exf, exg and so on) and then passes that field to
    /// SetSymbolValueFast with a symbol field (exs, ext and so on). The static field and the symbol
    /// therefore refer to the same closure. Closure.Create fixes one arity. CreateCase pairs each
    /// delegate with the arity at the same index in the int array, so both arrays must keep the
    /// same length and order.
    /// </summary>
    public static object RegisterPortPrimitives() {
        // lqt is wrapped as a closure that takes exactly one argument.
        global::ModuleSymbolDictionary.exf = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lqt), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.exs, global::ModuleSymbolDictionary.exf);
        global::ModuleSymbolDictionary.exg = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lqu), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ext, global::ModuleSymbolDictionary.exg);
        // mmx can be called with zero or one argument: the CallTarget0 at index 0 matches arity 0,
        // and the CallTarget1 at index 1 matches arity 1.
        global::ModuleSymbolDictionary.exh = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget0(global::ModuleSymbolDictionary.mmx),
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mmx)}, new int[] {
                    0,
                    1});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.exv, global::ModuleSymbolDictionary.exh);
        // mmy has the same two arities as mmx, zero and one.
        global::ModuleSymbolDictionary.exi = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget0(global::ModuleSymbolDictionary.mmy),
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mmy)}, new int[] {
                    0,
                    1});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.exx, global::ModuleSymbolDictionary.exi);
        // mmz can be called with one or two arguments, again paired by index with the arity array
        // 1, 2.
        global::ModuleSymbolDictionary.exj = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mmz),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mmz)}, new int[] {
                    1,
                    2});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.exz, global::ModuleSymbolDictionary.exj);
        // lqv, lqw, lqx and lqy each become a closure that takes exactly two arguments.
        global::ModuleSymbolDictionary.exk = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lqv), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eyb, global::ModuleSymbolDictionary.exk);
        global::ModuleSymbolDictionary.exl = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lqw), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eyd, global::ModuleSymbolDictionary.exl);
        global::ModuleSymbolDictionary.exm = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lqx), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eyf, global::ModuleSymbolDictionary.exm);
        global::ModuleSymbolDictionary.exn = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lqy), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eyh, global::ModuleSymbolDictionary.exn);
        // mna, like mmx and mmy, can be called with zero or one argument.
        global::ModuleSymbolDictionary.exo = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget0(global::ModuleSymbolDictionary.mna),
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mna)}, new int[] {
                    0,
                    1});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eyj, global::ModuleSymbolDictionary.exo);
        // This method returns only after all bindings are made, with the unspecified value.
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Trades a value with the callable in state.oea. It calls oea with no arguments to get a
    /// value, calls oea with oeb, and then stores the first value in oeb. If oea returns its
    /// current value with no arguments and takes a new one with one, then starting from A in oea
    /// and B in oeb, one call leaves B in oea and A in oeb. A second call swaps them back, so calls
    /// made in pairs restore the first state.
    /// </summary>
    private static object CallAndSaveValue(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.CallableThunkState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.CallableThunkState>(scope);

        // The no-argument call comes first, so its result is captured before oea is called with
        // oeb.
        object previous = global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oea).Call();
        global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oea).Call(state.oeb);
        object saved = previous;
        // oeb is overwritten only after the call with the old oeb has completed. If that call
        // throws, oeb keeps its earlier value.
        state.oeb = saved;
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Returns the boxed false value and reads no state.
    /// </summary>
    private static object ReturnFalse(global::IronScheme.Scripting.CodeContext context) {
        return global::IronScheme.Scripting.RuntimeHelpers.False;
    }
    /// <summary>
    /// Calls the callable in state.odz with no arguments and returns its result unchanged.
    /// </summary>
    private static object InvokeStoredCallable(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.CallableThunkState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.CallableThunkState>(scope);

        return global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.odz).Call();
    }
    /// <summary>
    /// Reads CurrentValue of the static exq at call time, calls it with no arguments, and passes
    /// the result to lot. A change to exq's current value between calls is therefore picked up.
    /// </summary>
    private static object InvokeParameterValue(global::IronScheme.Scripting.CodeContext context) {
        return global::ModuleSymbolDictionary.lot(global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(global::ModuleSymbolDictionary.exq.CurrentValue).Call());
    }
    /// <summary>
    /// Same exchange as CallAndSaveValue, on a CallableThunkAltState: the callable in oee and the
    /// saved value in oef.
    /// </summary>
    private static object CallAndSaveValueAlt(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.CallableThunkAltState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.CallableThunkAltState>(scope);

        object previous = global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oee).Call();
        global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oee).Call(state.oef);
        object saved = previous;
        state.oef = saved;
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Returns the boxed false value and reads no state.
    /// </summary>
    private static object ReturnFalseAlt(global::IronScheme.Scripting.CodeContext context) {
        return global::IronScheme.Scripting.RuntimeHelpers.False;
    }
    /// <summary>
    /// Counterpart of InvokeStoredCallable: calls the callable in state.oed with no arguments and
    /// returns the result.
    /// </summary>
    private static object InvokeStoredCallableAlt(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.CallableThunkAltState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.CallableThunkAltState>(scope);

        return global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oed).Call();
    }
    /// <summary>
    /// Counterpart of InvokeParameterValue: calls the current value of exr with no arguments and
    /// passes the result to lou.
    /// </summary>
    private static object InvokeSecondParameterValue(global::IronScheme.Scripting.CodeContext context) {
        return global::ModuleSymbolDictionary.lou(global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(global::ModuleSymbolDictionary.exr.CurrentValue).Call());
    }
    /// <summary>
    /// Returns the boxed false value and reads no state.
    /// </summary>
    private static object ReturnFalseSecond(global::IronScheme.Scripting.CodeContext context) {
        return global::IronScheme.Scripting.RuntimeHelpers.False;
    }
    /// <summary>
    /// Calls the callable in state.oeh with the single argument state.oei and returns its result.
    /// </summary>
    private static object InvokeWithArgument(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ArgumentCallState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ArgumentCallState>(scope);

        return global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oeh).Call(state.oei);
    }
    /// <summary>
    /// Passes state.oei straight to lot without calling oeh. InvokeParameterValue, by contrast,
    /// passes lot the result of calling exq's current value.
    /// </summary>
    private static object ConvertArgumentValue(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ArgumentCallState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ArgumentCallState>(scope);

        return global::ModuleSymbolDictionary.lot(state.oei);
    }
    /// <summary>
    /// Returns the boxed false value and reads no state.
    /// </summary>
    private static object ReturnFalseThird(global::IronScheme.Scripting.CodeContext context) {
        return global::IronScheme.Scripting.RuntimeHelpers.False;
    }
    /// <summary>
    /// Calls the callable in state.oek with state.oel and returns its result.
    /// </summary>
    private static object InvokeWithStoredArgument(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ArgumentCallAltState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ArgumentCallAltState>(scope);

        return global::IronScheme.Runtime.Helpers.RequiresNotNull<global::IronScheme.Runtime.Callable>(state.oek).Call(state.oel);
    }
    /// <summary>
    /// Passes state.oel straight to lou, as ConvertArgumentValue does with lot.
    /// </summary>
    private static object ConvertStoredArgument(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ArgumentCallAltState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ArgumentCallAltState>(scope);

        return global::ModuleSymbolDictionary.lou(state.oel);
    }
    /// <summary>
    /// Creates the typed vector procedures and binds each one to a symbol, storing it in a static
    /// field first as in RegisterPortPrimitives. Each TypedClosure wraps a typed Func, so its
    /// generic arguments fix the parameter and result types. The first group works on double[] and
    /// the second on int[].
    /// </summary>
    public static object RegisterVectorPrimitives() {
        // ezb is bound to the unspecified value, not to a procedure.
        global::ModuleSymbolDictionary.eyk = global::IronScheme.Runtime.Builtins.Unspecified;
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezb, global::ModuleSymbolDictionary.eyk);
        // lqz takes any object and returns a bool. lrh has the same shape for the int[] group.
        global::ModuleSymbolDictionary.eyl = new global::IronScheme.Runtime.Typed.TypedClosure<object, bool>(new global::IronScheme.Runtime.Typed.Func<object, bool>(global::ModuleSymbolDictionary.lqz));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezc, global::ModuleSymbolDictionary.eyl);
        // The double[] group: lra takes (double[], int) and returns double. lrb takes (double[],
        // int, double). lrc builds a double[] from an int. lrd returns an int. lre and lrf convert
        // between double[] and Cons. lrg takes (double[], double).
        global::ModuleSymbolDictionary.eym = new global::IronScheme.Runtime.Typed.TypedClosure<double[], int, double>(new global::IronScheme.Runtime.Typed.Func<double[], int, double>(global::ModuleSymbolDictionary.lra));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.eze, global::ModuleSymbolDictionary.eym);
        global::ModuleSymbolDictionary.eyn = new global::IronScheme.Runtime.Typed.TypedClosure<double[], int, double, object>(new global::IronScheme.Runtime.Typed.Func<double[], int, double, object>(global::ModuleSymbolDictionary.lrb));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezg, global::ModuleSymbolDictionary.eyn);
        global::ModuleSymbolDictionary.eyo = new global::IronScheme.Runtime.Typed.TypedClosure<int, double[]>(new global::IronScheme.Runtime.Typed.Func<int, double[]>(global::ModuleSymbolDictionary.lrc));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezi, global::ModuleSymbolDictionary.eyo);
        global::ModuleSymbolDictionary.eyp = new global::IronScheme.Runtime.Typed.TypedClosure<double[], int>(new global::IronScheme.Runtime.Typed.Func<double[], int>(global::ModuleSymbolDictionary.lrd));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezj, global::ModuleSymbolDictionary.eyp);
        global::ModuleSymbolDictionary.eyq = new global::IronScheme.Runtime.Typed.TypedClosure<double[], global::IronScheme.Runtime.Cons>(new global::IronScheme.Runtime.Typed.Func<double[], global::IronScheme.Runtime.Cons>(global::ModuleSymbolDictionary.lre));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezk, global::ModuleSymbolDictionary.eyq);
        global::ModuleSymbolDictionary.eyr = new global::IronScheme.Runtime.Typed.TypedClosure<global::IronScheme.Runtime.Cons, double[]>(new global::IronScheme.Runtime.Typed.Func<global::IronScheme.Runtime.Cons, double[]>(global::ModuleSymbolDictionary.lrf));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezl, global::ModuleSymbolDictionary.eyr);
        global::ModuleSymbolDictionary.eys = new global::IronScheme.Runtime.Typed.TypedClosure<double[], double, object>(new global::IronScheme.Runtime.Typed.Func<double[], double, object>(global::ModuleSymbolDictionary.lrg));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezm, global::ModuleSymbolDictionary.eys);
        global::ModuleSymbolDictionary.eyt = new global::IronScheme.Runtime.Typed.TypedClosure<object, bool>(new global::IronScheme.Runtime.Typed.Func<object, bool>(global::ModuleSymbolDictionary.lrh));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezn, global::ModuleSymbolDictionary.eyt);
        // The int[] group repeats those shapes with int elements, from lri to lro. Its last
        // member, lro, takes (int[], int) because the element type is itself int.
        global::ModuleSymbolDictionary.eyu = new global::IronScheme.Runtime.Typed.TypedClosure<int[], int, int>(new global::IronScheme.Runtime.Typed.Func<int[], int, int>(global::ModuleSymbolDictionary.lri));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezp, global::ModuleSymbolDictionary.eyu);
        global::ModuleSymbolDictionary.eyv = new global::IronScheme.Runtime.Typed.TypedClosure<int[], int, int, object>(new global::IronScheme.Runtime.Typed.Func<int[], int, int, object>(global::ModuleSymbolDictionary.lrj));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezr, global::ModuleSymbolDictionary.eyv);
        global::ModuleSymbolDictionary.eyw = new global::IronScheme.Runtime.Typed.TypedClosure<int, int[]>(new global::IronScheme.Runtime.Typed.Func<int, int[]>(global::ModuleSymbolDictionary.lrk));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezt, global::ModuleSymbolDictionary.eyw);
        global::ModuleSymbolDictionary.eyx = new global::IronScheme.Runtime.Typed.TypedClosure<int[], int>(new global::IronScheme.Runtime.Typed.Func<int[], int>(global::ModuleSymbolDictionary.lrl));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezu, global::ModuleSymbolDictionary.eyx);
        global::ModuleSymbolDictionary.eyy = new global::IronScheme.Runtime.Typed.TypedClosure<int[], global::IronScheme.Runtime.Cons>(new global::IronScheme.Runtime.Typed.Func<int[], global::IronScheme.Runtime.Cons>(global::ModuleSymbolDictionary.lrm));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezv, global::ModuleSymbolDictionary.eyy);
        global::ModuleSymbolDictionary.eyz = new global::IronScheme.Runtime.Typed.TypedClosure<global::IronScheme.Runtime.Cons, int[]>(new global::IronScheme.Runtime.Typed.Func<global::IronScheme.Runtime.Cons, int[]>(global::ModuleSymbolDictionary.lrn));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezw, global::ModuleSymbolDictionary.eyz);
        global::ModuleSymbolDictionary.eza = new global::IronScheme.Runtime.Typed.TypedClosure<int[], int, object>(new global::IronScheme.Runtime.Typed.Func<int[], int, object>(global::ModuleSymbolDictionary.lro));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.ezx, global::ModuleSymbolDictionary.eza);
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Binds a further set of procedures, then calls lru directly and returns its result. lru
    /// therefore runs only after every binding above is in place. The same lru is also bound as the
    /// zero-argument closure fak.
    /// </summary>
    public static object RegisterExtendedPrimitives() {
        global::ModuleSymbolDictionary.ezy = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lrp), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fca, global::ModuleSymbolDictionary.ezy);
        // mnb, mnc, mnd and mne can each be called with one or two arguments.
        global::ModuleSymbolDictionary.ezz = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mnb),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mnb)}, new int[] {
                    1,
                    2});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcc, global::ModuleSymbolDictionary.ezz);
        global::ModuleSymbolDictionary.faa = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mnc),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mnc)}, new int[] {
                    1,
                    2});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fce, global::ModuleSymbolDictionary.faa);
        global::ModuleSymbolDictionary.fab = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mnd),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mnd)}, new int[] {
                    1,
                    2});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcf, global::ModuleSymbolDictionary.fab);
        global::ModuleSymbolDictionary.fac = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mne),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mne)}, new int[] {
                    1,
                    2});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcg, global::ModuleSymbolDictionary.fac);
        // mnf can be called with one, two or three arguments. WriteListDatum and
        // WriteVectorElements call it with three.
        global::ModuleSymbolDictionary.fad = global::IronScheme.Runtime.Closure.CreateCase(new global::System.Delegate[] {
                    new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.mnf),
                    new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.mnf),
                    new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.mnf)}, new int[] {
                    1,
                    2,
                    3});
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fch, global::ModuleSymbolDictionary.fad);
        // The symbols fci and fcj are bound to null rather than to a closure.
        global::ModuleSymbolDictionary.fae = null;
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fci, global::ModuleSymbolDictionary.fae);
        global::ModuleSymbolDictionary.faf = null;
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcj, global::ModuleSymbolDictionary.faf);
        global::ModuleSymbolDictionary.fag = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lrq), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fck, global::ModuleSymbolDictionary.fag);
        global::ModuleSymbolDictionary.fah = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lrr), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcl, global::ModuleSymbolDictionary.fah);
        // lrs becomes a closure that takes exactly four arguments, the largest fixed arity created
        // here.
        global::ModuleSymbolDictionary.fai = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget4(global::ModuleSymbolDictionary.lrs), 4);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcm, global::ModuleSymbolDictionary.fai);
        global::ModuleSymbolDictionary.faj = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lrt), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcn, global::ModuleSymbolDictionary.faj);
        global::ModuleSymbolDictionary.fak = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget0(global::ModuleSymbolDictionary.lru), 0);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fco, global::ModuleSymbolDictionary.fak);
        global::ModuleSymbolDictionary.fal = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget0(global::ModuleSymbolDictionary.lrv), 0);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcq, global::ModuleSymbolDictionary.fal);
        global::ModuleSymbolDictionary.fam = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lrw), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcr, global::ModuleSymbolDictionary.fam);
        global::ModuleSymbolDictionary.fan = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lrx), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcs, global::ModuleSymbolDictionary.fan);
        global::ModuleSymbolDictionary.fao = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lry), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcx, global::ModuleSymbolDictionary.fao);
        global::ModuleSymbolDictionary.fap = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lrz), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcy, global::ModuleSymbolDictionary.fap);
        global::ModuleSymbolDictionary.faq = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsa), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fcz, global::ModuleSymbolDictionary.faq);
        global::ModuleSymbolDictionary.far = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsb), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fda, global::ModuleSymbolDictionary.far);
        global::ModuleSymbolDictionary.fas = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsc), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdb, global::ModuleSymbolDictionary.fas);
        global::ModuleSymbolDictionary.fat = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsd), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdc, global::ModuleSymbolDictionary.fat);
        global::ModuleSymbolDictionary.fau = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lse), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdl, global::ModuleSymbolDictionary.fau);
        global::ModuleSymbolDictionary.fav = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsf), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdm, global::ModuleSymbolDictionary.fav);
        // faw and fax are typed closures whose first parameter is fixed to double[] and int[]
        // respectively. Their other two parameters and their results are object.
        global::ModuleSymbolDictionary.faw = new global::IronScheme.Runtime.Typed.TypedClosure<double[], object, object, object>(new global::IronScheme.Runtime.Typed.Func<double[], object, object, object>(global::ModuleSymbolDictionary.lsg));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdn, global::ModuleSymbolDictionary.faw);
        global::ModuleSymbolDictionary.fax = new global::IronScheme.Runtime.Typed.TypedClosure<int[], object, object, object>(new global::IronScheme.Runtime.Typed.Func<int[], object, object, object>(global::ModuleSymbolDictionary.lsh));
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdo, global::ModuleSymbolDictionary.fax);
        global::ModuleSymbolDictionary.fay = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsi), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdp, global::ModuleSymbolDictionary.fay);
        global::ModuleSymbolDictionary.faz = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsj), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdq, global::ModuleSymbolDictionary.faz);
        global::ModuleSymbolDictionary.fba = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lsk), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdr, global::ModuleSymbolDictionary.fba);
        global::ModuleSymbolDictionary.fbb = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lsl), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fds, global::ModuleSymbolDictionary.fbb);
        global::ModuleSymbolDictionary.fbc = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsm), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdt, global::ModuleSymbolDictionary.fbc);
        global::ModuleSymbolDictionary.fbd = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget1(global::ModuleSymbolDictionary.lsn), 1);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdu, global::ModuleSymbolDictionary.fbd);
        global::ModuleSymbolDictionary.fbe = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lso), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdv, global::ModuleSymbolDictionary.fbe);
        global::ModuleSymbolDictionary.fbf = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget3(global::ModuleSymbolDictionary.lsp), 3);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdw, global::ModuleSymbolDictionary.fbf);
        global::ModuleSymbolDictionary.fbg = global::IronScheme.Runtime.Closure.Create(new global::IronScheme.Scripting.CallTarget2(global::ModuleSymbolDictionary.lsq), 2);
        global::IronScheme.Runtime.Builtins.SetSymbolValueFast(global::ModuleSymbolDictionary.fdx, global::ModuleSymbolDictionary.fbg);
        // lru is invoked here as a method call, separately from the closure fak that wraps it.
        return global::ModuleSymbolDictionary.lru();
    }
    /// <summary>
    /// Writes the elements of state.oen from index i up to, but not including, state.oep into
    /// state.oeo. Backslash, double quote and seven control characters become two-character
    /// backslash escapes. i arrives boxed, and the loop stops only when it equals oep, so the start
    /// must not be past oep. Example: the characters a, ", b and a newline are written as a, \", b,
    /// \n.
    /// </summary>
    private static object WriteEscapedCharacters(global::IronScheme.Scripting.CodeContext context, object i) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.EscapeWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.EscapeWriterState>(scope);

        while (((int)i) != ((int)state.oep)) {
            // ler fetches the element at index i. Object.Equals against a boxed char matches only
            // a char of that exact value, so any other element falls through to lqf.
            object ch = global::ModuleSymbolDictionary.ler(state.oen, i);
            object key = ch;
            // A backslash is doubled here. Each escape below is written as text through mmw.
            if (global::System.Object.Equals(key, '\\')) {
                global::ModuleSymbolDictionary.mmw(state.oeo, "\\\\");
            } else {
                if (global::System.Object.Equals(key, '"')) {
                    global::ModuleSymbolDictionary.mmw(state.oeo, "\\\"");
                } else {
                    if (global::System.Object.Equals(key, '\n')) {
                        global::ModuleSymbolDictionary.mmw(state.oeo, "\\n");
                    } else {
                        if (global::System.Object.Equals(key, '\r')) {
                            global::ModuleSymbolDictionary.mmw(state.oeo, "\\r");
                        } else {
                            if (global::System.Object.Equals(key, '\t')) {
                                global::ModuleSymbolDictionary.mmw(state.oeo, "\\t");
                            } else {
                                if (global::System.Object.Equals(key, '\a')) {
                                    global::ModuleSymbolDictionary.mmw(state.oeo, "\\a");
                                } else {
                                    if (global::System.Object.Equals(key, '\b')) {
                                        global::ModuleSymbolDictionary.mmw(state.oeo, "\\b");
                                    } else {
                                        if (global::System.Object.Equals(key, '\v')) {
                                            global::ModuleSymbolDictionary.mmw(state.oeo, "\\v");
                                        } else {
                                            if (global::System.Object.Equals(key, '\f')) {
                                                global::ModuleSymbolDictionary.mmw(state.oeo, "\\f");
                                            } else {
                                                // Any element without an escape is passed to lqf
                                                // with the same output state.oeo.
                                                global::ModuleSymbolDictionary.lqf(state.oeo, ch);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // i is unboxed, advanced by one and boxed again, because ler and the loop test both
            // take it as an object.
            int next = ((int)i) + 1;
            i = global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(next);
        }
        return global::IronScheme.Runtime.Builtins.Unspecified;
    }
    /// <summary>
    /// Splits pair p into its car and cdr and passes both to lrq. lrq is the same method bound as
    /// the two-argument closure fag.
    /// </summary>
    private static object ApplyToPairParts(object p) {
        return global::ModuleSymbolDictionary.lrq(global::IronScheme.Runtime.Builtins.Car(p), global::IronScheme.Runtime.Builtins.Cdr(p));
    }
    /// <summary>
    /// Returns state.oer unchanged and calls nothing.
    /// </summary>
    private static object GetStoredValue(global::IronScheme.Scripting.CodeContext context) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.StoredValueState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.StoredValueState>(scope);

        return state.oer;
    }
    /// <summary>
    /// Writes a list whose first element is ar and whose remainder is dr into state.oeu. Elements
    /// are separated by spaces, and " . " comes before a final tail that is not a list. Each
    /// element goes through mnf with oeu and oev; no parentheses are written here. Example: ar = 1
    /// and dr = (2 . 3) write 1, a space, then ar = 2 and dr = 3, then 2, " . " and 3. For (1 2)
    /// the loop ends on null and writes 1 2.
    /// </summary>
    private static object WriteListDatum(global::IronScheme.Scripting.CodeContext context, object ar, object dr) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ListWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ListWriterState>(scope);

        while (true) {
            // A null dr is the empty list, so ar is the last element. It is written with no
            // trailing separator, and mnf's result is returned.
            if (dr == null) {
                return global::ModuleSymbolDictionary.mnf(ar, state.oeu, state.oev);
            }
            // For a pair, the current element and a space are written, then ar and dr step to the
            // pair's car and cdr. Because this iterates, list length does not add call depth.
            if (dr is global::IronScheme.Runtime.Cons) {
                global::ModuleSymbolDictionary.mnf(ar, state.oeu, state.oev);
                global::ModuleSymbolDictionary.mmw(state.oeu, " ");
                object head = global::IronScheme.Runtime.Builtins.Car(dr);
                object tail = global::IronScheme.Runtime.Builtins.Cdr(dr);
                ar = head;
                dr = tail;
            } else {
                break;
            }
        }
        // Reached only through the break, when dr is neither null nor a pair: the improper tail
        // after the dot.
        global::ModuleSymbolDictionary.mnf(ar, state.oeu, state.oev);
        global::ModuleSymbolDictionary.mmw(state.oeu, " . ");
        return global::ModuleSymbolDictionary.mnf(dr, state.oeu, state.oev);
    }
    /// <summary>
    /// Writes str to state.oeu with mmw, then writes the car of state.oew with mnf and returns
    /// mnf's result.
    /// </summary>
    private static object WriteTextThenDatum(global::IronScheme.Scripting.CodeContext context, object str) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.ListWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.ListWriterState>(scope);

        global::ModuleSymbolDictionary.mmw(state.oeu, str);
        return global::ModuleSymbolDictionary.mnf(global::IronScheme.Runtime.Builtins.Car(state.oew), state.oeu, state.oev);
    }
    /// <summary>
    /// Writes vector elements from index i into state.oez. Each element is fetched with
    /// lfh(state.oey, i) and written by mnf with oez and ofa, with single spaces between them. The
    /// element at index ofc is written without a trailing space and ends the loop. Example: start
    /// 0, ofc = 2 and ofb = 3 write e0, a space, e1, a space, e2.
    /// </summary>
    private static object WriteVectorElements(global::IronScheme.Scripting.CodeContext context, int i) {
        global::IronScheme.Scripting.Scope scope = context.Scope;
        global::closure.VectorWriterState state = global::IronScheme.Scripting.RuntimeHelpers.GetStorageData<global::closure.VectorWriterState>(scope);

        while (true) {
            // ofb is unboxed from an object, while ofc is compared as an int directly. If i
            // reaches ofb before meeting ofc, the method returns boxed true, since done is true
            // there. With ofb = 0 and start 0, nothing is written.
            bool done = i == ((int)state.ofb);
            if (done) {
                return global::IronScheme.Scripting.RuntimeHelpers.BooleanToObject(done);
            }
            // The last element returns mnf's result directly, so no separator follows it.
            if ((i == state.ofc)) {
                return global::ModuleSymbolDictionary.mnf(global::ModuleSymbolDictionary.lfh(state.oey, global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(i)), state.oez, state.ofa);
            }
            global::ModuleSymbolDictionary.mnf(global::ModuleSymbolDictionary.lfh(state.oey, global::IronScheme.Scripting.RuntimeHelpers.Int32ToObject(i)), state.oez, state.ofa);
            global::ModuleSymbolDictionary.mmw(state.oez, " ");
            // The step comes after the separator, so the next pass checks ofb and ofc against the
            // new index before fetching anything.
            int next = i + 1;
            i = next;
        }
    }
}
