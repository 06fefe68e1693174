/*
 * Registers the file and port procedures of the boot module and supplies the helpers behind them.
 * RegisterBuiltins stores each closure or placeholder value in a static field and then binds the
 * same object to a symbol. The Check methods validate a port and return it unchanged. The methods
 * that take a CodeContext read their captured values from the storage data of their scope. Each
 * pair couples a condition handler with the operation it guards: opening a file, reading a byte or
 * a character, or filling a buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using IronScheme.Scripting;
using IronScheme.Runtime;
using static IronScheme.Runtime.Builtins;
using static IronScheme.Scripting.RuntimeHelpers;

[ComVisible(true)]
public partial class ModuleSymbolDictionary : IronScheme.Scripting.CustomSymbolDictionary, IModuleDictionaryInitialization
{
    /// <summary>
    /// Runs once per load. Every field is assigned before SetSymbolValueFast, so the field and the
    /// symbol always hold the same object, and code that reads either one sees the same value.
    /// Closure.Create receives the exact argument count of its delegate. Closure.CreateCase pairs
    /// each delegate overload with the arity in the int array at the same position, so both arrays
    /// must stay aligned.
    /// </summary>
    public static object RegisterBuiltins(){
// These six symbols are bound to Unspecified rather than to a procedure.
emn = Unspecified;
Builtins.SetSymbolValueFast(eqp, emn);
emo = Unspecified;
Builtins.SetSymbolValueFast(eqq, emo);
emp = Unspecified;
Builtins.SetSymbolValueFast(eqr, emp);
emq = Unspecified;
Builtins.SetSymbolValueFast(eqs, emq);
emr = Unspecified;
Builtins.SetSymbolValueFast(eqt, emr);
ems = Unspecified;
Builtins.SetSymbolValueFast(equ, ems);
emt = Closure.Create(new CallTarget1(lnm), 1);
Builtins.SetSymbolValueFast(eqv, emt);
emu = Closure.Create(new CallTarget3(lnn), 3);
Builtins.SetSymbolValueFast(eqx, emu);
emv = Closure.Create(new CallTarget1(lno), 1);
Builtins.SetSymbolValueFast(eqy, emv);
emw = Closure.Create(new CallTarget1(lnp), 1);
Builtins.SetSymbolValueFast(eqz, emw);
emx = Closure.Create(new CallTarget0(lnq), 0);
Builtins.SetSymbolValueFast(era, emx);
emy = Closure.Create(new CallTarget0(lnr), 0);
Builtins.SetSymbolValueFast(erb, emy);
emz = Closure.Create(new CallTarget0(lns), 0);
Builtins.SetSymbolValueFast(erc, emz);
ena = Closure.Create(new CallTarget2(lnt), 2);
Builtins.SetSymbolValueFast(erl, ena);
enb = Closure.Create(new CallTarget1(lnu), 1);
Builtins.SetSymbolValueFast(ern, enb);
ene = Closure.Create(new CallTarget1(lnv), 1);
Builtins.SetSymbolValueFast(ero, ene);
enf = Closure.Create(new CallTarget0(lnw), 0);
Builtins.SetSymbolValueFast(erp, enf);
eng = Closure.Create(new CallTarget0(lnx), 0);
Builtins.SetSymbolValueFast(erq, eng);
// A single procedure that accepts 1, 2 or 3 arguments, and each count dispatches to the matching
// mmp overload.
enh = Closure.CreateCase(new Delegate[]{new CallTarget1(mmp), new CallTarget2(mmp), new CallTarget3(mmp)}, new int[]{1, 2, 3});
Builtins.SetSymbolValueFast(eru, enh);
eni = Closure.Create(new CallTarget0(lny), 0);
Builtins.SetSymbolValueFast(erv, eni);
enj = Closure.Create(new CallTarget1(lnz), 1);
Builtins.SetSymbolValueFast(erx, enj);
enk = Closure.Create(new CallTarget1(loa), 1);
Builtins.SetSymbolValueFast(erz, enk);
enl = Closure.Create(new CallTarget1(lob), 1);
Builtins.SetSymbolValueFast(esb, enl);
enm = Closure.Create(new CallTarget3(lod), 3);
Builtins.SetSymbolValueFast(esc, enm);
enn = Closure.Create(new CallTarget1(loe), 1);
Builtins.SetSymbolValueFast(esd, enn);
eno = Closure.Create(new CallTarget1(lof), 1);
Builtins.SetSymbolValueFast(esf, eno);
enp = Closure.Create(new CallTarget1(log), 1);
Builtins.SetSymbolValueFast(esg, enp);
enq = Closure.Create(new CallTarget1(loh), 1);
Builtins.SetSymbolValueFast(esh, enq);
enr = Closure.Create(new CallTarget1(loi), 1);
Builtins.SetSymbolValueFast(esi, enr);
ens = Closure.Create(new CallTarget1(loj), 1);
Builtins.SetSymbolValueFast(esj, ens);
ent = Closure.Create(new CallTarget1(lok), 1);
Builtins.SetSymbolValueFast(esk, ent);
enu = Closure.Create(new CallTarget1(lol), 1);
Builtins.SetSymbolValueFast(esl, enu);
// The three standard console streams are passed to mmo together with a one-argument closure over
// the check method that matches each stream. Input gets the input check, and output and error get
// the two output checks.
enw = mmo(System.Console.In, Closure.Create(new CallTarget1(CheckTextInputPort), 1));
Builtins.SetSymbolValueFast(esn, enw);
enx = mmo(System.Console.Out, Closure.Create(new CallTarget1(CheckTextOutputPort), 1));
Builtins.SetSymbolValueFast(esp, enx);
eny = mmo(System.Console.Error, Closure.Create(new CallTarget1(CheckErrorOutputPort), 1));
Builtins.SetSymbolValueFast(esr, eny);
enz = Closure.Create(new CallTarget0(lom), 0);
Builtins.SetSymbolValueFast(ess, enz);
eoa = Closure.Create(new CallTarget0(lon), 0);
Builtins.SetSymbolValueFast(est, eoa);
eob = Closure.Create(new CallTarget0(loo), 0);
Builtins.SetSymbolValueFast(esu, eob);
eoc = Closure.Create(new CallTarget1(lop), 1);
Builtins.SetSymbolValueFast(esx, eoc);
eod = Closure.Create(new CallTarget1(loq), 1);
Builtins.SetSymbolValueFast(esz, eod);
eoe = Closure.Create(new CallTarget1(lor), 1);
Builtins.SetSymbolValueFast(eta, eoe);
eof = Closure.Create(new CallTarget1(los), 1);
Builtins.SetSymbolValueFast(etb, eof);
eog = Closure.Create(new CallTarget1(lot), 1);
Builtins.SetSymbolValueFast(etd, eog);
eoh = Closure.Create(new CallTarget1(lou), 1);
Builtins.SetSymbolValueFast(etf, eoh);
eoi = Closure.Create(new CallTarget1(lov), 1);
Builtins.SetSymbolValueFast(etg, eoi);
eoj = Closure.Create(new CallTarget1(low), 1);
Builtins.SetSymbolValueFast(eti, eoj);
eok = Closure.Create(new CallTarget1(lox), 1);
Builtins.SetSymbolValueFast(etk, eok);
eom = Closure.Create(new CallTarget1(loy), 1);
Builtins.SetSymbolValueFast(etm, eom);
eon = Closure.CreateCase(new Delegate[]{new CallTarget0(mmq), new CallTarget1(mmq)}, new int[]{0, 1});
Builtins.SetSymbolValueFast(eto, eon);
eoo = Closure.Create(new CallTarget2(loz), 2);
Builtins.SetSymbolValueFast(etq, eoo);
eop = Closure.Create(new CallTarget1(lpa), 1);
Builtins.SetSymbolValueFast(ets, eop);
eoq = Closure.Create(new CallTarget1(lpb), 1);
Builtins.SetSymbolValueFast(etu, eoq);
eor = Closure.Create(new CallTarget1(lpc), 1);
Builtins.SetSymbolValueFast(etw, eor);
eos = Closure.Create(new CallTarget2(lpd), 2);
Builtins.SetSymbolValueFast(ety, eos);
eot = Closure.Create(new CallTarget1(lpe), 1);
Builtins.SetSymbolValueFast(etz, eot);
eou = Closure.Create(new CallTarget1(lpf), 1);
Builtins.SetSymbolValueFast(eud, eou);
eov = Closure.Create(new CallTarget2(lpg), 2);
Builtins.SetSymbolValueFast(eue, eov);
eow = Closure.CreateCase(new Delegate[]{new CallTarget1(mmr), new CallTarget2(mmr), new CallTarget3(mmr), new CallTarget4(mmr)}, new int[]{1, 2, 3, 4});
Builtins.SetSymbolValueFast(eui, eow);
eox = Closure.CreateCase(new Delegate[]{new CallTarget1(mms), new CallTarget2(mms)}, new int[]{1, 2});
Builtins.SetSymbolValueFast(euk, eox);
eoy = Closure.Create(new CallTarget1(lph), 1);
Builtins.SetSymbolValueFast(eum, eoy);
eoz = Closure.Create(new CallTarget1(lpi), 1);
Builtins.SetSymbolValueFast(eun, eoz);
epa = Closure.Create(new CallTarget5(lpj), 5);
Builtins.SetSymbolValueFast(eup, epa);
epb = Closure.Create(new CallTarget5(lpk), 5);
Builtins.SetSymbolValueFast(eur, epb);
epc = Closure.Create(new CallTarget2(lpl), 2);
Builtins.SetSymbolValueFast(eus, epc);
epd = Closure.Create(new CallTarget1(lpm), 1);
Builtins.SetSymbolValueFast(euu, epd);
epe = Closure.Create(new CallTarget1(lpn), 1);
Builtins.SetSymbolValueFast(euv, epe);
epf = Closure.Create(new CallTarget2(lpo), 2);
Builtins.SetSymbolValueFast(euw, epf);
epg = Closure.Create(new CallTarget2(lpp), 2);
Builtins.SetSymbolValueFast(euy, epg);
eph = Closure.Create(new CallTarget4(lpq), 4);
Builtins.SetSymbolValueFast(eva, eph);
epi = Closure.Create(new CallTarget1(lpr), 1);
Builtins.SetSymbolValueFast(evc, epi);
epj = Closure.Create(new CallTarget1(lps), 1);
Builtins.SetSymbolValueFast(eve, epj);
epk = Closure.Create(new CallTarget1(lpt), 1);
Builtins.SetSymbolValueFast(evg, epk);
epl = Closure.Create(new CallTarget1(lpu), 1);
Builtins.SetSymbolValueFast(evh, epl);
epm = Closure.Create(new CallTarget2(lpv), 2);
Builtins.SetSymbolValueFast(evj, epm);
epn = Closure.Create(new CallTarget4(lpw), 4);
Builtins.SetSymbolValueFast(evl, epn);
epo = Closure.Create(new CallTarget1(lpx), 1);
Builtins.SetSymbolValueFast(evn, epo);
epp = Closure.Create(new CallTarget1(lpy), 1);
Builtins.SetSymbolValueFast(evp, epp);
epq = Closure.Create(new CallTarget1(lpz), 1);
Builtins.SetSymbolValueFast(evr, epq);
epr = Closure.Create(new CallTarget1(lqa), 1);
Builtins.SetSymbolValueFast(evt, epr);
eps = Closure.CreateCase(new Delegate[]{new CallTarget0(mmt), new CallTarget1(mmt)}, new int[]{0, 1});
Builtins.SetSymbolValueFast(evu, eps);
ept = Closure.CreateCase(new Delegate[]{new CallTarget1(mmu), new CallTarget2(mmu)}, new int[]{1, 2});
Builtins.SetSymbolValueFast(evw, ept);
epu = Closure.Create(new CallTarget5(lqb), 5);
Builtins.SetSymbolValueFast(evy, epu);
epv = Closure.Create(new CallTarget5(lqc), 5);
Builtins.SetSymbolValueFast(ewa, epv);
epw = Closure.Create(new CallTarget1(lqd), 1);
Builtins.SetSymbolValueFast(ewb, epw);
epx = Closure.Create(new CallTarget2(lqe), 2);
Builtins.SetSymbolValueFast(ewd, epx);
epy = Closure.CreateCase(new Delegate[]{new CallTarget2(mmv), new CallTarget3(mmv), new CallTarget4(mmv)}, new int[]{2, 3, 4});
Builtins.SetSymbolValueFast(ewf, epy);
epz = Closure.Create(new CallTarget2(lqf), 2);
Builtins.SetSymbolValueFast(ewh, epz);
eqa = Closure.Create(new CallTarget1(lqg), 1);
Builtins.SetSymbolValueFast(ewj, eqa);
eqb = Closure.CreateCase(new Delegate[]{new CallTarget2(mmw), new CallTarget3(mmw), new CallTarget4(mmw)}, new int[]{2, 3, 4});
Builtins.SetSymbolValueFast(ewl, eqb);
eqc = Closure.Create(new CallTarget6(lqh), 6);
Builtins.SetSymbolValueFast(ewn, eqc);
eqd = Closure.Create(new CallTarget6(lqi), 6);
Builtins.SetSymbolValueFast(ewp, eqd);
eqe = Closure.Create(new CallTarget0(lqj), 0);
Builtins.SetSymbolValueFast(ewq, eqe);
eqf = Closure.Create(new CallTarget1(lqk), 1);
Builtins.SetSymbolValueFast(ewr, eqf);
eqg = Closure.Create(new CallTarget2(lql), 2);
Builtins.SetSymbolValueFast(ewt, eqg);
eqh = Closure.Create(new CallTarget1(lqm), 1);
Builtins.SetSymbolValueFast(ewv, eqh);
eqi = Closure.Create(new CallTarget1(lqn), 1);
Builtins.SetSymbolValueFast(eww, eqi);
eqj = Closure.Create(new CallTarget0(lqo), 0);
Builtins.SetSymbolValueFast(ewx, eqj);
eqk = Closure.Create(new CallTarget0(lqp), 0);
Builtins.SetSymbolValueFast(ewy, eqk);
eql = Closure.Create(new CallTarget1(lqq), 1);
Builtins.SetSymbolValueFast(ewz, eql);
eqm = Closure.Create(new CallTarget1(lqr), 1);
Builtins.SetSymbolValueFast(exd, eqm);
eqn = Closure.Create(new CallTarget2(lqs), 2);
Builtins.SetSymbolValueFast(exe, eqn);
return Unspecified; }
    /// <summary>
    /// Returns x only after both log(x) and lok(x) are true. If either is false, mio is called with
    /// esm, the message and a one-element list holding x. The same pattern repeats in the two
    /// output checks, which use lol and report under their own symbol.
    /// </summary>
    public static object CheckTextInputPort(object x){
if (!IsTrue(log(x)) || !IsTrue(lok(x))){
mio(esm, "not a textual input port", List(x));}
return x; }
    public static object CheckTextOutputPort(object x){
if (!IsTrue(log(x)) || !IsTrue(lol(x))){
mio(eso, "not a textual output port", List(x));}
return x; }
    /// <summary>
    /// Identical to CheckTextOutputPort except for the symbol passed to mio. This keeps errors from
    /// the error-port binding distinct from errors on standard output.
    /// </summary>
    public static object CheckErrorOutputPort(object x){
if (!IsTrue(log(x)) || !IsTrue(lol(x))){
mio(esq, "not a textual output port", List(x));}
return x; }

    /// <summary>
    /// Condition handler for opening a text file. When the condition is true, it returns the result
    /// of mio with esv and the stored path och. Otherwise it returns Unspecified.
    /// </summary>
    static object ReportTextFileFailure(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.TextFileContext>(scope);
if (IsTrue(condition)){
return mio(esv, "oops", List(state.och));}
return Unspecified; }
    static object OpenTextReader(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.TextFileContext>(scope);
// The path is cast to string, so a stored value of any other type throws InvalidCastException.
// File.OpenText opens a UTF-8 reader and throws if the file does not exist.
return System.IO.File.OpenText((string)state.och); }

    static object ReportTextWriteFailure(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.TextFileWriteContext>(scope);
if (IsTrue(condition)){
return mio(esy, "oops", List(state.ocj));}
return Unspecified; }
    /// <summary>
    /// File.CreateText creates the file at path ocj, or truncates an existing file to zero length,
    /// and returns a UTF-8 writer.
    /// </summary>
    static object CreateTextWriter(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.TextFileWriteContext>(scope);
return System.IO.File.CreateText((string)state.ocj); }

    /// <summary>
    /// When the condition is true, it passes eub and the stream ocl to lpl. The byte-input variant
    /// below passes the same symbol for its own stream.
    /// </summary>
    static object SignalBinaryInputClose(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.BinaryInputContext>(scope);
if (IsTrue(condition)){
return lpl(eub, state.ocl);}
return Unspecified; }
    /// <summary>
    /// Reads one byte only while lpc(ocl) holds, and returns False otherwise.
    /// </summary>
    static object ReadStreamByte(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.BinaryInputContext>(scope);
if (IsTrue(lpc(state.ocl))){
int value = ((System.IO.Stream)state.ocl).ReadByte();
// Stream.ReadByte returns -1 at end of stream, and that value maps to the eof object instead of a
// byte.
if (IsTrue(mjs(Int32ToObject(value), Int32ToObject(-1)))){
return EofObject();}
// Runs only after a real byte was read. It passes ocl and the value mkk builds from lpb(ocl) and 1
// to lpd, so reaching end of stream leaves that value unchanged.
lpd(state.ocl, mkk(lpb(state.ocl), Int32ToObject(1)));
return Int32ToObject(value);}
return False; }

    static object SignalTextInputClose(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.TextInputContext>(scope);
if (IsTrue(condition)){
return lpl(euc, state.ocn);}
return Unspecified; }
    static object PeekTextChar(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.TextInputContext>(scope);
// TextReader.Peek does not consume the character, so repeated calls return the same result until
// something reads. A result of -1 means no character is available and becomes the eof object. Any
// other code point goes through leq before it is returned.
int value = ((System.IO.TextReader)state.ocn).Peek();
if (value == -1){
return EofObject();}
return leq(Int32ToObject(value)); }

    static object ReportBufferedFileFailure(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.BufferedFileContext>(scope);
if (IsTrue(condition)){
return mio(esw, "oops", List(state.ocp));}
return Unspecified; }
    /// <summary>
    /// Opens the file at path ocp for reading.
    /// </summary>
    static object OpenFileForRead(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.BufferedFileContext>(scope);
var file = System.IO.File.OpenRead((string)state.ocp);
// The test is reference equality on object. The FileStream is wrapped in a BufferedStream only
// when ocq is the very object held in euh.
var stream = state.ocq == euh ? (object)new System.IO.BufferedStream(file) : (object)file;
// When ocr is truthy, the stream and ocr go through loz and that result is returned. Otherwise the
// stream itself is returned.
if (IsTrue(state.ocr)){
return loz(stream, state.ocr);}
return stream; }

    static object SignalByteInputClose(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.ByteInputContext>(scope);
if (IsTrue(condition)){
return lpl(eub, state.oct);}
return Unspecified; }
    /// <summary>
    /// Unlike ReadStreamByte, this variant has no lpc guard and calls nothing after a successful
    /// read. It only maps -1 to eof and any other value to its integer.
    /// </summary>
    static object ReadStreamByteValue(CodeContext context){
var scope = context.Scope;
var state = GetStorageData<closure.ByteInputContext>(scope);
int value = ((System.IO.Stream)state.oct).ReadByte();
if (IsTrue(mjs(Int32ToObject(value), Int32ToObject(-1)))){
return EofObject();}
return Int32ToObject(value); }

    static object SignalBinaryReadClose(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.BinaryReadContext>(scope);
if (IsTrue(condition)){
return lpl(eux, state.ocv);}
return Unspecified; }
    /// <summary>
    /// Fills the buffer ocy, stored in this scope, from the stream ocv, stored in the parent scope,
    /// until the offset reaches the target ocw. Each Read asks only for the ocw minus offset bytes
    /// still missing, so the offset never passes ocw when it starts between 0 and ocw. A starting
    /// offset above ocw makes that count negative. Example: ocw is 10 and offset starts at 0. A
    /// read of 6 gives offset 6, a read of 4 gives offset 10, and 10 is returned.
    /// </summary>
    static object ReadBlockIntoBuffer(CodeContext context, object offset){
var scope = context.Scope;
var bufferState = GetStorageData<closure.ReadBufferContext>(scope);
scope = scope.Parent;
var readState = GetStorageData<closure.BinaryReadContext>(scope);
while (true){
// Equality rather than less-than is the stop test, so it relies on the capped count above.
if ((int)offset == (int)readState.ocw){
return offset;}
int count = ((System.IO.Stream)readState.ocv).Read((byte[])bufferState.ocy, (int)offset, (int)readState.ocw - (int)offset);
// Read returns 0 at end of stream. Any bytes already in the buffer, including those present before
// this call, return the current offset, so a partial block is kept. In the example above, a second
// read of 0 returns 6. Only an offset of 0 yields the eof object.
if (count == 0){
if ((int)offset != 0){
return offset;}
return EofObject();}
// Adds without overflow checking, and the sum is at most ocw under the cap.
int total = unchecked(count + (int)offset);
offset = Int32ToObject(total);}}

    /// <summary>
    /// Condition handler for block reads. When the condition is true, it passes euz and oda to lpl.
    /// Otherwise it returns Unspecified.
    /// </summary>
    static object ReportErrorFlag(CodeContext context, object condition){
var scope = context.Scope;
var state = GetStorageData<closure.BlockReadState>(scope);
if (IsTrue(condition)){
return lpl(euz, state.oda);}
return Unspecified; }
}
