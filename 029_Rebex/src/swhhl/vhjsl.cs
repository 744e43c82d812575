/*
 * Runs a connection state that, after the base message handling, sends session tickets and then
 * handles key updates in both directions. Received and requested key updates rotate the secret
 * held in vllat through the key schedule service. Outgoing messages are built with byrhm and
 * passed to xxomx. Ticket count and cache mode are read from the connection parameters once, in
 * the constructor, and reused for every ticket. Each handler returns a tqnle carrying this state
 * and a list of atmke outputs.
 */
namespace swhhl {
    internal class vhjsl:abhfi {
		/// <summary>
		/// Used by GetTicketCount only when the parameters hold no value.
		/// </summary>
		private const int DefaultTicketCount=2;
		private readonly kznew keyScheduleService;
		private readonly rbpwx ticketService;
		private readonly vakah cacheMode;
		private readonly int ticketCount;
        /// <summary>
        /// Both services are required. Cache mode and ticket count are computed once here and kept
        /// in readonly fields.
        /// </summary>
        public vhjsl(bbmsm session,uhcae channel,abhfi previousState,kznew keyScheduleService,rbpwx serverPskSessionTicketService):base(session,channel,previousState,jykys.cljib){
            if (keyScheduleService==null)throw new System.ArgumentNullException("keyScheduleService");
            if (serverPskSessionTicketService==null)throw new System.ArgumentNullException("serverPskSessionTicketService");
            this.keyScheduleService=keyScheduleService;
            ticketService=serverPskSessionTicketService;
            cacheMode=GetCacheMode();
            ticketCount=GetTicketCount();
        }
        /// <summary>
        /// Chains the base handling, then cfhsk, then ticket creation, then the tqnle taken from
        /// message.lbffk. The last step builds a tqnle whose output sequence is joined through
        /// yzjwh.cfxeh from the ticket list and that tqnle's outputs.
        /// </summary>
        protected override psikz<tqnle> rduwc(etmlq message){
            return 
                msnqk.zzdvk(
                    msnqk.zzdvk(
                        msnqk.zwhzh(
                            msnqk.zwhzh(
                                base.rduwc(message),
                                (tqnle state) => cfhsk(),
                                (tqnle state, bool flag) => new wjogk<tqnle,bool>(state,flag)
                            ),
                            (wjogk<tqnle,bool> pair) => CreateSessionTickets(),
                            (wjogk<tqnle,bool> pair, System.Collections.Generic.IEnumerable<atmke> tickets) => new ulwuc<wjogk<tqnle,bool>,System.Collections.Generic.IEnumerable<atmke>>(pair,tickets)
                        ),
                        (ulwuc<wjogk<tqnle,bool>,System.Collections.Generic.IEnumerable<atmke>> result) => new vagra<ulwuc<wjogk<tqnle,bool>,System.Collections.Generic.IEnumerable<atmke>>,tqnle>(result,message.lbffk.rlulc())
                    ),
                    (vagra<ulwuc<wjogk<tqnle,bool>,System.Collections.Generic.IEnumerable<atmke>>,tqnle> result) => new tqnle(result.hkcjq.khyjj,yzjwh.rldjs(yzjwh.cfxeh(result.hkcjq.zvjbu,result.hzijq.wggts)))
                )
            ;
        }
        /// <summary>
        /// nlgyx always succeeds, so the received key update is passed to xxomx and then to
        /// ProcessKeyUpdate.
        /// </summary>
        protected override psikz<tqnle> mdztn(cvohe keyUpdate){
            return msnqk.zwhzh(
                msnqk.zwhzh(nlgyx(keyUpdate),(xdnbv handled) => xxomx(keyUpdate),(xdnbv handled, vfjzj written) => new aectr<xdnbv,vfjzj>(handled,written)),
                (aectr<xdnbv,vfjzj> pair) => ProcessKeyUpdate(keyUpdate),
                (aectr<xdnbv,vfjzj> pair, vmlce<atmke> response) => {
                    kifix<atmke> responses;
                    // When there is no response, a tqnle is still returned, with an empty output
                    // list.
                    if (!response.uehgu){
                        responses=spvip.cqlyt<atmke>();
                    } else {
                        responses=response.rlulc();
                    }
                    return new tqnle(this,responses);
                });
        }
        /// <summary>
        /// Forwards the request to xxomx, sends a new key update, then advances the application
        /// secret. The resulting atmke pairs the sent update with the secret that was read before
        /// advancing.
        /// </summary>
        protected override psikz<tqnle> avzqi(ipcoe request){
            return msnqk.zwhzh(
                msnqk.zwhzh(xxomx(request),(vfjzj written) => SendKeyUpdate(),(vfjzj written, cvohe keyUpdate) => new woqkk<vfjzj,cvohe>(written,keyUpdate)),
                (woqkk<vfjzj,cvohe> pair) => AdvanceApplicationSecret(),
                (woqkk<vfjzj,cvohe> pair, odcbg secret) => new tqnle(this,new atmke(pair.yczlz,(vmlce<odcbg>)secret.fvhjz(),false,vsqaq.vrmgm)));
        }
        /// <summary>
        /// Each request produces exactly one ticket, built from the current vllat value.
        /// </summary>
        protected override psikz<tqnle> jhurt(ooxex request){
            return new tqnle(this,CreateSessionTicket(vllat.rlulc()));
        }
        /// <summary>
        /// byrhm turns the key update into a vfjzj that xxomx takes. The cvohe itself, not the sent
        /// value, is the result.
        /// </summary>
        private psikz<cvohe> SendKeyUpdate(){
            return 
                msnqk.zwhzh(
                    msnqk.zwhzh(
                        msnqk.icmte(
                            new cvohe(rvncl.rcwja)
                        ),
                        (cvohe keyUpdate) => byrhm(keyUpdate),
                        (cvohe keyUpdate, vfjzj written) => new gpupq<cvohe,vfjzj>(keyUpdate,written)
                    ),
                    (gpupq<cvohe,vfjzj> pair) => xxomx(pair.cmmlv),
                    (gpupq<cvohe,vfjzj> pair, vfjzj sent) => pair.hvqcc
                )
            ;
        }
        /// <summary>
        /// Reads the current application secret, stores the key schedule's nxkrf derivation of it
        /// in vllat, and returns the pre-derivation secret to the caller.
        /// </summary>
        private psikz<odcbg> AdvanceApplicationSecret(){
            vmlce<odcbg> current=eypic(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
            odcbg secret = current.rlulc();
            vllat=(vmlce<odcbg>)keyScheduleService.nxkrf(secret);
            return secret;
        }
        private psikz<System.Collections.Generic.IEnumerable<atmke>> CreateSessionTickets(){
            // A count of zero, including a negative configured count clamped by GetTicketCount,
            // sends no tickets.
            if (ticketCount==0)return spvip.cqlyt<atmke>();
            vmlce<odcbg> current=vllat;
            odcbg secret=current.rlulc();
            if (ticketCount==1)return spvip.pqnuz(CreateSessionTicket(secret));
            // For counts above one, one ticket is built per index from yzjwh.vfplv(0,
            // ticketCount). All of them use the same secret read above.
            return 
                msnqk.icmte(
                    yzjwh.hrwps(
                        yzjwh.vfplv(
                            0,
                            ticketCount
                        ),
                        (int index) => CreateSessionTicket(secret)
                    )
                )
            ;
        }
        /// <summary>
        /// The ticket payload comes from the ticket service using logmm, the secret and the cache
        /// mode. It is encoded by byrhm and then sent through xxomx.
        /// </summary>
        private atmke CreateSessionTicket(odcbg secret){
            uscbe ticket=new uscbe(ticketService.slgvi(logmm,secret,cacheMode).jmjhx);
            return 
                new atmke(
                    msnqk.yueyy(
                        byrhm(ticket),
                        x => xxomx(x)
                    ).tyzxh,
                    (vmlce<odcbg>)secret,
                    false,
                    vsqaq.vrmgm
                )
            ;
        }
        /// <summary>
        /// The argument is ignored and the same hnihb value is always returned.
        /// </summary>
        private static psikz<xdnbv> nlgyx(cvohe keyUpdate){
            return (xdnbv)xdnbv.hnihb;
        }
        private psikz<vmlce<atmke>> ProcessKeyUpdate(cvohe keyUpdate){
            // Only a key update whose soivi is rcwja triggers a reply. Any other value just
            // rotates the receiving secret and yields no output.
            if (keyUpdate.soivi!=rvncl.rcwja)return (vmlce<atmke>)UpdateReceivingSecret();
            return msnqk.zzdvk(RespondToKeyUpdate(),smpig.jbbgp<atmke>);
        }
        private vmlce<atmke> UpdateReceivingSecret(){
            vmlce<odcbg> current=eypic(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
            odcbg secret = current.rlulc();
            vllat=(vmlce<odcbg>)keyScheduleService.uhqvm(secret);
            // Disposed only after uhqvm has derived the next secret from it.
            secret.Dispose();
            return vmlce<atmke>.dsfjo;
        }
        /// <summary>
        /// Advances the sending secret first, then encodes and sends a key update carrying xscui.
        /// The atmke holds that update, the pre-advance secret and the flag true.
        /// </summary>
        private psikz<atmke> RespondToKeyUpdate(){
            return msnqk.zwhzh(
                msnqk.zwhzh(
                    msnqk.zzdvk(AdvanceSendingSecret(),(odcbg secret) => new dtvdf<odcbg,cvohe>(secret,new cvohe(rvncl.xscui))),
                    (dtvdf<odcbg,cvohe> pending) => byrhm(pending.hlftc),
                    (dtvdf<odcbg,cvohe> pending, vfjzj written) => new pkyhr<dtvdf<odcbg,cvohe>,vfjzj>(pending,written)),
                (pkyhr<dtvdf<odcbg,cvohe>,vfjzj> pair) => xxomx(pair.fnoxm),
                (pkyhr<dtvdf<odcbg,cvohe>,vfjzj> pair, vfjzj sent) => new atmke(pair.fhpow.hlftc,(vmlce<odcbg>)pair.fhpow.ntgyr.fvhjz(),true,vsqaq.vrmgm));
        }
        private psikz<odcbg> AdvanceSendingSecret(){
            vmlce<odcbg> current=eypic(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
            // The phizn derivation is applied to vllat, while the returned secret comes from
            // eypic, read before the replacement.
            vllat=rzwbw.kerla(vllat,secret=>keyScheduleService.phizn(secret));
            return current.rlulc();
        }
        private vakah GetCacheMode(){
            vmlce<Rebex.Net.TlsParameters> parameters=matpd.pxhcm;
            // pmlfg is chosen only when soxyx is false and the options include DoNotCacheSessions.
            // Otherwise the mode is kupij.
            if (!parameters.soxyx&&((parameters.rlulc().Options&Rebex.Net.TlsOptions.DoNotCacheSessions)!=0))return vakah.pmlfg;
            return vakah.kupij;
        }
        private int GetTicketCount(){
            vmlce<Rebex.Net.TlsParameters> parameters=matpd.pxhcm;
            if (parameters.uehgu){
                Rebex.Net.TlsParameters value= parameters.rlulc();
                // Negative configured counts become 0, for example -3 gives 0. Zero and positive
                // values pass through unchanged.
                if (value.czbar<0)return 0;
                return value.czbar;
            }
            return DefaultTicketCount;
        }
    }
}
