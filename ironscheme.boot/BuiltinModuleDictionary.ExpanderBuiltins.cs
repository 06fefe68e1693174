/*
 * Builds a large set of top-level values in a fixed order and binds each one to a symbol. Most
 * steps are pairs: ModuleGlobalWrapper.SetValue stores a new value in a wrapper field, and
 * Builtins.SetSymbolValueFast then binds a symbol to that wrapper's CurrentValue, so the field and
 * the symbol refer to one object. The values are closures over static methods and
 * __global_context, R6RS record types with their descriptors, predicates, constructors, accessors
 * and mutators, #f constants, aliases of procedures already stored elsewhere, and results of
 * methods called on the spot. Later steps read wrappers filled by earlier ones, so the order of
 * the steps matters. The method ends by calling ezy's value with eyi's value and returning what
 * that call returns.
 */
using System;
using Microsoft.Scripting;
using IronScheme.Runtime;

public partial class BuiltinModuleDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization
{
    /// <summary>
    /// Runs every step from top to bottom with no branches or loops, so its result is simply
    /// whatever the final call on ezy returns. If a step throws, for example one of the eager calls
    /// such as mua() or a failing cast, the remaining steps never run. Wrappers and symbols set
    /// before that point keep their new values, and later ones keep whatever they held before.
    /// Calling the method again builds new closures and runs the eager calls again instead of
    /// reusing the earlier objects.
    /// </summary>
    public static object RegisterExpanderBuiltins() {
        // Closure.Create pairs a static method with the shared __global_context; the delegate type
        // fixes the arity, here CallTarget2 for two arguments. Nothing runs mfz at this point. A
        // method wrapped this way reads other wrapper fields only when it is eventually called, so
        // it may depend on wrappers that are filled further down in this method.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mfz)), eop);
        // The symbol's value is read back from eop after SetValue instead of calling
        // Closure.Create a second time. That way the wrapper field and the symbol hold the same
        // closure object, which matters for identity comparisons such as eq?.
        Builtins.SetSymbolValueFast(ezz, eop.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mga)), eoq);
        Builtins.SetSymbolValueFast(faa, eoq.CurrentValue);
        // fab is stored exactly as it is, with no closure around it, so the wrapper and the symbol
        // fac both hold that existing object.
        ModuleGlobalWrapper.SetValue(fab, eor);
        Builtins.SetSymbolValueFast(fac, eor.CurrentValue);
        // CallTarget1 makes a one-argument procedure. In the same way, CallTarget0 makes a
        // procedure with no arguments and CallTarget3 through CallTarget7 make procedures with
        // that many arguments.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgb)), eos);
        Builtins.SetSymbolValueFast(fad, eos.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgc)), eot);
        Builtins.SetSymbolValueFast(fag, eot.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mge)), eou);
        Builtins.SetSymbolValueFast(fah, eou.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgf)), eov);
        Builtins.SetSymbolValueFast(fai, eov.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mgg)), eow);
        Builtins.SetSymbolValueFast(faj, eow.CurrentValue);
        // Two three-argument procedures come in a row here; their arity is taken from CallTarget3.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mgj)), eox);
        Builtins.SetSymbolValueFast(fak, eox.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mgk)), eoy);
        Builtins.SetSymbolValueFast(fal, eoy.CurrentValue);
        // Defines the record type named by symbol_rib. Its arguments follow the R6RS
        // make-record-type-descriptor order: no parent (#f), fam in the uid slot, sealed #t,
        // opaque #t, and five field specs. The five specs fix the valid field indices at 0 to 4.
        // Under R6RS, a non-#f uid makes the type nongenerative, so the descriptor depends on that
        // uid and these arguments matching on any later definition.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(symbol_rib, RuntimeHelpers.False, fam, RuntimeHelpers.True, RuntimeHelpers.True, new object[] {
                fan,
                fap,
                far,
                fat,
                fav
            }), eoz);
        // The type descriptor is bound before anything is derived from it, because every later
        // step in this group reads eoz.CurrentValue. Worked count: a record with n fields produces
        // 2n + 5 wrappers (descriptor, protocol, constructor descriptor, predicate, constructor, n
        // accessors, n mutators). For the five fields here that gives 15, eoz through epn.
        Builtins.SetSymbolValueFast(faw, eoz.CurrentValue);
        // epa is set to #f and then passed as the protocol on the next step. Under R6RS, a #f
        // protocol gives the default constructor, which takes one argument per field, so five
        // arguments for this type.
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, epa);
        Builtins.SetSymbolValueFast(fax, epa.CurrentValue);
        // Reads both eoz and epa, so it has to come after their SetValue calls. The second
        // argument is #f because the type has no parent and therefore no parent constructor
        // descriptor.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(eoz.CurrentValue, RuntimeHelpers.False, epa.CurrentValue), epb);
        Builtins.SetSymbolValueFast(fay, epb.CurrentValue);
        // The predicate comes from the type descriptor eoz, while the constructor on the next step
        // comes from the constructor descriptor epb. Because the type is sealed, no subtype can
        // exist, so only records made by that constructor satisfy this predicate.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordPredicate(eoz.CurrentValue), epc);
        Builtins.SetSymbolValueFast(faz, epc.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordConstructor(epb.CurrentValue), epd);
        Builtins.SetSymbolValueFast(fba, epd.CurrentValue);
        // Each accessor index selects a field in the order of the field-spec array. Index 0 reads
        // the first spec, fan, and index 4 (epi, two steps below) reads the last spec, fav. An
        // index of 5 or more would be out of range for this five-field type.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(0)), epe);
        Builtins.SetSymbolValueFast(fbb, epe.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(1)), epf);
        Builtins.SetSymbolValueFast(fbc, epf.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(2)), epg);
        Builtins.SetSymbolValueFast(fbd, epg.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(3)), eph);
        Builtins.SetSymbolValueFast(fbe, eph.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(4)), epi);
        Builtins.SetSymbolValueFast(fbf, epi.CurrentValue);
        // Each mutator uses the same index as the accessor that reads the same field. For example,
        // epj writes field 0, which epe reads, and epn writes field 4, which epi reads.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(0)), epj);
        Builtins.SetSymbolValueFast(fbg, epj.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(1)), epk);
        Builtins.SetSymbolValueFast(fbh, epk.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(2)), epl);
        Builtins.SetSymbolValueFast(fbi, epl.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(3)), epm);
        Builtins.SetSymbolValueFast(fbj, epm.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eoz.CurrentValue, RuntimeHelpers.Int32ToObject(4)), epn);
        Builtins.SetSymbolValueFast(fbk, epn.CurrentValue);
        // CallTarget0 builds a procedure that takes no arguments at all.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(mgl)), epo);
        Builtins.SetSymbolValueFast(fbl, epo.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgm)), epp);
        Builtins.SetSymbolValueFast(fbm, epp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(mgo)), epq);
        Builtins.SetSymbolValueFast(fbn, epq.CurrentValue);
        // Three-argument and four-argument procedures follow. Their arity comes only from the
        // delegate type, CallTarget3 or CallTarget4, given to Closure.Create.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mgp)), epr);
        Builtins.SetSymbolValueFast(fbo, epr.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mgr)), eps);
        Builtins.SetSymbolValueFast(fcj, eps.CurrentValue);
        // From here to the next record group, every step is a closure registration. None of them
        // calls its method, so the order among these steps does not affect what each procedure
        // computes later.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mii)), ept);
        Builtins.SetSymbolValueFast(fck, ept.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mik)), epu);
        Builtins.SetSymbolValueFast(fcl, epu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mio)), epv);
        Builtins.SetSymbolValueFast(fcm, epv.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(miq)), epw);
        Builtins.SetSymbolValueFast(fcn, epw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mir)), epx);
        Builtins.SetSymbolValueFast(fco, epx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mit)), epy);
        Builtins.SetSymbolValueFast(fcp, epy.CurrentValue);
        // Defines the type named by symbol_stx with the same options as the rib type: no parent, a
        // uid, sealed and opaque. It has four field specs, so the valid indices are 0 to 3 and the
        // default constructor takes four arguments. Worked count: 2 × 4 + 5 = 13 wrappers, epz
        // through eql.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(symbol_stx, RuntimeHelpers.False, fcq, RuntimeHelpers.True, RuntimeHelpers.True, new object[] {
                fcr,
                fcs,
                fcu,
                fcw
            }), epz);
        Builtins.SetSymbolValueFast(fcy, epz.CurrentValue);
        // eqa is set to #f and used only as the protocol for epz's constructor descriptor on the
        // next step, which gives the default constructor.
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, eqa);
        Builtins.SetSymbolValueFast(fcz, eqa.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(epz.CurrentValue, RuntimeHelpers.False, eqa.CurrentValue), eqb);
        Builtins.SetSymbolValueFast(fda, eqb.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordPredicate(epz.CurrentValue), eqc);
        Builtins.SetSymbolValueFast(fdb, eqc.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordConstructor(eqb.CurrentValue), eqd);
        Builtins.SetSymbolValueFast(fdc, eqd.CurrentValue);
        // Four accessors, indices 0 to 3, read the fields in the order fcr, fcs, fcu, fcw. The
        // four mutators after them write the same indices in the same order.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(epz.CurrentValue, RuntimeHelpers.Int32ToObject(0)), eqe);
        Builtins.SetSymbolValueFast(fdd, eqe.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(epz.CurrentValue, RuntimeHelpers.Int32ToObject(1)), eqf);
        Builtins.SetSymbolValueFast(fde, eqf.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(epz.CurrentValue, RuntimeHelpers.Int32ToObject(2)), eqg);
        Builtins.SetSymbolValueFast(fdf, eqg.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(epz.CurrentValue, RuntimeHelpers.Int32ToObject(3)), eqh);
        Builtins.SetSymbolValueFast(fdg, eqh.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(epz.CurrentValue, RuntimeHelpers.Int32ToObject(0)), eqi);
        Builtins.SetSymbolValueFast(fdh, eqi.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(epz.CurrentValue, RuntimeHelpers.Int32ToObject(1)), eqj);
        Builtins.SetSymbolValueFast(fdi, eqj.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(epz.CurrentValue, RuntimeHelpers.Int32ToObject(2)), eqk);
        Builtins.SetSymbolValueFast(fdj, eqk.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(epz.CurrentValue, RuntimeHelpers.Int32ToObject(3)), eql);
        Builtins.SetSymbolValueFast(fdk, eql.CurrentValue);
        // Passes the stx predicate stored in eqc, together with a three-argument closure over miu,
        // to lpg, and stores what lpg returns. This step depends on eqc, so it has to stay below
        // the step that builds that predicate.
        ModuleGlobalWrapper.SetValue(lpg(eqc.CurrentValue, Closure.Create(__global_context, new CallTarget3(miu))), eqm);
        Builtins.SetSymbolValueFast(fdl, eqm.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(miv)), eqn);
        Builtins.SetSymbolValueFast(fdm, eqn.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(miw)), eqo);
        Builtins.SetSymbolValueFast(fdn, eqo.CurrentValue);
        // eqp gets #f as a plain value, not a procedure, and fdo is bound to that same #f.
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, eqp);
        Builtins.SetSymbolValueFast(fdo, eqp.CurrentValue);
        // No wrapper is written here. The symbol fdp is bound to the current value of @not, so fdp
        // and @not hold the same procedure object. @not must already hold its value before this
        // line runs.
        Builtins.SetSymbolValueFast(fdp, @not.CurrentValue);
        // mhd and mhc are both four-argument procedures, registered in that order under fdq and
        // fdr.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mhd)), eqq);
        Builtins.SetSymbolValueFast(fdq, eqq.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mhc)), eqr);
        Builtins.SetSymbolValueFast(fdr, eqr.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mhu)), eqs);
        Builtins.SetSymbolValueFast(fds, eqs.CurrentValue);
        // The four-argument procedure over mix is followed by a two-argument one over mjd, and
        // then by a long run of one-argument procedures.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mix)), eqt);
        Builtins.SetSymbolValueFast(fdt, eqt.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjd)), equ);
        Builtins.SetSymbolValueFast(fdu, equ.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mje)), eqv);
        Builtins.SetSymbolValueFast(fdw, eqv.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjg)), eqw);
        Builtins.SetSymbolValueFast(fdx, eqw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjh)), eqx);
        Builtins.SetSymbolValueFast(fdy, eqx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mji)), eqy);
        Builtins.SetSymbolValueFast(fdz, eqy.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjj)), eqz);
        Builtins.SetSymbolValueFast(feb, eqz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjl)), era);
        Builtins.SetSymbolValueFast(fed, era.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjk)), erb);
        Builtins.SetSymbolValueFast(fee, erb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjm)), erc);
        Builtins.SetSymbolValueFast(feg, erc.CurrentValue);
        // Methods are not registered in name order: mhx and mgd come after mjm. What matters for
        // correctness is only that each eager call and each derived value comes after the wrappers
        // it reads.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mhx)), erd);
        Builtins.SetSymbolValueFast(feh, erd.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgd)), ere);
        Builtins.SetSymbolValueFast(fei, ere.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mgi)), erf);
        Builtins.SetSymbolValueFast(fej, erf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjn)), erg);
        Builtins.SetSymbolValueFast(fek, erg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mho)), erh);
        Builtins.SetSymbolValueFast(fel, erh.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjo)), eri);
        Builtins.SetSymbolValueFast(fem, eri.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjp)), erj);
        Builtins.SetSymbolValueFast(fen, erj.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjq)), erk);
        Builtins.SetSymbolValueFast(feo, erk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjr)), erl);
        Builtins.SetSymbolValueFast(fep, erl.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgx)), erm);
        Builtins.SetSymbolValueFast(feq, erm.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mgw)), ern);
        Builtins.SetSymbolValueFast(fer, ern.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgv)), ero);
        Builtins.SetSymbolValueFast(fes, ero.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mhr)), erp);
        Builtins.SetSymbolValueFast(fet, erp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjs)), erq);
        Builtins.SetSymbolValueFast(feu, erq.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mhp)), err);
        Builtins.SetSymbolValueFast(fev, err.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjt)), ers);
        Builtins.SetSymbolValueFast(ffd, ers.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mju)), ert);
        Builtins.SetSymbolValueFast(fff, ert.CurrentValue);
        // Three aliases: ffg, ffh and ffi are bound to the existing values of cons, car and cdr.
        // No new closures are made, so each of these symbols is the very object held by its
        // source.
        Builtins.SetSymbolValueFast(ffg, cons.CurrentValue);
        Builtins.SetSymbolValueFast(ffh, car.CurrentValue);
        Builtins.SetSymbolValueFast(ffi, cdr.CurrentValue);
        // Registration of new closures resumes after the aliases, starting with the one-argument
        // mjv under ffj.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjv)), eru);
        Builtins.SetSymbolValueFast(ffj, eru.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjw)), erv);
        Builtins.SetSymbolValueFast(ffv, erv.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mjx)), erw);
        Builtins.SetSymbolValueFast(ffw, erw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjy)), erx);
        Builtins.SetSymbolValueFast(ffy, erx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mjz)), ery);
        Builtins.SetSymbolValueFast(ffz, ery.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mka)), erz);
        Builtins.SetSymbolValueFast(fga, erz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mkb)), esa);
        Builtins.SetSymbolValueFast(fgc, esa.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mkc)), esb);
        Builtins.SetSymbolValueFast(fgd, esb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mkd)), esc);
        Builtins.SetSymbolValueFast(fgi, esc.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mku)), esd);
        Builtins.SetSymbolValueFast(fgk, esd.CurrentValue);
        // Stores the result of MakeHashtable() once. Every later reader of ese, and of the symbol
        // fgl bound on the next line, works with this single object for as long as neither binding
        // is replaced.
        ModuleGlobalWrapper.SetValue(MakeHashtable(), ese);
        Builtins.SetSymbolValueFast(fgl, ese.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mht)), esf);
        Builtins.SetSymbolValueFast(fgm, esf.CurrentValue);
        // Binds car and cdr a second time, now under fgn and fgo. fgn therefore holds the same
        // object as ffh, bound earlier from car.
        Builtins.SetSymbolValueFast(fgn, car.CurrentValue);
        Builtins.SetSymbolValueFast(fgo, cdr.CurrentValue);
        // ezk is only read here, never written in this method. fgp receives whatever ezk holds at
        // the moment this line runs.
        Builtins.SetSymbolValueFast(fgp, ezk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mkx)), esg);
        Builtins.SetSymbolValueFast(fgq, esg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mky)), esh);
        Builtins.SetSymbolValueFast(fgr, esh.CurrentValue);
        // The four-argument procedure over mkz is followed by a series of three-argument
        // procedures. The one-argument ones begin again at mnq.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mkz)), esi);
        Builtins.SetSymbolValueFast(fir, esi.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnb)), esj);
        Builtins.SetSymbolValueFast(fis, esj.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnc)), esk);
        Builtins.SetSymbolValueFast(fit, esk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnd)), esl);
        Builtins.SetSymbolValueFast(fiv, esl.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnh)), esm);
        Builtins.SetSymbolValueFast(fix, esm.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnk)), esn);
        Builtins.SetSymbolValueFast(fiz, esn.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnn)), eso);
        Builtins.SetSymbolValueFast(fjb, eso.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mnq)), esp);
        Builtins.SetSymbolValueFast(fjd, esp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mns)), esq);
        Builtins.SetSymbolValueFast(fjf, esq.CurrentValue);
        // CallTarget3 again: mnu, mog, moi, mol, mon and mop each become three-argument
        // procedures.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mnu)), esr);
        Builtins.SetSymbolValueFast(fjj, esr.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mnx)), ess);
        Builtins.SetSymbolValueFast(fjr, ess.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mog)), est);
        Builtins.SetSymbolValueFast(fjt, est.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(moi)), esu);
        Builtins.SetSymbolValueFast(fjv, esu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mol)), esv);
        Builtins.SetSymbolValueFast(fjx, esv.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mon)), esw);
        Builtins.SetSymbolValueFast(fjz, esw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mop)), esx);
        Builtins.SetSymbolValueFast(fkb, esx.CurrentValue);
        // mks, registered under fkc, is a one-argument procedure.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mks)), esy);
        Builtins.SetSymbolValueFast(fkc, esy.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mor)), esz);
        Builtins.SetSymbolValueFast(fkk, esz.CurrentValue);
        // mki takes two arguments. The run of one-argument procedures that follows ends at mqv.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mki)), eta);
        Builtins.SetSymbolValueFast(fkl, eta.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mpo)), etb);
        Builtins.SetSymbolValueFast(fko, etb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mps)), etc);
        Builtins.SetSymbolValueFast(fkq, etc.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mpv)), etd);
        Builtins.SetSymbolValueFast(fku, etd.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqe)), ete);
        Builtins.SetSymbolValueFast(fkx, ete.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqm)), etf);
        Builtins.SetSymbolValueFast(flb, etf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqp)), etg);
        Builtins.SetSymbolValueFast(fli, etg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqt)), eth);
        Builtins.SetSymbolValueFast(fll, eth.CurrentValue);
        // mqv is registered as a one-argument procedure and then, on the next two steps, also
        // called directly. Those direct calls run mqv's code during this method, so anything mqv
        // reads must already be set by the lines above.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqv)), eti);
        Builtins.SetSymbolValueFast(fln, eti.CurrentValue);
        // Calls mqv with een right now and stores its result, not a procedure. The same happens
        // with eeo on the following step, so flp and flq each hold a value computed during this
        // method.
        ModuleGlobalWrapper.SetValue(mqv(een), etj);
        Builtins.SetSymbolValueFast(flp, etj.CurrentValue);
        ModuleGlobalWrapper.SetValue(mqv(eeo), etk);
        Builtins.SetSymbolValueFast(flq, etk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mqz)), etl);
        Builtins.SetSymbolValueFast(fma, etl.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mrn)), etm);
        Builtins.SetSymbolValueFast(fmw, etm.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mrs)), etn);
        Builtins.SetSymbolValueFast(fmz, etn.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mru)), eto);
        Builtins.SetSymbolValueFast(fnc, eto.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mrw)), etp);
        Builtins.SetSymbolValueFast(fnf, etp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mry)), etq);
        Builtins.SetSymbolValueFast(fnj, etq.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(msa)), etr);
        Builtins.SetSymbolValueFast(fnz, etr.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mse)), ets);
        Builtins.SetSymbolValueFast(fof, ets.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(msm)), ett);
        Builtins.SetSymbolValueFast(foh, ett.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(msq)), etu);
        Builtins.SetSymbolValueFast(fok, etu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(msu)), etv);
        Builtins.SetSymbolValueFast(fop, etv.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(msy)), etw);
        Builtins.SetSymbolValueFast(fpd, etw.CurrentValue);
        // mtl is a three-argument procedure; the steps around it are one-argument registrations.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mtl)), etx);
        Builtins.SetSymbolValueFast(fpe, etx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mto)), ety);
        Builtins.SetSymbolValueFast(fpg, ety.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mtq)), etz);
        Builtins.SetSymbolValueFast(fpi, etz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mts)), eua);
        Builtins.SetSymbolValueFast(fpm, eua.CurrentValue);
        // mua() and then mvu() are called immediately, and their return values are stored, unlike
        // the closure steps, which defer the call. An exception from either call ends this method
        // before any later binding is made.
        ModuleGlobalWrapper.SetValue(mua(), eub);
        Builtins.SetSymbolValueFast(fqf, eub.CurrentValue);
        ModuleGlobalWrapper.SetValue(mvu(), euc);
        Builtins.SetSymbolValueFast(fqo, euc.CurrentValue);
        // One-argument procedures over mwn, mwo, mzy, naf and nag come next, followed by the
        // three-argument procedure over nak.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mwn)), eud);
        Builtins.SetSymbolValueFast(fqp, eud.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mwo)), eue);
        Builtins.SetSymbolValueFast(fsd, eue.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mzy)), euf);
        Builtins.SetSymbolValueFast(fsi, euf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(naf)), eug);
        Builtins.SetSymbolValueFast(fsj, eug.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nag)), euh);
        Builtins.SetSymbolValueFast(fso, euh.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(nak)), eui);
        Builtins.SetSymbolValueFast(fsq, eui.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mou)), euj);
        Builtins.SetSymbolValueFast(fsr, euj.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mha)), euk);
        Builtins.SetSymbolValueFast(fss, euk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mpa)), eul);
        Builtins.SetSymbolValueFast(fst, eul.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mtw)), eum);
        Builtins.SetSymbolValueFast(fsu, eum.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mtu)), eun);
        Builtins.SetSymbolValueFast(fsv, eun.CurrentValue);
        // nam() is evaluated here, at this point in the sequence, and its result is bound to ftd.
        ModuleGlobalWrapper.SetValue(nam(), euo);
        Builtins.SetSymbolValueFast(ftd, euo.CurrentValue);
        // Closure.CreateVarArgX builds a variadic closure over a three-parameter delegate. In
        // every use in this method, the count passed equals the delegate's parameter count: 3
        // here, and 1 or 2 further down.
        ModuleGlobalWrapper.SetValue(Closure.CreateVarArgX(__global_context, new CallTarget3(nay), 3), eup);
        Builtins.SetSymbolValueFast(fte, eup.CurrentValue);
        // nba() is another eager call. Its result, not a procedure, goes to euq and fto.
        ModuleGlobalWrapper.SetValue(nba(), euq);
        Builtins.SetSymbolValueFast(fto, euq.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mlf)), eur);
        Builtins.SetSymbolValueFast(ftp, eur.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nci)), eus);
        Builtins.SetSymbolValueFast(ftv, eus.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mls)), eut);
        Builtins.SetSymbolValueFast(ftw, eut.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mlq)), euu);
        Builtins.SetSymbolValueFast(ftx, euu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ncm)), euv);
        Builtins.SetSymbolValueFast(fty, euv.CurrentValue);
        // Four four-argument procedures are registered in the order mlk, mlp, mlo, mlj, followed
        // by three-argument ones over mld, mlg, mle and mlx.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mlk)), euw);
        Builtins.SetSymbolValueFast(ftz, euw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mlp)), eux);
        Builtins.SetSymbolValueFast(fua, eux.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mlo)), euy);
        Builtins.SetSymbolValueFast(fub, euy.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mlj)), euz);
        Builtins.SetSymbolValueFast(fuc, euz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mld)), eva);
        Builtins.SetSymbolValueFast(fud, eva.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mlg)), evb);
        Builtins.SetSymbolValueFast(fue, evb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mle)), evc);
        Builtins.SetSymbolValueFast(fuf, evc.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mlx)), evd);
        Builtins.SetSymbolValueFast(fug, evd.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mkg)), eve);
        Builtins.SetSymbolValueFast(fuh, eve.CurrentValue);
        // CallTarget5 makes five-argument procedures for mmw, mok and, further down, ncn.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(mmw)), evf);
        Builtins.SetSymbolValueFast(fui, evf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(mok)), evg);
        Builtins.SetSymbolValueFast(fuj, evg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mmu)), evh);
        Builtins.SetSymbolValueFast(fuk, evh.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mmt)), evi);
        Builtins.SetSymbolValueFast(ful, evi.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(ncn)), evj);
        Builtins.SetSymbolValueFast(fun, evj.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mmr)), evk);
        Builtins.SetSymbolValueFast(fuo, evk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(ncq)), evl);
        Builtins.SetSymbolValueFast(fup, evl.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ncr)), evm);
        Builtins.SetSymbolValueFast(fuq, evm.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(mlb)), evn);
        Builtins.SetSymbolValueFast(fur, evn.CurrentValue);
        // nct is the last plain closure before the third record group.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nct)), evo);
        Builtins.SetSymbolValueFast(fuu, evo.CurrentValue);
        // Defines a record type named by fuv with three field specs: fux, fuz and fvb. Indices 0
        // to 2 are valid and the default constructor takes three arguments. Worked count: 2 × 3 +
        // 5 = 11 wrappers, evp through evz.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(fuv, RuntimeHelpers.False, fuw, RuntimeHelpers.True, RuntimeHelpers.True, new object[] {
                fux,
                fuz,
                fvb
            }), evp);
        Builtins.SetSymbolValueFast(fvd, evp.CurrentValue);
        // evq is set to #f so that the constructor descriptor on the next step gets the default
        // protocol.
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, evq);
        Builtins.SetSymbolValueFast(fve, evq.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(evp.CurrentValue, RuntimeHelpers.False, evq.CurrentValue), evr);
        Builtins.SetSymbolValueFast(fvf, evr.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordPredicate(evp.CurrentValue), evs);
        Builtins.SetSymbolValueFast(fvg, evs.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordConstructor(evr.CurrentValue), evt);
        Builtins.SetSymbolValueFast(fvh, evt.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(evp.CurrentValue, RuntimeHelpers.Int32ToObject(0)), evu);
        Builtins.SetSymbolValueFast(fvi, evu.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(evp.CurrentValue, RuntimeHelpers.Int32ToObject(1)), evv);
        Builtins.SetSymbolValueFast(fvj, evv.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(evp.CurrentValue, RuntimeHelpers.Int32ToObject(2)), evw);
        Builtins.SetSymbolValueFast(fvk, evw.CurrentValue);
        // The three mutators, indices 0 to 2, write the fields that evu, evv and evw read.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(evp.CurrentValue, RuntimeHelpers.Int32ToObject(0)), evx);
        Builtins.SetSymbolValueFast(fvl, evx.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(evp.CurrentValue, RuntimeHelpers.Int32ToObject(1)), evy);
        Builtins.SetSymbolValueFast(fvm, evy.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(evp.CurrentValue, RuntimeHelpers.Int32ToObject(2)), evz);
        Builtins.SetSymbolValueFast(fvn, evz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(ncw)), ewa);
        Builtins.SetSymbolValueFast(fvp, ewa.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(ncz)), ewb);
        Builtins.SetSymbolValueFast(fvs, ewb.CurrentValue);
        // CallTarget7 is the widest fixed arity here; ndf takes exactly seven arguments.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget7(ndf)), ewc);
        Builtins.SetSymbolValueFast(fvt, ewc.CurrentValue);
        // CallTargetWithContextN is given the call context and an argument array instead of fixed
        // parameters, so this procedure is not tied to one argument count.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTargetWithContextN(ndj)), ewd);
        Builtins.SetSymbolValueFast(fxh, ewd.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mml)), ewe);
        Builtins.SetSymbolValueFast(fxi, ewe.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nid)), ewf);
        Builtins.SetSymbolValueFast(fxj, ewf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nea)), ewg);
        Builtins.SetSymbolValueFast(fxk, ewg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(ndw)), ewh);
        Builtins.SetSymbolValueFast(fxl, ewh.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nes)), ewi);
        Builtins.SetSymbolValueFast(fxm, ewi.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nhx)), ewj);
        Builtins.SetSymbolValueFast(fxn, ewj.CurrentValue);
        // mmd takes no arguments.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(mmd)), ewk);
        Builtins.SetSymbolValueFast(fxo, ewk.CurrentValue);
        // lii is given a variadic closure (njj, with a count of 1) and a one-argument closure
        // (njk), and its result is stored. The next two steps repeat this shape with njl/njm and
        // njn/njo.
        ModuleGlobalWrapper.SetValue(lii(Closure.CreateVarArgX(__global_context, new CallTarget1(njj), 1), Closure.Create(__global_context, new CallTarget1(njk))), ewl);
        Builtins.SetSymbolValueFast(fxq, ewl.CurrentValue);
        ModuleGlobalWrapper.SetValue(lii(Closure.CreateVarArgX(__global_context, new CallTarget1(njl), 1), Closure.Create(__global_context, new CallTarget1(njm))), ewm);
        Builtins.SetSymbolValueFast(fxs, ewm.CurrentValue);
        ModuleGlobalWrapper.SetValue(lii(Closure.CreateVarArgX(__global_context, new CallTarget1(njn), 1), Closure.Create(__global_context, new CallTarget1(njo))), ewn);
        Builtins.SetSymbolValueFast(fxu, ewn.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(nic)), ewo);
        Builtins.SetSymbolValueFast(fxv, ewo.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(njp)), ewp);
        Builtins.SetSymbolValueFast(fxx, ewp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget5(nep)), ewq);
        Builtins.SetSymbolValueFast(fxy, ewq.CurrentValue);
        // lii is called here with a single argument, #f, so it accepts both one and two arguments.
        // ewr holds whatever that call returns.
        ModuleGlobalWrapper.SetValue(lii(RuntimeHelpers.False), ewr);
        Builtins.SetSymbolValueFast(fxz, ewr.CurrentValue);
        // nej takes no arguments. The two-argument procedures over mmc and ndv follow it.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(nej)), ews);
        Builtins.SetSymbolValueFast(fya, ews.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mmc)), ewt);
        Builtins.SetSymbolValueFast(fyb, ewt.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(ndv)), ewu);
        Builtins.SetSymbolValueFast(fyc, ewu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(njq)), ewv);
        Builtins.SetSymbolValueFast(fyf, ewv.CurrentValue);
        // Defines the record type named by symbol_env with three fields, fyh, fyi and fyj. The
        // same derivation order as before applies: descriptor, #f protocol, constructor
        // descriptor, predicate, constructor, then accessors and mutators for indices 0 to 2.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(symbol_env, RuntimeHelpers.False, fyg, RuntimeHelpers.True, RuntimeHelpers.True, new object[] {
                fyh,
                fyi,
                fyj
            }), eww);
        Builtins.SetSymbolValueFast(fyk, eww.CurrentValue);
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, ewx);
        Builtins.SetSymbolValueFast(fyl, ewx.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(eww.CurrentValue, RuntimeHelpers.False, ewx.CurrentValue), ewy);
        Builtins.SetSymbolValueFast(fym, ewy.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordPredicate(eww.CurrentValue), ewz);
        Builtins.SetSymbolValueFast(fyn, ewz.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordConstructor(ewy.CurrentValue), exa);
        Builtins.SetSymbolValueFast(fyo, exa.CurrentValue);
        // Accessor index 0 reads fyh, index 1 reads fyi and index 2 reads fyj. The wrappers are
        // exb, exd and exe, in that order.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eww.CurrentValue, RuntimeHelpers.Int32ToObject(0)), exb);
        Builtins.SetSymbolValueFast(fyp, exb.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eww.CurrentValue, RuntimeHelpers.Int32ToObject(1)), exd);
        Builtins.SetSymbolValueFast(fyq, exd.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(eww.CurrentValue, RuntimeHelpers.Int32ToObject(2)), exe);
        Builtins.SetSymbolValueFast(fyr, exe.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eww.CurrentValue, RuntimeHelpers.Int32ToObject(0)), exf);
        Builtins.SetSymbolValueFast(fys, exf.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eww.CurrentValue, RuntimeHelpers.Int32ToObject(1)), exg);
        Builtins.SetSymbolValueFast(fyt, exg.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(eww.CurrentValue, RuntimeHelpers.Int32ToObject(2)), exh);
        Builtins.SetSymbolValueFast(fyu, exh.CurrentValue);
        // The same lpg step as for stx, this time using the env predicate ewz and a three-argument
        // closure over njw. It must come after the step that sets ewz.
        ModuleGlobalWrapper.SetValue(lpg(ewz.CurrentValue, Closure.Create(__global_context, new CallTarget3(njw))), exi);
        Builtins.SetSymbolValueFast(fyv, exi.CurrentValue);
        // A fifth record type, named by fyw, with three fields fyy, fyz and fza. It is built the
        // same way, with a #f protocol, so its constructor takes three arguments.
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(fyw, RuntimeHelpers.False, fyx, RuntimeHelpers.True, RuntimeHelpers.True, new object[] {
                fyy,
                fyz,
                fza
            }), exj);
        Builtins.SetSymbolValueFast(fzb, exj.CurrentValue);
        ModuleGlobalWrapper.SetValue(RuntimeHelpers.False, exk);
        Builtins.SetSymbolValueFast(fzc, exk.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(exj.CurrentValue, RuntimeHelpers.False, exk.CurrentValue), exl);
        Builtins.SetSymbolValueFast(fzd, exl.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordPredicate(exj.CurrentValue), exm);
        Builtins.SetSymbolValueFast(fze, exm.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordConstructor(exl.CurrentValue), exn);
        Builtins.SetSymbolValueFast(fzf, exn.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(exj.CurrentValue, RuntimeHelpers.Int32ToObject(0)), exo);
        Builtins.SetSymbolValueFast(fzg, exo.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(exj.CurrentValue, RuntimeHelpers.Int32ToObject(1)), exq);
        Builtins.SetSymbolValueFast(fzh, exq.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordAccessor(exj.CurrentValue, RuntimeHelpers.Int32ToObject(2)), exr);
        Builtins.SetSymbolValueFast(fzi, exr.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(exj.CurrentValue, RuntimeHelpers.Int32ToObject(0)), exs);
        Builtins.SetSymbolValueFast(fzj, exs.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(exj.CurrentValue, RuntimeHelpers.Int32ToObject(1)), ext);
        Builtins.SetSymbolValueFast(fzk, ext.CurrentValue);
        ModuleGlobalWrapper.SetValue(IronScheme.Runtime.R6RS.Records.RecordMutator(exj.CurrentValue, RuntimeHelpers.Int32ToObject(2)), exu);
        Builtins.SetSymbolValueFast(fzl, exu.CurrentValue);
        // lpg gets this type's predicate exm and a three-argument closure over njx. The predicate
        // is set above, so this step is in the right place.
        ModuleGlobalWrapper.SetValue(lpg(exm.CurrentValue, Closure.Create(__global_context, new CallTarget3(njx))), exv);
        Builtins.SetSymbolValueFast(fzm, exv.CurrentValue);
        // njy takes no arguments. The one-argument procedures over nka, nkc, nkd and njz follow.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget0(njy)), exw);
        Builtins.SetSymbolValueFast(fzo, exw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nka)), exx);
        Builtins.SetSymbolValueFast(fzs, exx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nkc)), exy);
        Builtins.SetSymbolValueFast(fzt, exy.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nkd)), exz);
        Builtins.SetSymbolValueFast(fzu, exz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(njz)), eya);
        Builtins.SetSymbolValueFast(fzv, eya.CurrentValue);
        // A variadic closure over a one-parameter delegate with a count of 1, stored without lii.
        ModuleGlobalWrapper.SetValue(Closure.CreateVarArgX(__global_context, new CallTarget1(nke), 1), eyb);
        Builtins.SetSymbolValueFast(fzw, eyb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nkh)), eyc);
        Builtins.SetSymbolValueFast(gaa, eyc.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nki)), eyd);
        Builtins.SetSymbolValueFast(gae, eyd.CurrentValue);
        // Three two-argument procedures in a row: nkj, nko and nkp.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nkj)), eye);
        Builtins.SetSymbolValueFast(gaf, eye.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nko)), eyf);
        Builtins.SetSymbolValueFast(gag, eyf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nkp)), eyg);
        Builtins.SetSymbolValueFast(gah, eyg.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nis)), eyh);
        Builtins.SetSymbolValueFast(gai, eyh.CurrentValue);
        // Closure.CreateCase pairs each delegate with the count at the same position in the int
        // array: 3, 2 and 1 for ndr's three overloads. A call with two arguments therefore matches
        // the CallTarget2 entry. eyi, stored here, is also the argument of the final call at the
        // end of this method.
        ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] {
                new CallTarget3(ndr),
                new CallTarget2(ndr),
                new CallTarget1(ndr)
            }, new int[] {
                3,
                2,
                1
            }), eyi);
        Builtins.SetSymbolValueFast(gaj, eyi.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nkr)), eyj);
        Builtins.SetSymbolValueFast(gak, eyj.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(nkt)), eyk);
        Builtins.SetSymbolValueFast(gal, eyk.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nku)), eyl);
        Builtins.SetSymbolValueFast(gan, eyl.CurrentValue);
        // nih and nij, two and three arguments, are followed by the one-argument procedure over
        // mpj.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nih)), eym);
        Builtins.SetSymbolValueFast(gao, eym.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget3(nij)), eyn);
        Builtins.SetSymbolValueFast(gap, eyn.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mpj)), eyo);
        Builtins.SetSymbolValueFast(gaq, eyo.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nde)), eyp);
        Builtins.SetSymbolValueFast(gar, eyp.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nkw)), eyq);
        Builtins.SetSymbolValueFast(gat, eyq.CurrentValue);
        // Three one-argument procedures over mie, mic and mid, registered in that order.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mie)), eyr);
        Builtins.SetSymbolValueFast(gau, eyr.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mic)), eys);
        Builtins.SetSymbolValueFast(gav, eys.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mid)), eyt);
        Builtins.SetSymbolValueFast(gaw, eyt.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mli)), eyu);
        Builtins.SetSymbolValueFast(gax, eyu.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(nkx)), eyv);
        Builtins.SetSymbolValueFast(gay, eyv.CurrentValue);
        // A variadic closure with a count of 2, matching the two-parameter delegate over nky.
        ModuleGlobalWrapper.SetValue(Closure.CreateVarArgX(__global_context, new CallTarget2(nky), 2), eyw);
        Builtins.SetSymbolValueFast(gaz, eyw.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mif)), eyx);
        Builtins.SetSymbolValueFast(gba, eyx.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget4(mgz)), eyy);
        Builtins.SetSymbolValueFast(gbb, eyy.CurrentValue);
        // A case closure with two entries, arities 3 and 4, both going to overloads of mgt. These
        // are the only two arities listed for it.
        ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] {
                new CallTarget3(mgt),
                new CallTarget4(mgt)
            }, new int[] {
                3,
                4
            }), eyz);
        Builtins.SetSymbolValueFast(gbc, eyz.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nkz)), eza);
        Builtins.SetSymbolValueFast(gbd, eza.CurrentValue);
        // mwr takes two arguments. It is surrounded by one-argument procedures over nkz, mgu, nla,
        // nlb, nld and nlg.
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget2(mwr)), ezb);
        Builtins.SetSymbolValueFast(gbe, ezb.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(mgu)), ezc);
        Builtins.SetSymbolValueFast(gbf, ezc.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nla)), ezd);
        Builtins.SetSymbolValueFast(gbg, ezd.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nlb)), eze);
        Builtins.SetSymbolValueFast(gbh, eze.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nld)), ezf);
        Builtins.SetSymbolValueFast(gbi, ezf.CurrentValue);
        ModuleGlobalWrapper.SetValue(Closure.Create(__global_context, new CallTarget1(nlg)), ezg);
        Builtins.SetSymbolValueFast(gbj, ezg.CurrentValue);
        // A case closure over nlh that accepts either no arguments or one argument, as listed in
        // the int array 0, 1.
        ModuleGlobalWrapper.SetValue(Closure.CreateCase(__global_context, new Delegate[] {
                new CallTarget0(nlh),
                new CallTarget1(nlh)
            }, new int[] {
                0,
                1
            }), ezh);
        Builtins.SetSymbolValueFast(gbl, ezh.CurrentValue);
        // Two separate calls to lii with #f fill ezi and ezj. Each wrapper keeps its own call's
        // result.
        ModuleGlobalWrapper.SetValue(lii(RuntimeHelpers.False), ezi);
        Builtins.SetSymbolValueFast(gbm, ezi.CurrentValue);
        ModuleGlobalWrapper.SetValue(lii(RuntimeHelpers.False), ezj);
        Builtins.SetSymbolValueFast(gbn, ezj.CurrentValue);
        // The only step that uses the results as a whole: ezy's current value is cast to Callable
        // and called with eyi's case closure. By this point every binding above is in place. The
        // cast throws InvalidCastException if ezy holds a non-null value that is not Callable.
        return ((Callable)ezy.CurrentValue).Call(eyi.CurrentValue);
    }
}
