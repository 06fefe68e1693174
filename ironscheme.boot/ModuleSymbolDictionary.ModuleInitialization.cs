/*
 * Binds a fixed list of module-level fields of this symbol dictionary to a CodeContext the first
 * time the dictionary is initialized. The only entry point is an explicit implementation of
 * IModuleDictionaryInitialization, so it can be called only through that interface, not through a
 * ModuleSymbolDictionary reference. The incoming context is stored in __global_context, which
 * serves both as the context handed to every binding call and as the marker that makes later calls
 * return early. Each binding passes RuntimeHelpers.InitializeModuleFieldBoxed a key and a field by
 * reference, so the helper can write straight into the field.
 */
using System.Runtime.InteropServices;
using IronScheme.Scripting;
using IronScheme.Runtime;
using IronScheme.Compiler;

#pragma warning disable 109

[ComVisible(true)]
public partial class ModuleSymbolDictionary : CustomSymbolDictionary, IModuleDictionaryInitialization {
    /// <summary>
    /// The first call with a non-null context does all the binding. Any later call returns at once,
    /// even if it passes a different context, so the fields stay tied to the first context. A null
    /// context passes the guard but leaves __global_context null, so the next call runs the whole
    /// binding again.
    /// </summary>
    void IModuleDictionaryInitialization.InitializeModuleDictionary(CodeContext context) {
        // A non-null stored context means the fields were already bound. Returning here keeps them
        // from being rebound against a second context.
        if (__global_context != null) {
            return;
        }
        //Ensure fields are initialized
        __global_context = context;
        // __global_context has to be assigned before this first call, because every binding reads
        // the field rather than the parameter. The first argument is the key given to the helper.
        // The second is the field it fills, passed by ref so no return value has to be copied
        // back.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, emi, ref cvz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, diy, ref cwa);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dop, ref cwb);
        // Some fields, such as condition here, have readable names while most do not. Each key is
        // paired with its field only by sitting on the same line, so editing one side of a pair
        // changes what that field is bound to.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jkg, ref condition);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dkk, ref cwc);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cmo, ref cwd);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cmq, ref cwe);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cnb, ref cwf);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cji, ref cwg);
        // The keys are members of this class read at call time and passed by value. They therefore
        // need to hold their final values before this method runs, since later changes to them are
        // not seen here.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, iwm, ref cwh);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cna, ref cwi);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cil, ref cwj);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ckl, ref cwk);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cll, ref cwl);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ckx, ref cwm);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cjr, ref cwn);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cts, ref cwo);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cuf, ref cwp);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cpa, ref cwq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cnv, ref cwr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, coj, ref cws);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, csu, ref cwt);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ctg, ref cwu);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, csk, ref cwv);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, crq, ref cww);
        // The field names jump from cww to daa here. The list is a fixed key-to-field pairing and
        // is not sorted by either name, so its order cannot be inferred from the names.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cnl, ref daa);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dkl, ref dab);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dxv, ref dee);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dxk, ref deg);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, hpv, ref dfq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, juo, ref dfr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gcv, ref dfs);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dyb, ref dit);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dpd, ref diu);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, doz, ref div);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, geo, ref diw);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cxi, ref dix);
        // car and cdr are bound through the same helper call as every other field. This method
        // gives no field special handling, whatever its name.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jwr, ref car);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jwp, ref cdr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dzd, ref dnc);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fvv, ref dve);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fvp, ref dvf);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fvs, ref dvg);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, frj, ref dvh);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dnx, ref dvi);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, des, ref dvj);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ffy, ref dvk);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fgd, ref dvl);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fgf, ref dvm);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ewy, ref dvn);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ewl, ref dvo);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fxe, ref dvp);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ewh, ref dvq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fcg, ref dvr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fxa, ref dvs);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fxc, ref dvt);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fxg, ref dvu);
        // Every call in this run uses the same stored context. Each call's effect is limited to
        // the field passed by ref and whatever the helper does with the context.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fno, ref ekp);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fou, ref ekq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fom, ref ekr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fek, ref eks);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gct, ref ekt);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, esr, ref eku);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cia, ref ekv);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cib, ref ekw);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, eyf, ref ekx);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, kha, ref eky);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cwy, ref ekz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ijh, ref ela);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ghv, ref elb);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fcf, ref eqo);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, esn, ref exq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, esp, ref exr);
        // The fields filled by this run, fbh through fbz, are written in alphabetical order, but
        // their keys are not. The pairing, not the position of a line, decides which key a field
        // is bound to.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bxd, ref fbh);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bxa, ref fbi);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bwz, ref fbj);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jss, ref fbk);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bxf, ref fbl);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bxc, ref fbm);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ezc, ref fbn);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ezn, ref fbo);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bxb, ref fbp);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ewz, ref fbq);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, bwp, ref fbr);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jat, ref fbs);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dfv, ref fbt);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ght, ref fbu);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ghn, ref fbv);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fni, ref fbw);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fyp, ref fbx);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fye, ref fby);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, fyc, ref fbz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dyd, ref ffw);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dyc, ref ffx);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, doi, ref fjz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dom, ref gab);
        // If one of these helper calls throws, __global_context is already set. A retry would then
        // return early and leave the remaining fields unbound.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, hlg, ref gcy);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, hlk, ref gcz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ijo, ref gda);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, hli, ref gdb);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, iin, ref gim);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ihy, ref gin);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, iic, ref gio);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dph, ref gjh);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dpn, ref gji);
        // The @ prefix lets the field be named not, which is a contextual keyword in C# patterns.
        // The field is bound like any other.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, hpl, ref @not);
        // cons is another field with a readable name. It is filled by the same helper and the same
        // stored context as the rest.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, huj, ref cons);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ffa, ref hdt);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, jsy, ref hdu);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gok, ref hdv);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gsq, ref hdw);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gsr, ref hdx);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, dkc, ref hdy);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gog, ref hdz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gsc, ref hea);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, grc, ref heb);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gra, ref hec);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gri, ref hed);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gql, ref hee);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gjm, ref ika);
        // The fields kxz through kyn are written in order by this closing run. Their keys come
        // from scattered parts of the key naming, as elsewhere in the list.
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ggt, ref kxz);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gps, ref kya);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ijy, ref kyb);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gmq, ref kyc);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, kji, ref kyd);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gjx, ref kye);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gqa, ref kyf);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gqf, ref kyg);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, ihr, ref kyh);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gjw, ref kyi);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cxg, ref kyj);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cxh, ref kyk);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, cxd, ref kyl);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, emj, ref kym);
        RuntimeHelpers.InitializeModuleFieldBoxed(__global_context, gpw, ref kyn);
    }
}
