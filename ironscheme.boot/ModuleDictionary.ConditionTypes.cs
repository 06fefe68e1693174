/*
 * Builds a fixed tree of thirty R6RS record types when the boot module starts, and publishes every
 * piece of each type under its own symbol. For each type, InitializeRecordBindings makes a record
 * type descriptor and a constructor descriptor that is chained to the parent's constructor
 * descriptor. It then makes a record predicate and a record constructor. For every type below the
 * root it also makes a condition predicate, plus a record accessor and a condition accessor for
 * each field the type declares. Each result is kept in a static field of this partial class and
 * bound through Builtins.SetSymbolValueFast. Later blocks read the static fields that earlier
 * blocks set, so the blocks must run in their written order, with each parent before its children.
 */
using Builtins = IronScheme.Runtime.Builtins;

[System.Runtime.InteropServices.ComVisible(true)]
public partial class ModuleDictionary : Microsoft.Scripting.CustomSymbolDictionary, Microsoft.Scripting.IModuleDictionaryInitialization
{
  /// <summary>
  /// Takes no arguments: every name, uid and field spec comes from static symbol fields of this
  /// partial class. The method runs straight through with no branches, so any exception from a
  /// descriptor call stops it part way, leaving the earlier symbols bound and the later ones
  /// unbound. It returns Builtins.Unspecified.
  /// </summary>
  public static object InitializeRecordBindings()
  {
    // Root of the tree. Following R6RS make-record-type-descriptor, the arguments are name,
    // parent, uid, sealed?, opaque? and the field vector. Parent is False, so this type has no
    // parent, and the field vector is empty. Sealed is False here, as it is in every call below;
    // that matters because 29 types derive from this one directly or indirectly.
    bmz = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bxb, Microsoft.Scripting.RuntimeHelpers.False, bxc, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxd, bmz);
    // A protocol of False selects the default protocol, so the constructor takes the parent
    // chain's fields first and then this type's own fields, one argument each. Keeping the
    // protocol in a field and binding it lets Scheme code see the exact value used.
    bna = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxe, bna);
    // The parent constructor descriptor is False because the root has no parent. Every later
    // constructor descriptor hangs off this one, directly or through a chain of others.
    bnb = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bmz, Microsoft.Scripting.RuntimeHelpers.False, bna);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxf, bnb);
    // The root gets only a record predicate and no ConditionPredicate, unlike every other type in
    // this method.
    bnc = IronScheme.Runtime.R6RS.Records.RecordPredicate(bmz);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxg, bnc);
    // The root type has no fields, so this constructor takes zero arguments.
    bnd = IronScheme.Runtime.R6RS.Records.RecordConstructor(bnb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxh, bnd);
    // Each block ends by binding its type descriptor and constructor descriptor a second time,
    // under another symbol. The two alias fields refer to the same objects that were already
    // bound, so both names resolve to one descriptor.
    bne = bmz;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxi, bne);
    bnf = bnb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxj, bnf);
    bng = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bxk, bmz, bxl, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] { 
          bxm});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxn, bng);
    bnh = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxo, bnh);
    // A child's constructor descriptor must be built on its parent's constructor descriptor, here
    // bnb for the root. Passing a descriptor for the wrong type would break the chain that the
    // default protocol uses to fill the parent's fields.
    bni = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bng, bnb, bnh);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxp, bni);
    // The plain record predicate is true only for a record of this type or of a subtype. A
    // compound condition that merely contains such a record does not satisfy it.
    bnj = IronScheme.Runtime.R6RS.Records.RecordPredicate(bng);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxq, bnj);
    bnk = IronScheme.Runtime.R6RS.Records.RecordConstructor(bni);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxr, bnk);
    bnl = IronScheme.Runtime.R6RS.Records.RecordAccessor(bng, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxs, bnl);
    bnm = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bng);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxt, bnm);
    bnn = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bng, bnl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxu, bnn);
    bno = bng;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxv, bno);
    bnp = bni;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxw, bnp);
    // Second child of the root, with no fields, so there is no accessor and no condition accessor
    // in this block. Its constructor takes zero arguments, since nothing on its parent chain has
    // fields either.
    bnq = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bxx, bmz, bxy, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bxz, bnq);
    bnr = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bya, bnr);
    // The parent constructor descriptor is again the root's bnb, because this type's parent is the
    // root.
    bns = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bnq, bnb, bnr);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byb, bns);
    bnt = IronScheme.Runtime.R6RS.Records.RecordPredicate(bnq);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byc, bnt);
    bnu = IronScheme.Runtime.R6RS.Records.RecordConstructor(bns);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byd, bnu);
    // Because this type has no fields, the condition predicate is the only condition-aware binding
    // made for it.
    bnv = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bnq);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bye, bnv);
    bnw = bnq;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byf, bnw);
    bnx = bns;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byg, bnx);
    // Third child of the root, with no fields. It becomes the parent of bog and boo, and through
    // them of most of the types built later in this method.
    bny = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(byh, bmz, byi, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byj, bny);
    bnz = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byk, bnz);
    boa = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bny, bnb, bnz);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byl, boa);
    bob = IronScheme.Runtime.R6RS.Records.RecordPredicate(bny);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bym, bob);
    boc = IronScheme.Runtime.R6RS.Records.RecordConstructor(boa);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byn, boc);
    bod = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bny);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byo, bod);
    boe = bny;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byp, boe);
    bof = boa;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byq, bof);
    bog = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(byr, bny, bys, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byt, bog);
    boh = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byu, boh);
    // bny, bog's parent, has no fields, and neither does the root above it, so this constructor
    // still takes zero arguments.
    boi = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bog, boa, boh);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byv, boi);
    boj = IronScheme.Runtime.R6RS.Records.RecordPredicate(bog);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byw, boj);
    bok = IronScheme.Runtime.R6RS.Records.RecordConstructor(boi);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byx, bok);
    bol = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bog);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byy, bol);
    bom = bog;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(byz, bom);
    bon = boi;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bza, bon);
    // A sibling of bog under bny, with no fields. Six types are later derived from it: bow, bqt,
    // brb, brj, brr and bsd. Their constructor descriptors all chain to boq.
    boo = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bzb, bny, bzc, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzd, boo);
    bop = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bze, bop);
    boq = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(boo, boa, bop);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzf, boq);
    bor = IronScheme.Runtime.R6RS.Records.RecordPredicate(boo);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzg, bor);
    bos = IronScheme.Runtime.R6RS.Records.RecordConstructor(boq);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzh, bos);
    bot = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(boo);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzi, bot);
    bou = boo;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzj, bou);
    bov = boq;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzk, bov);
    bow = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bzl, boo, bzm, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzn, bow);
    boy = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzo, boy);
    boz = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bow, boq, boy);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzp, boz);
    bpa = IronScheme.Runtime.R6RS.Records.RecordPredicate(bow);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzq, bpa);
    bpb = IronScheme.Runtime.R6RS.Records.RecordConstructor(boz);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzr, bpb);
    // A condition predicate built for this subtype is also true for conditions whose component is
    // a record of any subtype of it, because the test follows record inheritance.
    bpc = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bow);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzs, bpc);
    bpd = bow;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzt, bpd);
    bpe = boz;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzu, bpe);
    // This begins a run of four one-field children of the root: bpf, bpp, bpz and bqj. Each is
    // built in the same order as bng: type, protocol, constructor descriptor, predicate,
    // constructor, accessor, condition predicate, condition accessor and the two aliases.
    bpf = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(bzv, bmz, bzw, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          bzx});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzy, bpf);
    bpg = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(bzz, bpg);
    bph = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bpf, bnb, bpg);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(caa, bph);
    bpi = IronScheme.Runtime.R6RS.Records.RecordPredicate(bpf);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cac, bpi);
    bpj = IronScheme.Runtime.R6RS.Records.RecordConstructor(bph);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cad, bpj);
    bpk = IronScheme.Runtime.R6RS.Records.RecordAccessor(bpf, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cae, bpk);
    bpl = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bpf);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(caf, bpl);
    bpm = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bpf, bpk);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cag, bpm);
    bpn = bpf;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cah, bpn);
    bpo = bph;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cai, bpo);
    // Second of the four one-field children of the root. Its constructor chains to the root's bnb
    // and takes one argument.
    bpp = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(caj, bmz, cak, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          cal});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cam, bpp);
    bpq = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(can, bpq);
    bpr = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bpp, bnb, bpq);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cao, bpr);
    bps = IronScheme.Runtime.R6RS.Records.RecordPredicate(bpp);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cap, bps);
    bpt = IronScheme.Runtime.R6RS.Records.RecordConstructor(bpr);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(caq, bpt);
    bpu = IronScheme.Runtime.R6RS.Records.RecordAccessor(bpp, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cas, bpu);
    bpv = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bpp);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cat, bpv);
    bpw = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bpp, bpu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cau, bpw);
    bpx = bpp;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cav, bpx);
    bpy = bpr;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(caw, bpy);
    // Third of the four one-field children of the root.
    bpz = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cax, bmz, cay, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          caz});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cba, bpz);
    bqa = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbb, bqa);
    bqb = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bpz, bnb, bqa);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbc, bqb);
    bqc = IronScheme.Runtime.R6RS.Records.RecordPredicate(bpz);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbd, bqc);
    bqd = IronScheme.Runtime.R6RS.Records.RecordConstructor(bqb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbf, bqd);
    bqe = IronScheme.Runtime.R6RS.Records.RecordAccessor(bpz, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbg, bqe);
    bqf = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bpz);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbh, bqf);
    bqg = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bpz, bqe);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbi, bqg);
    bqh = bpz;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbj, bqh);
    bqi = bqb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbk, bqi);
    // Last of the four one-field children of the root.
    bqj = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cbl, bmz, cbm, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          cbn});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbo, bqj);
    bqk = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbp, bqk);
    bql = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bqj, bnb, bqk);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbq, bql);
    bqm = IronScheme.Runtime.R6RS.Records.RecordPredicate(bqj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbr, bqm);
    bqn = IronScheme.Runtime.R6RS.Records.RecordConstructor(bql);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbs, bqn);
    bqo = IronScheme.Runtime.R6RS.Records.RecordAccessor(bqj, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbt, bqo);
    bqp = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bqj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbu, bqp);
    bqq = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bqj, bqo);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbv, bqq);
    bqr = bqj;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbw, bqr);
    bqs = bql;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cbx, bqs);
    bqt = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cby, boo, cbz, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cca, bqt);
    bqu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccb, bqu);
    bqv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bqt, boq, bqu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccc, bqv);
    bqw = IronScheme.Runtime.R6RS.Records.RecordPredicate(bqt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccd, bqw);
    bqx = IronScheme.Runtime.R6RS.Records.RecordConstructor(bqv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cce, bqx);
    bqy = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bqt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccf, bqy);
    bqz = bqt;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccg, bqz);
    bra = bqv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cch, bra);
    // A field-less child of boo. It later becomes the parent of bwl and bwt, whose constructor
    // descriptors chain to brd.
    brb = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cci, boo, ccj, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cck, brb);
    brc = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccl, brc);
    brd = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(brb, boq, brc);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccm, brd);
    bre = IronScheme.Runtime.R6RS.Records.RecordPredicate(brb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccn, bre);
    brf = IronScheme.Runtime.R6RS.Records.RecordConstructor(brd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cco, brf);
    brg = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(brb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccp, brg);
    brh = brb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccq, brh);
    bri = brd;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccr, bri);
    // A field-less child of boo.
    brj = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(ccs, boo, cct, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccu, brj);
    brk = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccv, brk);
    brl = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(brj, boq, brk);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccw, brl);
    brm = IronScheme.Runtime.R6RS.Records.RecordPredicate(brj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccx, brm);
    brn = IronScheme.Runtime.R6RS.Records.RecordConstructor(brl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccy, brn);
    bro = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(brj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ccz, bro);
    brp = brj;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cda, brp);
    brq = brl;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdb, brq);
    brr = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cdc, boo, cdd, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          cde, 
          cdf});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdg, brr);
    brs = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdh, brs);
    brt = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(brr, boq, brs);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdi, brt);
    bru = IronScheme.Runtime.R6RS.Records.RecordPredicate(brr);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdj, bru);
    brv = IronScheme.Runtime.R6RS.Records.RecordConstructor(brt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdk, brv);
    brw = IronScheme.Runtime.R6RS.Records.RecordAccessor(brr, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdl, brw);
    // Index 1 selects the second element. For this type, valid indexes are only 0 and 1.
    brx = IronScheme.Runtime.R6RS.Records.RecordAccessor(brr, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(1));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdm, brx);
    bry = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(brr);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdn, bry);
    // One condition accessor is made for each field accessor. This one wraps brw, for field 0.
    brz = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(brr, brw);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdo, brz);
    // Wraps brx, for field 1.
    bsa = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(brr, brx);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdp, bsa);
    bsb = brr;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdq, bsb);
    bsc = brt;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cds, bsc);
    // A field-less child of boo, and the last of its six children.
    bsd = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cdt, boo, cdu, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdv, bsd);
    bse = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdw, bse);
    bsf = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bsd, boq, bse);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdx, bsf);
    bsg = IronScheme.Runtime.R6RS.Records.RecordPredicate(bsd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdy, bsg);
    bsh = IronScheme.Runtime.R6RS.Records.RecordConstructor(bsf);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cdz, bsh);
    bsi = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bsd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cea, bsi);
    bsj = bsd;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ceb, bsj);
    bsk = bsf;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cec, bsk);
    bsl = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(ced, bog, cef, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ceg, bsl);
    bsm = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ceh, bsm);
    // The chain is now bsl, bog, bny, root, and none of these types has fields, so this
    // constructor takes zero arguments.
    bsn = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bsl, boi, bsm);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cei, bsn);
    bso = IronScheme.Runtime.R6RS.Records.RecordPredicate(bsl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cej, bso);
    bsp = IronScheme.Runtime.R6RS.Records.RecordConstructor(bsn);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cek, bsp);
    bsq = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bsl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cel, bsq);
    bsr = bsl;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cem, bsr);
    bss = bsn;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cen, bss);
    // A field-less child of bsl, chained through bsn.
    bst = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(ceo, bsl, cep, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ceq, bst);
    bsu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cer, bsu);
    bsv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bst, bsn, bsu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ces, bsv);
    bsw = IronScheme.Runtime.R6RS.Records.RecordPredicate(bst);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cet, bsw);
    bsx = IronScheme.Runtime.R6RS.Records.RecordConstructor(bsv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ceu, bsx);
    bsy = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bst);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cev, bsy);
    bsz = bst;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cew, bsz);
    bta = bsv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cex, bta);
    // A field-less child of bsl.
    btb = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cey, bsl, cez, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfa, btb);
    btc = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfb, btc);
    btd = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(btb, bsn, btc);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfc, btd);
    bte = IronScheme.Runtime.R6RS.Records.RecordPredicate(btb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfd, bte);
    btf = IronScheme.Runtime.R6RS.Records.RecordConstructor(btd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfe, btf);
    btg = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(btb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cff, btg);
    bth = btb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfg, bth);
    bti = btd;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfh, bti);
    // A one-field child of bsl. Because its ancestors have no fields, its constructor takes one
    // argument.
    btj = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cfi, bsl, cfj, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          cfk});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfl, btj);
    btk = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfm, btk);
    btl = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(btj, bsn, btk);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfn, btl);
    btm = IronScheme.Runtime.R6RS.Records.RecordPredicate(btj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfo, btm);
    btn = IronScheme.Runtime.R6RS.Records.RecordConstructor(btl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfp, btn);
    // The accessor index is relative to this type's own field vector, so 0 is its single field.
    bto = IronScheme.Runtime.R6RS.Records.RecordAccessor(btj, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfq, bto);
    btp = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(btj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfr, btp);
    btq = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(btj, bto);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfs, btq);
    btr = btj;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cft, btr);
    bts = btl;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfu, bts);
    // A one-field child of bsl and the parent of bud, but and bvb. Those three declare no fields
    // of their own but inherit this one, so each of their default-protocol constructors takes one
    // argument.
    btt = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cfv, bsl, cfw, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          cfx});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfy, btt);
    btu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cfz, btu);
    btv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(btt, bsn, btu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cga, btv);
    btw = IronScheme.Runtime.R6RS.Records.RecordPredicate(btt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgb, btw);
    btx = IronScheme.Runtime.R6RS.Records.RecordConstructor(btv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgc, btx);
    // Descendants of btt that apply this accessor to their own records read the inherited field
    // through it.
    bty = IronScheme.Runtime.R6RS.Records.RecordAccessor(btt, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgd, bty);
    btz = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(btt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cge, btz);
    bua = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(btt, bty);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgf, bua);
    bub = btt;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgg, bub);
    buc = btv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgh, buc);
    bud = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cgi, btt, cgj, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgk, bud);
    bue = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgl, bue);
    buf = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bud, btv, bue);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgm, buf);
    bug = IronScheme.Runtime.R6RS.Records.RecordPredicate(bud);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgn, bug);
    buh = IronScheme.Runtime.R6RS.Records.RecordConstructor(buf);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgo, buh);
    bui = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bud);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgp, bui);
    buj = bud;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgq, buj);
    buk = buf;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgr, buk);
    // The deepest type built here: bul, then bud, btt, bsl, bog, bny and the root. Its constructor
    // descriptor chains to buf, and its constructor takes one argument, which fills btt's field.
    bul = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cgs, bud, cgt, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgu, bul);
    bum = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgv, bum);
    bun = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bul, buf, bum);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgw, bun);
    buo = IronScheme.Runtime.R6RS.Records.RecordPredicate(bul);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgx, buo);
    bup = IronScheme.Runtime.R6RS.Records.RecordConstructor(bun);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgy, bup);
    buq = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bul);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cgz, buq);
    bur = bul;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cha, bur);
    bus = bun;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chb, bus);
    // A field-less child of btt, chained to btv.
    but = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(chc, btt, chd, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(che, but);
    buu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chf, buu);
    buv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(but, btv, buu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chg, buv);
    buw = IronScheme.Runtime.R6RS.Records.RecordPredicate(but);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chh, buw);
    bux = IronScheme.Runtime.R6RS.Records.RecordConstructor(buv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chi, bux);
    buy = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(but);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chj, buy);
    buz = but;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chk, buz);
    bva = buv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chl, bva);
    // A field-less child of btt, chained to btv.
    bvb = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(chm, btt, chn, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cho, bvb);
    bvc = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chp, bvc);
    bvd = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bvb, btv, bvc);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chq, bvd);
    bve = IronScheme.Runtime.R6RS.Records.RecordPredicate(bvb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chs, bve);
    bvf = IronScheme.Runtime.R6RS.Records.RecordConstructor(bvd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cht, bvf);
    bvg = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bvb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chu, bvg);
    bvh = bvb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chv, bvh);
    bvi = bvd;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(chw, bvi);
    // A one-field child of bsl and the parent of bvt and bwb, whose constructor descriptors chain
    // to bvl.
    bvj = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(chx, bsl, chy, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          chz});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cia, bvj);
    bvk = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cib, bvk);
    bvl = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bvj, bsn, bvk);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cic, bvl);
    bvm = IronScheme.Runtime.R6RS.Records.RecordPredicate(bvj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cid, bvm);
    bvn = IronScheme.Runtime.R6RS.Records.RecordConstructor(bvl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cie, bvn);
    bvo = IronScheme.Runtime.R6RS.Records.RecordAccessor(bvj, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cif, bvo);
    bvp = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bvj);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cig, bvp);
    // Wraps bvo, the accessor for this type's only field.
    bvq = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bvj, bvo);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cih, bvq);
    bvr = bvj;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cii, bvr);
    bvs = bvl;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cij, bvs);
    // A field-less child of bvj. Its constructor takes one argument, which fills the field
    // inherited from bvj.
    bvt = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cik, bvj, cil, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cim, bvt);
    bvu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cin, bvu);
    bvv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bvt, bvl, bvu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cio, bvv);
    bvw = IronScheme.Runtime.R6RS.Records.RecordPredicate(bvt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cip, bvw);
    bvx = IronScheme.Runtime.R6RS.Records.RecordConstructor(bvv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ciq, bvx);
    bvy = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bvt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cir, bvy);
    bvz = bvt;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cis, bvz);
    bwa = bvv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cit, bwa);
    bwb = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(ciu, bvj, civ, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[] {
          ciw});
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cix, bwb);
    bwc = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ciy, bwc);
    bwd = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bwb, bvl, bwc);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(ciz, bwd);
    bwe = IronScheme.Runtime.R6RS.Records.RecordPredicate(bwb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cja, bwe);
    bwf = IronScheme.Runtime.R6RS.Records.RecordConstructor(bwd);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjb, bwf);
    // Index 0 here selects this type's own field, not the inherited one, because R6RS accessor
    // indexes count only the fields declared by the descriptor passed in. The inherited field is
    // read through bvo.
    bwg = IronScheme.Runtime.R6RS.Records.RecordAccessor(bwb, Microsoft.Scripting.RuntimeHelpers.Int32ToObject(0));
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjc, bwg);
    bwh = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bwb);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjd, bwh);
    // Wraps bwg, so it reads this type's own field from the first matching component of a
    // condition.
    bwi = IronScheme.Runtime.R6RS.Conditions.ConditionAccessor(bwb, bwg);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cje, bwi);
    bwj = bwb;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjf, bwj);
    bwk = bwd;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjg, bwk);
    bwl = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cjh, brb, cji, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjj, bwl);
    bwm = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjk, bwm);
    bwn = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bwl, brd, bwm);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjl, bwn);
    bwo = IronScheme.Runtime.R6RS.Records.RecordPredicate(bwl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjm, bwo);
    bwp = IronScheme.Runtime.R6RS.Records.RecordConstructor(bwn);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjn, bwp);
    bwq = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bwl);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjo, bwq);
    bwr = bwl;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjp, bwr);
    bws = bwn;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjq, bws);
    // A field-less child of brb, chained to brd. It is the last of the thirty types.
    bwt = IronScheme.Runtime.R6RS.Records.MakeRecordTypeDescriptor(cjr, brb, cjs, Microsoft.Scripting.RuntimeHelpers.False, Microsoft.Scripting.RuntimeHelpers.False, new object[0]);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjt, bwt);
    bwu = Microsoft.Scripting.RuntimeHelpers.False;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cju, bwu);
    bwv = IronScheme.Runtime.R6RS.Records.MakeRecordConstructorDescriptor(bwt, brd, bwu);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjv, bwv);
    bww = IronScheme.Runtime.R6RS.Records.RecordPredicate(bwt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjw, bww);
    bwx = IronScheme.Runtime.R6RS.Records.RecordConstructor(bwv);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjx, bwx);
    bwy = IronScheme.Runtime.R6RS.Conditions.ConditionPredicate(bwt);
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjy, bwy);
    bwz = bwt;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cjz, bwz);
    bxa = bwv;
    IronScheme.Runtime.Builtins.SetSymbolValueFast(cka, bxa);
    // Nothing useful is returned: all results are delivered through the static fields and symbol
    // bindings made above.
    return Builtins.Unspecified;
  }
}
