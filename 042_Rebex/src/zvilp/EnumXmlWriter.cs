/*
 * Routes an enumeration value to the one static routine that writes that particular enum type to
 * an XmlWriter. The method compares the value's runtime type against a fixed list of 128 enum
 * types in order. On the first match it unboxes the value to that type and passes it, with the
 * caller's writer, to a helper that takes exactly that type, then returns. A value whose type is
 * not in the list leaves the writer untouched. Nothing is kept between calls, so the only object
 * shared with the caller is the writer it passes in.
 */
namespace zvilp
{
    /// <summary>
    /// Has no fields and only one static method, so there is nothing to set up before calling it
    /// and nothing carries over from one call to the next.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Takes the value typed as System.Enum, so a caller holding a concrete enum boxes it on
        /// the way in, and the runtime type survives for the checks below. The caller owns the
        /// writer and must already have placed it where the enum's output belongs, because this
        /// method opens and closes no element itself and leaves all output to the chosen helper. It
        /// returns nothing, so a caller cannot tell from the call whether anything was written.
        /// Neither argument is checked: a null value throws NullReferenceException at the first
        /// GetType call, and a null writer is passed on unchanged.
        /// </summary>
        public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
        {
            // The test is exact type equality. Enum types are sealed, so it gives the same answer
            // an is-check would. A boxed nullable enum arrives as the plain enum when it has a
            // value and as null when it does not, so only the non-null case reaches these
            // comparisons; the null case fails here as described above.
            if (value.GetType() == typeof(global::zvilp.aazwa))
            {
                // The double cast first converts the System.Enum reference to object and then
                // unboxes it to the concrete enum. The check just above guarantees the runtime
                // type is exactly that enum, so the unbox cannot throw InvalidCastException. The
                // helper receives a plain value of its own parameter type.
                global::zvilp.bndyd.jgvak(writer, (global::zvilp.aazwa)(object)value);
                // Returning here skips every remaining comparison, so at most one helper runs per
                // call. If the same type were listed twice, only the branch nearer the top would
                // ever be reached.
                return;
            }
            if (value.GetType() == typeof(global::zvilp.iytlk))
            {
                global::zvilp.xadch.ijkhc(writer, (global::zvilp.iytlk)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.oweou))
            {
                global::zvilp.hfpnk.repfi(writer, (global::zvilp.oweou)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lybel))
            {
                global::zvilp.yxbim.ifghm(writer, (global::zvilp.lybel)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hoarq))
            {
                global::zvilp.hifob.flqwc(writer, (global::zvilp.hoarq)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lmxao))
            {
                global::zvilp.drjrx.lduad(writer, (global::zvilp.lmxao)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.vfaeg))
            {
                global::zvilp.smdij.nwecd(writer, (global::zvilp.vfaeg)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.vjcnt))
            {
                global::zvilp.mwxyh.naydn(writer, (global::zvilp.vjcnt)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hleyg))
            {
                global::zvilp.iiwma.eozoy(writer, (global::zvilp.hleyg)(object)value);
                return;
            }
            // Each branch calls value.GetType() again and compares it once. A value matched at the
            // k-th branch therefore costs k lookups and k comparisons. This branch is the tenth,
            // so a value of this type costs ten of each before its helper runs.
            if (value.GetType() == typeof(global::zvilp.kthfy))
            {
                global::zvilp.vkzzs.kezsj(writer, (global::zvilp.kthfy)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fhtea))
            {
                global::zvilp.wbwut.sziqj(writer, (global::zvilp.fhtea)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.rhceg))
            {
                global::zvilp.cudoj.impta(writer, (global::zvilp.rhceg)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.kuwjf))
            {
                global::zvilp.cikvq.xifkt(writer, (global::zvilp.kuwjf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.qivti))
            {
                global::zvilp.dxezh.rectl(writer, (global::zvilp.qivti)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.jtfsa))
            {
                global::zvilp.pwhdm.rgubq(writer, (global::zvilp.jtfsa)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.irbcl))
            {
                global::zvilp.ekfeu.egsco(writer, (global::zvilp.irbcl)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.rwrtp))
            {
                global::zvilp.ngrmw.oilsz(writer, (global::zvilp.rwrtp)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.admzi))
            {
                global::zvilp.xactm.ikspz(writer, (global::zvilp.admzi)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.jgkuk))
            {
                global::zvilp.mpkcy.xfgei(writer, (global::zvilp.jgkuk)(object)value);
                return;
            }
            // This is the only branch whose enum type lies outside the zvilp namespace, in the
            // public Rebex.Exchange namespace. It is still matched by the same exact-type test and
            // unboxed the same way; a type's namespace or visibility has no effect on the
            // dispatch. As the twentieth entry, a value of this type first fails 19 comparisons.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                global::zvilp.bhzxw.euwha(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pweay))
            {
                global::zvilp.wgnhp.udrmo(writer, (global::zvilp.pweay)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.chbnh))
            {
                global::zvilp.fnqnq.voywd(writer, (global::zvilp.chbnh)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.zszfe))
            {
                global::zvilp.dblbp.nrakr(writer, (global::zvilp.zszfe)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.byymu))
            {
                global::zvilp.xljru.himer(writer, (global::zvilp.byymu)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pbdvl))
            {
                global::zvilp.cilbc.uzpqn(writer, (global::zvilp.pbdvl)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.qyjai))
            {
                global::zvilp.xfamr.kyqza(writer, (global::zvilp.qyjai)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hjfad))
            {
                global::zvilp.yqygw.ruoau(writer, (global::zvilp.hjfad)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lltxb))
            {
                global::zvilp.pmmxb.qewyo(writer, (global::zvilp.lltxb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ispfb))
            {
                global::zvilp.lsmut.dgcyl(writer, (global::zvilp.ispfb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.myfro))
            {
                global::zvilp.daeky.xfvxy(writer, (global::zvilp.myfro)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ysczm))
            {
                global::zvilp.mzbdl.jrjbv(writer, (global::zvilp.ysczm)(object)value);
                return;
            }
            // Enums are value types, so unboxing copies the number out of the box. The helper
            // works on its own copy and cannot change the value the caller boxed. Passing the
            // concrete type rather than System.Enum also lets each helper handle its own enum
            // without casting again.
            if (value.GetType() == typeof(global::zvilp.ilaja))
            {
                global::zvilp.idamr.oaigh(writer, (global::zvilp.ilaja)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pcllw))
            {
                global::zvilp.wlaeb.awfxc(writer, (global::zvilp.pcllw)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.uincr))
            {
                global::zvilp.dzbak.pxxjd(writer, (global::zvilp.uincr)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.llmya))
            {
                global::zvilp.sblpc.nehsa(writer, (global::zvilp.llmya)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.omdmd))
            {
                global::zvilp.xdwor.qoump(writer, (global::zvilp.omdmd)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.xvqja))
            {
                global::zvilp.iizrc.xydpt(writer, (global::zvilp.xvqja)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.tsnce))
            {
                global::zvilp.dnfai.jrouv(writer, (global::zvilp.tsnce)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.opwwb))
            {
                global::zvilp.jygyq.crfjd(writer, (global::zvilp.opwwb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.iwpld))
            {
                global::zvilp.ipqnm.ukapq(writer, (global::zvilp.iwpld)(object)value);
                return;
            }
            // Every helper gets the same writer instance the caller supplied, so its output goes
            // straight into the caller's XML at the writer's current state. No branch catches
            // anything, so an exception thrown by a helper or by the writer leaves this method
            // unchanged and reaches the caller. Whatever the helper had already written before the
            // exception stays in the writer.
            if (value.GetType() == typeof(global::zvilp.mepjj))
            {
                global::zvilp.dnhli.gwxpp(writer, (global::zvilp.mepjj)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.zavgm))
            {
                global::zvilp.kgait.brmky(writer, (global::zvilp.zavgm)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wubzv))
            {
                global::zvilp.joxgr.vpoud(writer, (global::zvilp.wubzv)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lycnf))
            {
                global::zvilp.uhyld.umscb(writer, (global::zvilp.lycnf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.yirjn))
            {
                global::zvilp.wezqj.memfv(writer, (global::zvilp.yirjn)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ixrcu))
            {
                global::zvilp.mcncg.ljduw(writer, (global::zvilp.ixrcu)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pmuck))
            {
                global::zvilp.nlzsg.heubm(writer, (global::zvilp.pmuck)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.olwqn))
            {
                global::zvilp.vnaus.eqzfm(writer, (global::zvilp.olwqn)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fttyq))
            {
                global::zvilp.rukup.jmvts(writer, (global::zvilp.fttyq)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.vsvoh))
            {
                global::zvilp.zllge.ybupk(writer, (global::zvilp.vsvoh)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.vycki))
            {
                global::zvilp.dunej.eskwp(writer, (global::zvilp.vycki)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.gpimh))
            {
                global::zvilp.gkxap.uxhpq(writer, (global::zvilp.gpimh)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.svpdj))
            {
                global::zvilp.irgtl.isxbw(writer, (global::zvilp.svpdj)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wexkn))
            {
                global::zvilp.lohld.olvgm(writer, (global::zvilp.wexkn)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.nnplw))
            {
                global::zvilp.niehf.wtnqh(writer, (global::zvilp.nnplw)(object)value);
                return;
            }
            // Only the runtime type decides the branch, never the numeric value. A value of type A
            // that equals 1 is never sent to the helper for type B, even if B also has a member
            // worth 1. Mixing up two enum types at the call site therefore changes which helper
            // runs, not whether one runs.
            if (value.GetType() == typeof(global::zvilp.mhwat))
            {
                global::zvilp.ynivu.tukao(writer, (global::zvilp.mhwat)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.tzcsa))
            {
                global::zvilp.srovb.lcomm(writer, (global::zvilp.tzcsa)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.duqdr))
            {
                global::zvilp.sclzz.eslzl(writer, (global::zvilp.duqdr)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wmzkx))
            {
                global::zvilp.rvvre.wseyu(writer, (global::zvilp.wmzkx)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.isqmt))
            {
                global::zvilp.iqmwk.dvirq(writer, (global::zvilp.isqmt)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.brqkg))
            {
                global::zvilp.emdsu.hwnsi(writer, (global::zvilp.brqkg)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.mbjxi))
            {
                global::zvilp.uzjrb.dvfnz(writer, (global::zvilp.mbjxi)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ilhpe))
            {
                global::zvilp.vbtjp.rwqyk(writer, (global::zvilp.ilhpe)(object)value);
                return;
            }
            // This branch is the 64th of 128, reached after 63 failed comparisons, roughly
            // half-way down. The final entry is reached only after 127 failed comparisons. A type
            // placed lower in the list always pays for every type above it, while the output for
            // that type does not depend on where it sits.
            if (value.GetType() == typeof(global::zvilp.kldue))
            {
                global::zvilp.ivuiy.icslf(writer, (global::zvilp.kldue)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hmmiv))
            {
                global::zvilp.hhylm.lnytg(writer, (global::zvilp.hmmiv)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.tlfag))
            {
                global::zvilp.dxrph.zdpay(writer, (global::zvilp.tlfag)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lqbtx))
            {
                global::zvilp.rqqoc.psspf(writer, (global::zvilp.lqbtx)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fgklu))
            {
                global::zvilp.zjibj.zxicd(writer, (global::zvilp.fgklu)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.mxesm))
            {
                global::zvilp.efjef.clueh(writer, (global::zvilp.mxesm)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.tinda))
            {
                global::zvilp.ogwae.oyemu(writer, (global::zvilp.tinda)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.biavw))
            {
                global::zvilp.tqzau.grodw(writer, (global::zvilp.biavw)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.yytur))
            {
                global::zvilp.bjiux.axyqa(writer, (global::zvilp.yytur)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.guzuw))
            {
                global::zvilp.pupvo.wejzg(writer, (global::zvilp.guzuw)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lhicv))
            {
                global::zvilp.knqbg.pygle(writer, (global::zvilp.lhicv)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ptrep))
            {
                global::zvilp.aerxh.ovzpk(writer, (global::zvilp.ptrep)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hthsw))
            {
                global::zvilp.tkowm.olygm(writer, (global::zvilp.hthsw)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.okdum))
            {
                global::zvilp.gmlqe.dfuph(writer, (global::zvilp.okdum)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pzurz))
            {
                global::zvilp.ekstz.wvstr(writer, (global::zvilp.pzurz)(object)value);
                return;
            }
            // The writer comes in as a parameter, and the class keeps nothing in fields. Two calls
            // on different threads with separate writers share no state in this method. Two calls
            // that share one writer interleave their output in whatever order the helpers run.
            if (value.GetType() == typeof(global::zvilp.cjjvt))
            {
                global::zvilp.kxprl.ccobg(writer, (global::zvilp.cjjvt)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.hixfm))
            {
                global::zvilp.qwqkj.aumdn(writer, (global::zvilp.hixfm)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.anfcx))
            {
                global::zvilp.ukyyf.medmx(writer, (global::zvilp.anfcx)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fsmng))
            {
                global::zvilp.osezh.yufai(writer, (global::zvilp.fsmng)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.qxamp))
            {
                global::zvilp.njvjs.ypito(writer, (global::zvilp.qxamp)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.uddwd))
            {
                global::zvilp.hjsmt.hejga(writer, (global::zvilp.uddwd)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pqrcu))
            {
                global::zvilp.rgkrz.ormig(writer, (global::zvilp.pqrcu)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.roarn))
            {
                global::zvilp.dmprl.jnyqx(writer, (global::zvilp.roarn)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.cfqzf))
            {
                global::zvilp.dsqvo.romuh(writer, (global::zvilp.cfqzf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ynqmx))
            {
                global::zvilp.shrol.jsfal(writer, (global::zvilp.ynqmx)(object)value);
                return;
            }
            // Supporting another enum type takes one more branch of the same shape: the exact-type
            // test, the unbox to that type, the call to its helper, and the return. Without the
            // return, control would continue through the later tests. None of them can match a
            // type listed only once, so the output would be the same, but every remaining
            // comparison would still run.
            if (value.GetType() == typeof(global::zvilp.vfzgf))
            {
                global::zvilp.rfkdh.tvamy(writer, (global::zvilp.vfzgf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.dtfmb))
            {
                global::zvilp.uqvmh.lbeig(writer, (global::zvilp.dtfmb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.phvnf))
            {
                global::zvilp.vmsok.fedma(writer, (global::zvilp.phvnf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.khlid))
            {
                global::zvilp.ppkan.oqpws(writer, (global::zvilp.khlid)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ndieo))
            {
                global::zvilp.uypro.dkugx(writer, (global::zvilp.ndieo)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.xgabm))
            {
                global::zvilp.aeotx.nrntl(writer, (global::zvilp.xgabm)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.pvfcl))
            {
                global::zvilp.cexth.etuvd(writer, (global::zvilp.pvfcl)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.awpet))
            {
                global::zvilp.buegf.ogxmt(writer, (global::zvilp.awpet)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.nbutr))
            {
                global::zvilp.ebwyu.gbdjn(writer, (global::zvilp.nbutr)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fmmgp))
            {
                global::zvilp.uvcmx.ytgar(writer, (global::zvilp.fmmgp)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wkbkw))
            {
                global::zvilp.tzsxf.fqknk(writer, (global::zvilp.wkbkw)(object)value);
                return;
            }
            // A value built from a number that is not a declared member, such as an enum cast from
            // 999, or a combination of flag bits, still has that enum's runtime type. It is
            // therefore routed to the same helper as any declared member. How such a value turns
            // into XML is decided entirely inside the helper.
            if (value.GetType() == typeof(global::zvilp.qkbxf))
            {
                global::zvilp.qsyop.vdnui(writer, (global::zvilp.qkbxf)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.gspat))
            {
                global::zvilp.kncha.lzzwj(writer, (global::zvilp.gspat)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.rytza))
            {
                global::zvilp.zhsdl.bvwfh(writer, (global::zvilp.rytza)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.fvmfz))
            {
                global::zvilp.jlcll.johog(writer, (global::zvilp.fvmfz)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ooqic))
            {
                global::zvilp.fzzzn.rbuth(writer, (global::zvilp.ooqic)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ssphu))
            {
                global::zvilp.xqzpe.qqnwf(writer, (global::zvilp.ssphu)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.dkbwt))
            {
                global::zvilp.jnmsc.bbawn(writer, (global::zvilp.dkbwt)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.yfmpz))
            {
                global::zvilp.mxgkx.hxzfd(writer, (global::zvilp.yfmpz)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.kbyso))
            {
                global::zvilp.iudgr.rfudg(writer, (global::zvilp.kbyso)(object)value);
                return;
            }
            // This method never calls ToString, Enum.GetName or any attribute lookup. Renaming or
            // reordering members of a listed enum does not affect which helper is chosen, only
            // what that helper may emit. Adding a member to a listed enum also needs no change
            // here.
            if (value.GetType() == typeof(global::zvilp.cswly))
            {
                global::zvilp.gqlfa.ymivr(writer, (global::zvilp.cswly)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.kjodb))
            {
                global::zvilp.dkvof.mpakl(writer, (global::zvilp.kjodb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.kywtq))
            {
                global::zvilp.ezgpp.fcqmv(writer, (global::zvilp.kywtq)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.cuiry))
            {
                global::zvilp.pbuhe.yrdml(writer, (global::zvilp.cuiry)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wsfao))
            {
                global::zvilp.wdevt.xbill(writer, (global::zvilp.wsfao)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.orrvk))
            {
                global::zvilp.kiaij.gdjtp(writer, (global::zvilp.orrvk)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.urpyr))
            {
                global::zvilp.ztyrs.cfiah(writer, (global::zvilp.urpyr)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ilhjx))
            {
                global::zvilp.mxqaj.jvfjf(writer, (global::zvilp.ilhjx)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.wyrqm))
            {
                global::zvilp.smqlm.nignq(writer, (global::zvilp.wyrqm)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.atoax))
            {
                global::zvilp.xlibz.tnssa(writer, (global::zvilp.atoax)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.sagyu))
            {
                global::zvilp.pizvw.rfhzw(writer, (global::zvilp.sagyu)(object)value);
                return;
            }
            // The helpers are reached by direct static calls with no reflection or lookup table.
            // Removing or renaming a helper's target type therefore breaks compilation of this
            // method rather than failing at run time.
            if (value.GetType() == typeof(global::zvilp.waivr))
            {
                global::zvilp.gkwvh.iixhe(writer, (global::zvilp.waivr)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.vlqho))
            {
                global::zvilp.fhfca.emejp(writer, (global::zvilp.vlqho)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.yxwbc))
            {
                global::zvilp.korib.rlelw(writer, (global::zvilp.yxwbc)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.tlocb))
            {
                global::zvilp.pdbdb.ssxxw(writer, (global::zvilp.tlocb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.ibpzj))
            {
                global::zvilp.svgmx.dpaur(writer, (global::zvilp.ibpzj)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.arhiz))
            {
                global::zvilp.jciax.bameb(writer, (global::zvilp.arhiz)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.lpysb))
            {
                global::zvilp.nkojx.tboxn(writer, (global::zvilp.lpysb)(object)value);
                return;
            }
            if (value.GetType() == typeof(global::zvilp.gpjbt))
            {
                global::zvilp.zovet.jwriy(writer, (global::zvilp.gpjbt)(object)value);
                return;
            }
            // This is the last entry in the chain. A value of any enum type not listed above
            // passes this test as false, and the method ends without touching the writer. No
            // exception and no return value reports that case, so an unlisted enum quietly
            // produces no output, and its absence shows only in the resulting XML.
            if (value.GetType() == typeof(global::zvilp.bqddd))
            {
                global::zvilp.niiuv.bpfok(writer, (global::zvilp.bqddd)(object)value);
                return;
            }
        }
    }
}
