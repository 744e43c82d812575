/*
 * Handles one received handshake message (pwzuk) by composing a long chain of steps. The chain
 * checks the message's hovga bytes with finishedVerifier and stores them in sessionInfo, then
 * passes the message to nller and may add an early-data record. It then rekeys kehoy from the
 * Tls13 key schedule, calls zzxxe for the certificate and finished steps, derives application
 * secrets and rebuilds the certificate pair in sessionInfo. asftj chains the steps with
 * gacax.grunm (a step returning an nhffi plus a combiner) and gacax.eqsxm (a plain mapping); each
 * combiner wraps all earlier outputs in a nested generic record, so later steps reach earlier
 * values through accessor paths. HandshakeState and EarlyDataState carry the message, owner and
 * record list into the delegates, while Steps caches the stateless combiners in static fields. The
 * steps share the inherited fields kehoy, tlmcf, grblx and kmssq, so their order decides which key
 * and transcript each one sees.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace przdo {
   
   /// <summary>
   /// Handshake stage built on fgnsf. The constructor passes zmjuz.krorh to the base class, and
   /// asftj supplies the per-message chain. Apart from the four collaborators below, instances work
   /// only through members not declared here: vmbqn, nller, rlfjd, ogvub, fnghi, bbznt, pxtig,
   /// nkdmt, aqzep, kfrcb, and the fields tlmcf, kehoy, grblx, uzgii and kmssq.
   /// </summary>
   internal class rmpwi : fgnsf {
      
      private const string BadServerFinishedMessage = "Bad server FinishedMessage.VerifyData.";
      /// <summary>
      /// Checks the received bytes in VerifyServerFinished through fursb. Its divcv is handed by
      /// SendFinished to zzxxe.rwtqd as the function that computes the outgoing bytes.
      /// </summary>
      private readonly jhhqk finishedVerifier;
      /// <summary>
      /// Passed unchanged to zzxxe.rzeww when the certificate step runs; no method here calls it
      /// directly.
      /// </summary>
      private readonly woala certificateHandler;
      /// <summary>
      /// Supplies the three key steps: cbiof for the limited-key rekey, ejdoi for handshake secrets
      /// and szdcz for application secrets.
      /// </summary>
      private readonly xptjq keyDerivation;
      /// <summary>
      /// Receives the received bytes (vrmip) and the certificate pair gzsva; StoreCertificateChain
      /// and UpdatePeerCertificates each rebuild gzsva partly from its previous value.
      /// </summary>
      private readonly pfjpa sessionInfo;
      
      /// <summary>
      /// The base call takes settings before previous, the reverse of this constructor's parameter
      /// order. Only finishedVerifier, certificateHandler and sessionInfo are rejected when null,
      /// checked in that order; with several nulls, the first of those in that order is the one
      /// reported.
      /// </summary>
      public rmpwi(szwyn connection, fgnsf previous, vykiv settings, xptjq keyDerivation, jhhqk finishedVerifier, woala certificateHandler, pfjpa sessionInfo)
      : base(connection, settings, previous, zmjuz.krorh) {
         if ((finishedVerifier == null)) {
            throw new global::System.ArgumentNullException(global::gp.he(33030));
         }
         if ((certificateHandler == null)) {
            throw new global::System.ArgumentNullException(global::gp.he(37095));
         }
         if ((sessionInfo == null)) {
            throw new global::System.ArgumentNullException(global::gp.he(36925));
         }
         this.keyDerivation = keyDerivation;
         this.finishedVerifier = finishedVerifier;
         this.certificateHandler = certificateHandler;
         this.sessionInfo = sessionInfo;
      }
      
      /// <summary>
      /// Composes the handling of one received message into a single nhffi&lt;qpxjr&gt;. grunm
      /// takes a source, a step returning an nhffi, and a combiner that pairs the source value with
      /// the step's value; eqsxm takes a source and a plain function. Reading the calls from the
      /// innermost outward gives the run order described on the return statement.
      /// </summary>
      protected override nhffi<qpxjr> asftj(pwzuk message) {
         // A fresh HandshakeState per call captures this stage and the message, so the instance
         // delegates below all act on the same message while the Steps delegates stay shared
         // across calls.
         HandshakeState state = new HandshakeState();
         state.owner = this;
         state.message = message;
         // Run order, innermost first: vmbqn gives a bool; VerifyFinished checks the message;
         // StoreVerifyData saves its bytes; recordsStep adds a new empty record list;
         // ProcessMessage hands the message to nller; the early-data indication is read and
         // ProcessEarlyData may add a record; UpdateLimitedKeys rekeys kehoy; the certificate
         // request and Handshake key are attached; handshake secrets are derived; the transcript
         // is attached; both zzxxe calls run; the chain is stored; application secrets are
         // derived; peer certificates update; pxtig and bohzh values are added; resultSelector
         // builds the qpxjr.
         return gacax.eqsxm<zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl>, qpxjr>(
            gacax.eqsxm<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl>>(
            gacax.grunm<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool, tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>>(
            gacax.grunm<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp, tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>>(
            gacax.grunm<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp, pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>>(
            gacax.grunm<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp, ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>>(
            gacax.grunm<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>, lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>>(
            gacax.grunm<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>, jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>>(
            gacax.eqsxm<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>>(
            gacax.grunm<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp, lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>>(
            gacax.eqsxm<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>>(
            gacax.eqsxm<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>>(
            gacax.grunm<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp, rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>>(
            gacax.grunm<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>, iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>>(
            gacax.grunm<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>, xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>>(
            gacax.grunm<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf, jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>>(
            gacax.eqsxm<uqmbq<frnpl<bool, euinp>, euinp>, hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>>(
            gacax.grunm<frnpl<bool, euinp>, euinp, uqmbq<frnpl<bool, euinp>, euinp>>(
            gacax.grunm<bool, euinp, frnpl<bool, euinp>>(
               this.vmbqn(),
               new jvriy<bool, nhffi<euinp>>(state.VerifyFinished),
               Steps.verifiedStep ?? (Steps.verifiedStep = Steps.Instance.CreateVerifiedStep)),
               new jvriy<frnpl<bool, euinp>, nhffi<euinp>>(state.StoreVerifyData),
               Steps.verifyDataStep ?? (Steps.verifyDataStep = Steps.Instance.CreateVerifyDataStep)),
               Steps.recordsStep ?? (Steps.recordsStep = Steps.Instance.CreateRecordsStep)),
               new jvriy<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, nhffi<hrwgf>>(state.ProcessMessage),
               Steps.messageStep ?? (Steps.messageStep = Steps.Instance.CreateMessageStep)),
               new jvriy<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, nhffi<krgyz<nqyej>>>(state.GetEarlyDataIndication),
               Steps.earlyDataStep ?? (Steps.earlyDataStep = Steps.Instance.CreateEarlyDataStep)),
               new jvriy<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, nhffi<List<brsti>>>(state.ProcessEarlyData),
               Steps.earlyRecordsStep ?? (Steps.earlyRecordsStep = Steps.Instance.CreateEarlyRecordsStep)),
               new jvriy<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, nhffi<euinp>>(state.UpdateLimitedKeys),
               Steps.limitedKeysStep ?? (Steps.limitedKeysStep = Steps.Instance.CreateLimitedKeysStep)),
               new jvriy<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>>(state.GetCertificateRequest)),
               new jvriy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>>(state.GetHandshakeKey)),
               new jvriy<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, nhffi<euinp>>(state.DeriveHandshakeSecrets),
               Steps.handshakeSecretsStep ?? (Steps.handshakeSecretsStep = Steps.Instance.CreateHandshakeSecretsStep)),
               new jvriy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>>(state.GetTranscript)),
               new jvriy<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, nhffi<krgyz<oclel>>>(state.SendCertificate),
               Steps.certificateStep ?? (Steps.certificateStep = Steps.Instance.CreateCertificateStep)),
               new jvriy<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, nhffi<List<brsti>>>(state.SendFinished),
               Steps.finishedStep ?? (Steps.finishedStep = Steps.Instance.CreateFinishedStep)),
               new jvriy<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, nhffi<euinp>>(state.StoreCertificateChain),
               Steps.chainStep ?? (Steps.chainStep = Steps.Instance.CreateChainStep)),
               new jvriy<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, nhffi<euinp>>(state.DeriveApplicationSecrets),
               Steps.applicationSecretsStep ?? (Steps.applicationSecretsStep = Steps.Instance.CreateApplicationSecretsStep)),
               new jvriy<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, nhffi<euinp>>(state.UpdatePeerCertificates),
               Steps.peerCertificatesStep ?? (Steps.peerCertificatesStep = Steps.Instance.CreatePeerCertificatesStep)),
               new jvriy<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, nhffi<bool>>(state.Complete),
               Steps.completionStep ?? (Steps.completionStep = Steps.Instance.CreateCompletionStep)),
               new jvriy<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl>>(state.CreateResult)),
               Steps.resultSelector ?? (Steps.resultSelector = Steps.Instance.CreateResult));
      }
      
      /// <summary>
      /// Saves the message's hovga bytes into sessionInfo.vrmip; in the chain this runs directly
      /// after VerifyFinished has produced its value.
      /// </summary>
      private nhffi<euinp> StoreServerVerifyData(pwzuk message) {
         // The bytes are taken through ToArray and wrapped as a new ArrayView, rather than storing
         // message.hovga itself.
         this.sessionInfo.vrmip = ((ArrayView<byte>)(message.hovga.ToArray()));
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Records the certificate value produced by the SendCertificate step. When certificates is
      /// ufeas nothing changes; otherwise the inherited kmssq is replaced and sessionInfo.gzsva is
      /// rebuilt. Both paths report euinp.rhdaw.
      /// </summary>
      private nhffi<euinp> StoreCertificateChain(krgyz<oclel> certificates) {
         if (!certificates.ufeas) {
            oclel certificate = certificates.zqxrh();
            // kmssq receives the iaqnv result of the contained certificate.
            kmssq = (krgyz<oclel>)certificate.iaqnv();
            // The new mwcgz takes kmssq mapped through CopyCertificate as its first argument; that
            // is a separate iaqnv call from the one that filled kmssq. Its second argument is the
            // fxjhc of the previous gzsva, reached by mapping gzsva with tmeyh and
            // SelectFirstChain and passing that through epkeb.
            this.sessionInfo.gzsva = ((krgyz<mwcgz>)(new mwcgz(rwzdf.tmeyh<oclel, oclel>(kmssq, Steps.copyCertificate ?? (Steps.copyCertificate = Steps.Instance.CopyCertificate)), rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(this.sessionInfo.gzsva, Steps.selectFirstChain ?? (Steps.selectFirstChain = Steps.Instance.SelectFirstChain))))));
         }
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Replaces kehoy with a key from keyDerivation.szdcz, combining the current kehoy with the
      /// transcript in tlmcf through rwzdf.kqrwo. It runs after the certificate chain is stored and
      /// before peer certificates are updated, so it sees tlmcf as it stands after both zzxxe
      /// steps.
      /// </summary>
      private nhffi<euinp> DeriveApplicationSecrets() {
         this.kehoy = rwzdf.kqrwo<yhxoa, zwebt, yhxoa>(this.kehoy, new abnek<yhxoa, krgyz<zwebt>>(this.GetApplicationTranscript), new Func<yhxoa, zwebt, yhxoa>(this.DeriveApplicationSecret));
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Fills grblx from uzgii and mirrors it into sessionInfo.gzsva. If grblx already holds a
      /// value, the method returns at once, so a later run never replaces a selection that is
      /// present.
      /// </summary>
      private nhffi<euinp> UpdatePeerCertificates() {
         if (this.grblx.wopni) {
            return ((nhffi<euinp>)(euinp.rhdaw));
         }
         // kqrwo takes uzgii through SelectCandidateChain (the candidate's tvjny.fxjhc) and keeps
         // the certificate itself through SelectCertificate, which ignores the candidate.
         krgyz<oclel> selected = rwzdf.kqrwo<lzaya, oclel, oclel>(uzgii, Steps.selectCandidateChain ?? (Steps.selectCandidateChain = Steps.Instance.SelectCandidateChain), Steps.selectCertificate ?? (Steps.selectCertificate = Steps.Instance.SelectCertificate));
         // The selection passes through CopySelected, an iaqnv call, before it is kept in grblx.
         this.grblx = rwzdf.tmeyh<oclel, oclel>(selected, Steps.copySelected ?? (Steps.copySelected = Steps.Instance.CopySelected));
         // The new pair puts the previous gzsva's ziypc first and a further iaqnv result of grblx
         // second. This is the opposite layout from StoreCertificateChain, which puts the new
         // certificate first and the old fxjhc second.
         this.sessionInfo.gzsva = ((krgyz<mwcgz>)(new mwcgz(rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(this.sessionInfo.gzsva, Steps.selectSecondChain ?? (Steps.selectSecondChain = Steps.Instance.SelectSecondChain))), rwzdf.tmeyh<oclel, oclel>(this.grblx, Steps.copyPeerCertificate ?? (Steps.copyPeerCertificate = Steps.Instance.CopyPeerCertificate)))));
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Rekeys kehoy from the HandshakeLimited schedule. It takes that schedule's key from rlfjd,
      /// reads it with zqxrh and stores keyDerivation.cbiof's result, overwriting whatever kehoy
      /// held. DeriveHandshakeSecrets later starts from this value.
      /// </summary>
      private nhffi<euinp> UpdateLimitedKeys() {
         krgyz<yhxoa> limitedKeys = this.rlfjd(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.HandshakeLimited);
         yhxoa key = limitedKeys.zqxrh();
         this.kehoy = ((krgyz<yhxoa>)(this.keyDerivation.cbiof(key)));
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Checks the received hovga bytes against the current transcript and the HandshakeLimited
      /// key. The key comes from ogvub, not from the rlfjd used by UpdateLimitedKeys. As the
      /// chain's first step, this reads tlmcf before ProcessMessage passes the same message to
      /// nller.
      /// </summary>
      private nhffi<euinp> VerifyServerFinished(pwzuk message) {
         ArrayView<byte> verifyData = message.hovga;
         zwebt transcript = this.tlmcf.zqxrh();
         nimic transcriptHash = transcript.nqcsk;
         yhxoa key = this.ogvub(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.HandshakeLimited).zqxrh();
         // fursb receives the key's qtwau.sthxw cast to qrfuh, the transcript hash, the received
         // bytes and the transcript's nbokg. The qrfuh and nimic types match the first two
         // parameters of divcv, which SendFinished uses to compute outgoing bytes.
         if (!this.finishedVerifier.fursb((qrfuh)key.qtwau.sthxw, transcriptHash, verifyData, transcript.nbokg)) {
            // When the check fails, the method returns wsiwv.zpvaf's result in place of
            // euinp.rhdaw.
            return ((nhffi<euinp>)(wsiwv.zpvaf(global::gp.he(48867))));
         }
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Same pattern as DeriveApplicationSecrets, but with keyDerivation.ejdoi. It runs after
      /// UpdateLimitedKeys has reset kehoy, so it derives from cbiof's result and from tlmcf as it
      /// stands at that point.
      /// </summary>
      private nhffi<euinp> DeriveHandshakeSecrets() {
         this.kehoy = rwzdf.kqrwo<yhxoa, zwebt, yhxoa>(this.kehoy, new abnek<yhxoa, krgyz<zwebt>>(this.GetHandshakeTranscript), new Func<yhxoa, zwebt, yhxoa>(this.DeriveHandshakeSecret));
         return ((nhffi<euinp>)(euinp.rhdaw));
      }
      
      /// <summary>
      /// Adds an early-data record to the shared record list when an indication is present. records
      /// is the list that recordsStep created, and flag is the bool vmbqn produced at the start of
      /// the chain. The EarlyData key is fetched before the indication is checked, so it is fetched
      /// on both paths.
      /// </summary>
      private nhffi<List<brsti>> ProcessEarlyData(List<brsti> records, krgyz<nqyej> earlyDataIndication, bool flag) {
         EarlyDataState state = new EarlyDataState();
         state.owner = this;
         state.records = records;
         yhxoa earlyKey = this.rlfjd(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.EarlyData).zqxrh();
         // With no indication the fetched key is not used: the object returned by its yktcm is
         // disposed, and the list comes back unchanged.
         if (earlyDataIndication.ufeas) {
            earlyKey.yktcm().Dispose();
            return ((nhffi<List<brsti>>)(state.records));
         }
         // With an indication, a new tklia becomes the record's transport. The record takes the
         // EarlyData key, true and flag, and it is appended to the list before bbznt and nller
         // run.
         tklia transport = new tklia();
         brsti record = new brsti(transport, (krgyz<yhxoa>)earlyKey, true, flag);
         state.records.Add(record);
         // bbznt reads from the same transport and Forward hands its value to nller. GetRecords
         // ignores both values and yields the list, so the step's result is the same list object
         // it was given.
         return gacax.grunm<hrwgf, hrwgf, List<brsti>>(this.bbznt(transport), new jvriy<hrwgf, nhffi<hrwgf>>(state.Forward), new Func<hrwgf, hrwgf, List<brsti>>(state.GetRecords));
      }
      
      /// <summary>
      /// Reads the early-data indication from the mkudg value that fnghi returns for nqscu.qpmxz.
      /// That value is read with zqxrh; the method asks it for the rwvrz.draln extension through
      /// jeqty and, when one is present, converts it with phfft&lt;nqyej&gt;.
      /// </summary>
      private nhffi<krgyz<nqyej>> GetEarlyDataIndication() {
         krgyz<mkudg> hello = this.fnghi<mkudg>(nqscu.qpmxz);
         krgyz<uucuq> extension = hello.zqxrh().jeqty(rwvrz.draln);
         krgyz<nqyej> result;
         // An absent extension becomes ulvsv.pudgg<nqyej>() instead of a converted value.
         if (!extension.wopni) {
            result = ulvsv.pudgg<nqyej>();
         }
         else {
            result = ((krgyz<nqyej>)(extension.zqxrh().phfft<nqyej>()));
         }
         return ((nhffi<krgyz<nqyej>>)(result));
      }
      
      /// <summary>
      /// Ignores key and returns tlmcf as it stands when kqrwo calls it; it serves as kqrwo's
      /// second argument in DeriveApplicationSecrets.
      /// </summary>
      private krgyz<zwebt> GetApplicationTranscript(yhxoa key) {
         return tlmcf;
      }
      
      /// <summary>
      /// Combiner for DeriveApplicationSecrets: szdcz turns the current key and transcript into the
      /// value stored back in kehoy.
      /// </summary>
      private yhxoa DeriveApplicationSecret(yhxoa key, zwebt transcript) {
         return this.keyDerivation.szdcz(key, transcript);
      }
      
      /// <summary>
      /// Used by DeriveHandshakeSecrets; same body as GetApplicationTranscript.
      /// </summary>
      private krgyz<zwebt> GetHandshakeTranscript(yhxoa key) {
         return tlmcf;
      }
      
      /// <summary>
      /// Combiner for DeriveHandshakeSecrets; differs from DeriveApplicationSecret only in calling
      /// ejdoi instead of szdcz.
      /// </summary>
      private yhxoa DeriveHandshakeSecret(yhxoa key, zwebt transcript) {
         return this.keyDerivation.ejdoi(key, transcript);
      }
      
      /// <summary>
      /// Carries the owner and the record list into the two delegates that ProcessEarlyData passes
      /// to gacax.grunm; one instance is made per early record.
      /// </summary>
      private
      sealed class
      EarlyDataState {
         public rmpwi owner;
         public List<brsti> records;
         
         public
         EarlyDataState() {
         }
         
         /// <summary>
         /// Step delegate for that grunm: passes bbznt's value to the owner's nller.
         /// </summary>
         internal nhffi<hrwgf> Forward(hrwgf value) {
            return this.owner.nller(value);
         }
         
         /// <summary>
         /// Result selector: both values are dropped and the captured list is returned, so the
         /// caller gets the same list object that received the early record.
         /// </summary>
         internal List<brsti> GetRecords(hrwgf value, hrwgf forwarded) {
            return this.records;
         }
      }
      
      /// <summary>
      /// Holds the owner and the received message for the instance delegates in asftj's chain. Each
      /// method receives the whole record built so far; most ignore it and call the owner, while a
      /// few read earlier values out of it through accessor paths.
      /// </summary>
      private
      sealed class
      HandshakeState {
         public rmpwi owner;
         public pwzuk message;
         
         public
         HandshakeState() {
         }
         
         /// <summary>
         /// Ignores vmbqn's bool and verifies this.message.
         /// </summary>
         internal nhffi<euinp> VerifyFinished(bool previous) {
            return this.owner.VerifyServerFinished(this.message);
         }
         
         /// <summary>
         /// Ignores the record and stores this.message's bytes.
         /// </summary>
         internal nhffi<euinp> StoreVerifyData(frnpl<bool, euinp> previous) {
            return this.owner.StoreServerVerifyData(this.message);
         }
         
         /// <summary>
         /// Hands the same received message to nller; its hrwgf result is the value that
         /// messageStep adds to the record.
         /// </summary>
         internal nhffi<hrwgf> ProcessMessage(hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>> previous) {
            return this.owner.nller(this.message);
         }
         
         internal nhffi<krgyz<nqyej>> GetEarlyDataIndication(jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf> previous) {
            return this.owner.GetEarlyDataIndication();
         }
         
         /// <summary>
         /// Pulls three values out of the nested record: the list from recordsStep
         /// (lkjbm.qaprs.oouge), the indication just added (gkwxz) and vmbqn's bool
         /// (lkjbm.qaprs.tmtrg.hkwds.iqofa). Traced: lkjbm steps back to the message record, qaprs
         /// to the records record, and tmtrg.hkwds.iqofa walks down to the first bool.
         /// </summary>
         internal nhffi<List<brsti>> ProcessEarlyData(xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>> previous) {
            return this.owner.ProcessEarlyData(previous.lkjbm.qaprs.oouge, previous.gkwxz, previous.lkjbm.qaprs.tmtrg.hkwds.iqofa);
         }
         
         internal nhffi<euinp> UpdateLimitedKeys(iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>> previous) {
            return this.owner.UpdateLimitedKeys();
         }
         
         /// <summary>
         /// Plain mapping step: it pairs the record with fnghi&lt;vjzbd&gt;(nqscu.qygra) without
         /// creating an nhffi, which is why asftj chains it with eqsxm.
         /// </summary>
         internal dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>> GetCertificateRequest(rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp> previous) {
            return new dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>(previous, this.owner.fnghi<vjzbd>(nqscu.qygra));
         }
         
         /// <summary>
         /// Attaches the Handshake schedule's key from rlfjd, read with zqxrh; the certificate and
         /// finished steps read it back as gdpuz.
         /// </summary>
         internal enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa> GetHandshakeKey(dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>> previous) {
            return new enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>(previous, this.owner.rlfjd(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Handshake).zqxrh());
         }
         
         internal nhffi<euinp> DeriveHandshakeSecrets(enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa> previous) {
            return this.owner.DeriveHandshakeSecrets();
         }
         
         /// <summary>
         /// Attaches the value now in tlmcf, read with zqxrh, so both zzxxe calls use one
         /// transcript taken after the handshake secrets were derived; they read it as heluf.
         /// </summary>
         internal eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt> GetTranscript(lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp> previous) {
            return new eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>(previous, this.owner.tlmcf.zqxrh());
         }
         
         /// <summary>
         /// Arguments for zzxxe.rzeww, traced through the record: dtooy.tgbzw is fnghi's value for
         /// nqscu.qygra, then an empty ArrayView&lt;oclel&gt;, then gdpuz, the Handshake key. The
         /// deep path ending in iqofa is vmbqn's bool, and the one ending in oouge is the shared
         /// list. These are followed by certificateHandler, the transcript heluf, the owner,
         /// mbzyw.llfgp twice and kfrcb.
         /// </summary>
         internal nhffi<krgyz<oclel>> SendCertificate(eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt> previous) {
            return zzxxe.rzeww(previous.nmzxq.tseuv.dtooy.tgbzw, ArrayView<oclel>.Empty, previous.nmzxq.tseuv.gdpuz, previous.nmzxq.tseuv.dtooy.ifzji.ghfiy.olxgu.lkjbm.qaprs.tmtrg.hkwds.iqofa, previous.nmzxq.tseuv.dtooy.ifzji.ghfiy.olxgu.lkjbm.qaprs.oouge, this.owner.certificateHandler, previous.heluf, this.owner, (ArrayView<xdidz>)mbzyw.llfgp, (ArrayView<xdidz>)mbzyw.llfgp, this.owner.kfrcb);
         }
         
         /// <summary>
         /// Calls zzxxe.rwtqd with the shared list, vmbqn's bool, finishedVerifier.divcv as the
         /// function computing bytes from a qrfuh, nimic and HashingAlgorithmId, the Handshake key,
         /// true, the transcript and the owner. xagkq first steps back from the certificate record
         /// to the transcript record.
         /// </summary>
         internal nhffi<List<brsti>> SendFinished(jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>> previous) {
            return zzxxe.rwtqd(previous.xagkq.nmzxq.tseuv.dtooy.ifzji.ghfiy.olxgu.lkjbm.qaprs.oouge, previous.xagkq.nmzxq.tseuv.dtooy.ifzji.ghfiy.olxgu.lkjbm.qaprs.tmtrg.hkwds.iqofa, new Func<qrfuh, nimic, Rebex.Security.Cryptography.HashingAlgorithmId, ArrayView<byte>>(this.owner.finishedVerifier.divcv), previous.xagkq.nmzxq.tseuv.gdpuz, true, previous.xagkq.heluf, this.owner);
         }
         
         /// <summary>
         /// giqkl.ebwjp is the krgyz&lt;oclel&gt; that SendCertificate produced.
         /// </summary>
         internal nhffi<euinp> StoreCertificateChain(lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>> previous) {
            return this.owner.StoreCertificateChain(previous.giqkl.ebwjp);
         }
         
         internal nhffi<euinp> DeriveApplicationSecrets(ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp> previous) {
            return this.owner.DeriveApplicationSecrets();
         }
         
         internal nhffi<euinp> UpdatePeerCertificates(pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp> previous) {
            return this.owner.UpdatePeerCertificates();
         }
         
         /// <summary>
         /// pxtig's bool becomes the value CreateCompletionStep adds to the record.
         /// </summary>
         internal nhffi<bool> Complete(tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp> previous) {
            return this.owner.pxtig();
         }
         
         /// <summary>
         /// Pairs the completed record with owner.nkdmt.bohzh(owner, zmjuz.wvwwq, aqzep); wvwwq is
         /// a different zmjuz member from the krorh given to the base constructor.
         /// </summary>
         internal zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl> CreateResult(tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool> previous) {
            return new zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl>(previous, this.owner.nkdmt.bohzh(this.owner, zmjuz.wvwwq, this.owner.aqzep));
         }
      }
      
      /// <summary>
      /// Stateless combiners and selectors for asftj, StoreCertificateChain and
      /// UpdatePeerCertificates. Each static field starts null and is filled when a call site's ??
      /// expression first finds it empty; after that the same delegate is reused. Every Create*Step
      /// wraps the previous record with one new value, so adding, removing or moving a step changes
      /// every later generic type and every accessor path.
      /// </summary>
      [Serializable]
      private
      sealed class
      Steps {
         /// <summary>
         /// Single instance that all cached delegates are bound to; its methods read no instance
         /// state.
         /// </summary>
         public static readonly Steps Instance = new Steps();
         /// <summary>
         /// Cached delegate for CreateVerifiedStep; like every field here, it stays null until
         /// first use.
         /// </summary>
         public static Func<bool, euinp, frnpl<bool, euinp>> verifiedStep;
         public static Func<frnpl<bool, euinp>, euinp, uqmbq<frnpl<bool, euinp>, euinp>> verifyDataStep;
         /// <summary>
         /// Typed as jvriy rather than Func because recordsStep takes only the previous record and
         /// supplies its added value itself.
         /// </summary>
         public static jvriy<uqmbq<frnpl<bool, euinp>, euinp>, hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>> recordsStep;
         public static Func<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf, jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>> messageStep;
         public static Func<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>, xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>> earlyDataStep;
         public static Func<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>, iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>> earlyRecordsStep;
         public static Func<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp, rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>> limitedKeysStep;
         public static Func<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp, lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>> handshakeSecretsStep;
         public static Func<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>, jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>> certificateStep;
         public static Func<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>, lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>> finishedStep;
         public static Func<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp, ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>> chainStep;
         public static Func<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp, pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>> applicationSecretsStep;
         public static Func<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp, tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>> peerCertificatesStep;
         public static Func<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool, tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>> completionStep;
         /// <summary>
         /// Final mapping used by asftj's outermost eqsxm.
         /// </summary>
         public static jvriy<zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl>, qpxjr> resultSelector;
         /// <summary>
         /// copyCertificate and selectFirstChain serve StoreCertificateChain. selectCandidateChain,
         /// selectCertificate and copySelected serve the selection in UpdatePeerCertificates, and
         /// the last two serve its rebuild of sessionInfo.gzsva.
         /// </summary>
         public static abnek<oclel, oclel> copyCertificate;
         public static abnek<mwcgz, krgyz<oclel>> selectFirstChain;
         public static abnek<lzaya, krgyz<oclel>> selectCandidateChain;
         public static Func<lzaya, oclel, oclel> selectCertificate;
         public static abnek<oclel, oclel> copySelected;
         public static abnek<mwcgz, krgyz<oclel>> selectSecondChain;
         public static abnek<oclel, oclel> copyPeerCertificate;
         
         /// <summary>
         /// Pairs vmbqn's bool with VerifyFinished's euinp; this frnpl is the innermost record,
         /// reached later as tmtrg.hkwds.
         /// </summary>
         internal frnpl<bool, euinp> CreateVerifiedStep(bool previous, euinp value) {
            return new frnpl<bool, euinp>(previous, value);
         }
         
         internal uqmbq<frnpl<bool, euinp>, euinp> CreateVerifyDataStep(frnpl<bool, euinp> previous, euinp value) {
            return new uqmbq<frnpl<bool, euinp>, euinp>(previous, value);
         }
         
         /// <summary>
         /// Unlike the other steps, this one creates its value: a new empty List&lt;brsti&gt; on
         /// every invocation. Each run of the chain therefore gets its own record list even though
         /// the delegate is shared. ProcessEarlyData, both zzxxe calls and the final CreateResult
         /// read that list.
         /// </summary>
         internal hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>> CreateRecordsStep(uqmbq<frnpl<bool, euinp>, euinp> previous) {
            return new hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>(previous, new List<brsti>());
         }
         
         internal jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf> CreateMessageStep(hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>> previous, hrwgf value) {
            return new jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>(previous, value);
         }
         
         internal xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>> CreateEarlyDataStep(jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf> previous, krgyz<nqyej> value) {
            return new xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>(previous, value);
         }
         
         internal iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>> CreateEarlyRecordsStep(xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>> previous, List<brsti> value) {
            return new iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>(previous, value);
         }
         
         internal rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp> CreateLimitedKeysStep(iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>> previous, euinp value) {
            return new rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>(previous, value);
         }
         
         internal lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp> CreateHandshakeSecretsStep(enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa> previous, euinp value) {
            return new lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>(previous, value);
         }
         
         internal jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>> CreateCertificateStep(eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt> previous, krgyz<oclel> value) {
            return new jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>(previous, value);
         }
         
         internal lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>> CreateFinishedStep(jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>> previous, List<brsti> value) {
            return new lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>(previous, value);
         }
         
         internal ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp> CreateChainStep(lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>> previous, euinp value) {
            return new ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>(previous, value);
         }
         
         internal pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp> CreateApplicationSecretsStep(ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp> previous, euinp value) {
            return new pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>(previous, value);
         }
         
         internal tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp> CreatePeerCertificatesStep(pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp> previous, euinp value) {
            return new tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>(previous, value);
         }
         
         /// <summary>
         /// Last wrapper before the result pairing; its bool comes from pxtig.
         /// </summary>
         internal tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool> CreateCompletionStep(tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp> previous, bool value) {
            return new tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>(previous, value);
         }
         
         /// <summary>
         /// Builds the qpxjr from bohzh's value (juhkq) and a snapshot of the shared list. The path
         /// walks back from the outermost record: picty reaches the completion record, one accessor
         /// per wrapper follows, and qaprs.oouge ends at the list that recordsStep created.
         /// List.ToArray copies the current elements: a list holding one early record yields a
         /// one-element array, and later additions to the list do not reach the qpxjr.
         /// </summary>
         internal qpxjr CreateResult(zibkd<tvbtb<tacit<pbxyl<ietch<lowbw<jiusj<eismy<lotnd<enmyy<dzeti<rjwfo<iqbxf<xvoys<jaqbn<hwnoz<uqmbq<frnpl<bool, euinp>, euinp>, List<brsti>>, hrwgf>, krgyz<nqyej>>, List<brsti>>, euinp>, krgyz<vjzbd>>, yhxoa>, euinp>, zwebt>, krgyz<oclel>>, List<brsti>>, euinp>, euinp>, euinp>, bool>, bttvl> previous) {
            return new qpxjr(previous.juhkq, (vtjyj<brsti>)previous.picty.cghmt.gzngv.qkigq.yejpc.giqkl.xagkq.nmzxq.tseuv.dtooy.ifzji.ghfiy.olxgu.lkjbm.qaprs.oouge.ToArray());
         }
         
         /// <summary>
         /// iaqnv result of the certificate, used for sessionInfo's pair in StoreCertificateChain.
         /// </summary>
         internal oclel CopyCertificate(oclel certificate) {
            return certificate.iaqnv();
         }
         
         /// <summary>
         /// Reads fxjhc of the previous certificate pair.
         /// </summary>
         internal krgyz<oclel> SelectFirstChain(mwcgz certificates) {
            return certificates.fxjhc;
         }
         
         /// <summary>
         /// Maps a candidate to its tvjny.fxjhc for the selection in UpdatePeerCertificates.
         /// </summary>
         internal krgyz<oclel> SelectCandidateChain(lzaya candidate) {
            return candidate.tvjny.fxjhc;
         }
         
         /// <summary>
         /// Result selector that keeps the certificate and drops the candidate.
         /// </summary>
         internal oclel SelectCertificate(lzaya candidate, oclel certificate) {
            return certificate;
         }
         
         internal oclel CopySelected(oclel certificate) {
            return certificate.iaqnv();
         }
         
         /// <summary>
         /// Reads ziypc of the previous pair, which UpdatePeerCertificates passes as the first
         /// mwcgz argument.
         /// </summary>
         internal krgyz<oclel> SelectSecondChain(mwcgz certificates) {
            return certificates.ziypc;
         }
         
         /// <summary>
         /// iaqnv result of grblx's certificate, used as the second argument of the rebuilt pair.
         /// </summary>
         internal oclel CopyPeerCertificate(oclel certificate) {
            return certificate.iaqnv();
         }
      }
   }
}
