/*
 * Runs the handshake state built with kind qdjwr.dyxrs. It adds session tickets to the base
 * message result and handles key-update messages, both received and locally requested. Each
 * operation is a chain of jkzgq steps: zqtpm.enjom passes each value to a step and combines the
 * two with a selector, and zqtpm.txskd maps a value. zhwas appends tickets made from the secret in
 * the inherited qzouw field. rrwfg handles a received hkooc, and ugqyb writes a key-update request
 * before advancing the sending secret. qzouw is the shared state: three methods here replace it
 * and ticket creation reads it.
 */
namespace fhbfp {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    internal class ldnig : wlsfq {
        private readonly rrfnq keyScheduleService;
        private readonly qdxvz sessionTicketService;

        /// <summary>
        /// Both services are required and are checked after the base constructor has run; a null
        /// one throws ArgumentNullException naming that parameter.
        /// </summary>
        public ldnig(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, wlsfq previousState, rrfnq keyScheduleService, qdxvz serverPskSessionTicketService)
            : base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.dyxrs) {
            if (keyScheduleService == null) {
                throw new ArgumentNullException("keyScheduleService");
            }
            if (serverPskSessionTicketService == null) {
                throw new ArgumentNullException("serverPskSessionTicketService");
            }
            this.keyScheduleService = keyScheduleService;
            this.sessionTicketService = serverPskSessionTicketService;
        }

        /// <summary>
        /// Runs the base handling first, then evaluates krasm, then creates the tickets, then reads
        /// the message's qokdc value. CombineResult merges these into one faldo.
        /// </summary>
        protected override jkzgq<faldo> zhwas(dxfqe message) {
            jkzgq<faldo> baseResult;
            System.Func<faldo, jkzgq<bool>> flagStep;
            System.Func<faldo, bool, global::wvrac<faldo, bool>> flagSelector;
            jkzgq<global::wvrac<faldo, bool>> withFlag;
            System.Func<global::wvrac<faldo, bool>, jkzgq<System.Collections.Generic.IEnumerable<bjtoz>>> ticketsStep;
            System.Func<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>, global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>> ticketsSelector;
            System.Func<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, global::pgioz<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, faldo>> stateSelector;
            jkzgq<global::pgioz<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, faldo>> withState;
            System.Func<global::pgioz<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, faldo>, faldo> resultSelector;
            baseResult = base.zhwas(message);
            flagStep = EvaluateFlag;
            flagSelector = PairResultWithFlag;
            withFlag = zqtpm.enjom(baseResult, flagStep, flagSelector);
            ticketsStep = CreateTicketsStep;
            ticketsSelector = PairWithTickets;
            // message.qokdc.kyopb() runs only when this selector is invoked, which is after the
            // ticket step has produced its sequence.
            stateSelector = pair => new global::pgioz<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, faldo>(pair, message.qokdc.kyopb());
            withState = zqtpm.txskd(zqtpm.enjom(withFlag, ticketsStep, ticketsSelector), stateSelector);
            resultSelector = CombineResult;
            return zqtpm.txskd(withState, resultSelector);
        }

        /// <summary>
        /// Handles a received hkooc: passes it to pxcec, then lets HandleKeyUpdate choose between
        /// re-deriving the receiving secret and replying. Whatever output that produces becomes
        /// this state's result.
        /// </summary>
        protected override jkzgq<faldo> rrwfg(hkooc keyUpdate) {
            jkzgq<dduwn> start;
            System.Func<dduwn, jkzgq<olgyb>> recordStep;
            System.Func<dduwn, olgyb, global::mvcyp<dduwn, olgyb>> recordSelector;
            jkzgq<global::mvcyp<dduwn, olgyb>> withRecord;
            System.Func<global::mvcyp<dduwn, olgyb>, jkzgq<brdwg<bjtoz>>> updateStep;
            System.Func<global::mvcyp<dduwn, olgyb>, brdwg<bjtoz>, faldo> resultSelector;
            // The start value is the constant dduwn.atgxi whatever keyUpdate holds; it only seeds
            // the chain.
            start = GetStartValue(keyUpdate);
            recordStep = value => pxcec(keyUpdate);
            recordSelector = PairStartWithRecord;
            withRecord = zqtpm.enjom(start, recordStep, recordSelector);
            updateStep = pair => HandleKeyUpdate(keyUpdate);
            resultSelector = CreateKeyUpdateResult;
            return zqtpm.enjom(withRecord, updateStep, resultSelector);
        }

        /// <summary>
        /// Order matters here: the bukme record comes first, then the hkooc(onsvm.hpxnb) request is
        /// serialized and written, and only then is the sending secret advanced. The request
        /// therefore goes out before the secret changes.
        /// </summary>
        protected override jkzgq<faldo> ugqyb(bukme request) {
            jkzgq<olgyb> record;
            System.Func<olgyb, jkzgq<hkooc>> requestStep;
            System.Func<olgyb, hkooc, global::urkkz<olgyb, hkooc>> requestSelector;
            jkzgq<global::urkkz<olgyb, hkooc>> withRequest;
            System.Func<global::urkkz<olgyb, hkooc>, jkzgq<mmjuk>> updateStep;
            System.Func<global::urkkz<olgyb, hkooc>, mmjuk, faldo> resultSelector;
            record = pxcec(request);
            requestStep = RequestKeyUpdateStep;
            requestSelector = PairRecordWithKeyUpdate;
            withRequest = zqtpm.enjom(record, requestStep, requestSelector);
            updateStep = UpdateSendingKeyStep;
            resultSelector = CreateSendResult;
            return zqtpm.enjom(withRequest, updateStep, resultSelector);
        }

        private jkzgq<hkooc> SendKeyUpdateRequest() {
            jkzgq<hkooc> keyUpdate;
            System.Func<hkooc, jkzgq<olgyb>> serializeStep;
            System.Func<hkooc, olgyb, global::qycqv<hkooc, olgyb>> serializeSelector;
            jkzgq<global::qycqv<hkooc, olgyb>> withRecord;
            System.Func<global::qycqv<hkooc, olgyb>, jkzgq<olgyb>> writeStep;
            System.Func<global::qycqv<hkooc, olgyb>, olgyb, hkooc> keyUpdateSelector;
            // The request carries onsvm.hpxnb, the same value HandleKeyUpdate tests to decide that
            // a received update wants a reply.
            keyUpdate = zqtpm.jxuvl(new hkooc(onsvm.hpxnb));
            serializeStep = SerializeKeyUpdateStep;
            serializeSelector = PairKeyUpdateWithRecord;
            withRecord = zqtpm.enjom(keyUpdate, serializeStep, serializeSelector);
            writeStep = WriteRecordStep;
            keyUpdateSelector = SelectKeyUpdate;
            return zqtpm.enjom(withRecord, writeStep, keyUpdateSelector);
        }

        /// <summary>
        /// Returns the secret that was current before the change rather than the new one.
        /// CreateSendResult builds its output from that earlier secret, so it is not disposed here.
        /// </summary>
        private jkzgq<mmjuk> UpdateSendingKey() {
            brdwg<mmjuk> currentSecret;
            mmjuk secret;
            currentSecret = awnph(mqsit.ukpyc);
            secret = currentSecret.kyopb();
            // nhmxj derives the replacement from the current secret, and qzouw holds it from now
            // on.
            qzouw = (brdwg<mmjuk>)keyScheduleService.nhmxj(secret);
            return (jkzgq<mmjuk>)secret;
        }

        /// <summary>
        /// All tickets share the one secret read from qzouw at call time.
        /// </summary>
        private jkzgq<System.Collections.Generic.IEnumerable<bjtoz>> CreateSessionTickets() {
            mmjuk secret;
            secret = qzouw.kyopb();
            // Select is deferred, so each enumeration calls CreateTicketOutput again, issuing a
            // ticket and writing a record each time. CombineResult's ToArray enumerates it once;
            // Range(0, 2) then gives exactly two tickets.
            return zqtpm.jxuvl(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 2), index => CreateTicketOutput(secret)));
        }

        private bjtoz CreateTicketOutput(mmjuk secret) {
            bvckx ticket;
            global::muojv.qbwvl.fqulb ticketMessage;
            jkzgq<olgyb> record;
            // yanta receives fetli and the secret, and the ticket's rnyzg becomes the body of the
            // fqulb message.
            ticket = sessionTicketService.yanta(fetli, secret).kyopb();
            ticketMessage = new global::muojv.qbwvl.fqulb(ticket.rnyzg);
            // puxhc serializes the message and rmuru feeds the result to pxcec; the output then
            // takes tlzpv from the resulting record.
            record = zqtpm.rmuru<olgyb, olgyb>(puxhc(ticketMessage), pxcec);
            return new bjtoz(record.tlzpv, (brdwg<mmjuk>)secret, false, jjqau.xpwvs);
        }

        private static jkzgq<dduwn> GetStartValue(hkooc keyUpdate) {
            return dduwn.atgxi;
        }

        private jkzgq<brdwg<bjtoz>> HandleKeyUpdate(hkooc keyUpdate) {
            // Any value other than onsvm.hpxnb only re-derives the receiving secret and yields no
            // output. With hpxnb the secret is advanced and a hkooc(onsvm.rkirv) reply is written,
            // and the reply is wrapped by jlwev.rwqnk as this method's result.
            if (keyUpdate.hvfbh != onsvm.hpxnb) {
                return UpdateReceivingKey();
            }
            return zqtpm.txskd(UpdateKeysAndRespond(), new System.Func<bjtoz, brdwg<bjtoz>>(jlwev.rwqnk<bjtoz>));
        }

        private brdwg<bjtoz> UpdateReceivingKey() {
            brdwg<mmjuk> currentSecret;
            mmjuk secret;
            currentSecret = awnph(mqsit.ukpyc);
            secret = currentSecret.kyopb();
            // The new value is derived through oeytl before the old secret is disposed, since
            // oeytl is handed that secret.
            qzouw = (brdwg<mmjuk>)keyScheduleService.oeytl(secret);
            secret.Dispose();
            return brdwg<bjtoz>.oprlr;
        }

        /// <summary>
        /// Captures the current secret, advances qzouw, then serializes and writes a
        /// hkooc(onsvm.rkirv) reply. The returned output holds the reply with the captured secret.
        /// </summary>
        private jkzgq<bjtoz> UpdateKeysAndRespond() {
            jkzgq<mmjuk> secret;
            System.Func<mmjuk, global::ydubm<mmjuk, hkooc>> responseSelector;
            jkzgq<global::ydubm<mmjuk, hkooc>> withResponse;
            System.Func<global::ydubm<mmjuk, hkooc>, jkzgq<olgyb>> serializeStep;
            System.Func<global::ydubm<mmjuk, hkooc>, olgyb, global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb>> serializeSelector;
            jkzgq<global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb>> withRecord;
            System.Func<global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb>, jkzgq<olgyb>> writeStep;
            System.Func<global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb>, olgyb, bjtoz> outputSelector;
            secret = AdvanceSecret();
            responseSelector = PairSecretWithResponse;
            withResponse = zqtpm.txskd(secret, responseSelector);
            serializeStep = SerializeResponseStep;
            serializeSelector = PairResponseWithRecord;
            withRecord = zqtpm.enjom(withResponse, serializeStep, serializeSelector);
            writeStep = WriteResponseStep;
            outputSelector = CreateResponseOutput;
            return zqtpm.enjom(withRecord, writeStep, outputSelector);
        }

        private jkzgq<mmjuk> AdvanceSecret() {
            brdwg<mmjuk> currentSecret;
            currentSecret = awnph(mqsit.ukpyc);
            // currentSecret is read before this line replaces qzouw with NextSecret applied
            // through iapqh.ylbbg. The value returned is therefore the one in use before the
            // change.
            qzouw = iapqh.ylbbg<mmjuk, mmjuk>(qzouw, NextSecret);
            return (jkzgq<mmjuk>)currentSecret.kyopb();
        }

        private jkzgq<bool> EvaluateFlag(faldo result) {
            return krasm();
        }

        private static global::wvrac<faldo, bool> PairResultWithFlag(faldo result, bool flag) {
            return new global::wvrac<faldo, bool>(result, flag);
        }

        private jkzgq<System.Collections.Generic.IEnumerable<bjtoz>> CreateTicketsStep(global::wvrac<faldo, bool> pair) {
            return CreateSessionTickets();
        }

        private static global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>> PairWithTickets(global::wvrac<faldo, bool> pair, System.Collections.Generic.IEnumerable<bjtoz> tickets) {
            return new global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>(pair, tickets);
        }

        /// <summary>
        /// The first faldo argument is trvhl.kqbgi from the nested pair. The outputs are
        /// trvhl.njymw followed by panxd.wxkyh, copied to an array, which forces the deferred
        /// ticket sequence to run once.
        /// </summary>
        private static faldo CombineResult(global::pgioz<global::kjlgu<global::wvrac<faldo, bool>, System.Collections.Generic.IEnumerable<bjtoz>>, faldo> pair) {
            return new faldo(pair.trvhl.kqbgi, (vwphg<bjtoz>)System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(pair.trvhl.njymw, pair.panxd.wxkyh)));
        }

        private static global::mvcyp<dduwn, olgyb> PairStartWithRecord(dduwn start, olgyb record) {
            return new global::mvcyp<dduwn, olgyb>(start, record);
        }

        /// <summary>
        /// The outputs come from whatever HandleKeyUpdate produced, passed through iapqh.vgarc; the
        /// state stays this instance.
        /// </summary>
        private faldo CreateKeyUpdateResult(global::mvcyp<dduwn, olgyb> pair, brdwg<bjtoz> output) {
            return new faldo(this, (vwphg<bjtoz>)System.Linq.Enumerable.ToArray(iapqh.vgarc<bjtoz>(output)));
        }

        private jkzgq<hkooc> RequestKeyUpdateStep(olgyb record) {
            return SendKeyUpdateRequest();
        }

        private static global::urkkz<olgyb, hkooc> PairRecordWithKeyUpdate(olgyb record, hkooc keyUpdate) {
            return new global::urkkz<olgyb, hkooc>(record, keyUpdate);
        }

        private jkzgq<mmjuk> UpdateSendingKeyStep(global::urkkz<olgyb, hkooc> pair) {
            return UpdateSendingKey();
        }

        /// <summary>
        /// The single output pairs qqoni with avyxp() of the secret that UpdateSendingKey returned,
        /// which is the secret from before the update.
        /// </summary>
        private faldo CreateSendResult(global::urkkz<olgyb, hkooc> pair, mmjuk secret) {
            return new faldo(this, (vwphg<bjtoz>)new bjtoz[] { new bjtoz(pair.qqoni, secret.avyxp(), false, jjqau.xpwvs) });
        }

        private jkzgq<olgyb> SerializeKeyUpdateStep(hkooc keyUpdate) {
            return puxhc(keyUpdate);
        }

        private static global::qycqv<hkooc, olgyb> PairKeyUpdateWithRecord(hkooc keyUpdate, olgyb record) {
            return new global::qycqv<hkooc, olgyb>(keyUpdate, record);
        }

        private jkzgq<olgyb> WriteRecordStep(global::qycqv<hkooc, olgyb> pair) {
            return pxcec(pair.nmoqg);
        }

        private static hkooc SelectKeyUpdate(global::qycqv<hkooc, olgyb> pair, olgyb record) {
            return pair.vzazh;
        }

        /// <summary>
        /// Every reply to a received update is a new hkooc carrying onsvm.rkirv, paired with the
        /// secret captured before advancing.
        /// </summary>
        private static global::ydubm<mmjuk, hkooc> PairSecretWithResponse(mmjuk secret) {
            return new global::ydubm<mmjuk, hkooc>(secret, new hkooc(onsvm.rkirv));
        }

        private jkzgq<olgyb> SerializeResponseStep(global::ydubm<mmjuk, hkooc> pair) {
            return puxhc(pair.ujnzr);
        }

        private static global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb> PairResponseWithRecord(global::ydubm<mmjuk, hkooc> pair, olgyb record) {
            return new global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb>(pair, record);
        }

        private jkzgq<olgyb> WriteResponseStep(global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb> pair) {
            return pxcec(pair.ktiua);
        }

        /// <summary>
        /// The third bjtoz argument is true only in this output; ticket and request outputs pass
        /// false.
        /// </summary>
        private static bjtoz CreateResponseOutput(global::efzzf<global::ydubm<mmjuk, hkooc>, olgyb> pair, olgyb record) {
            return new bjtoz(pair.cvhiq.ujnzr, pair.cvhiq.jhiss.avyxp(), true, jjqau.xpwvs);
        }

        /// <summary>
        /// ycqhf derives the next secret from the given one; AdvanceSecret applies it to qzouw.
        /// </summary>
        private mmjuk NextSecret(mmjuk secret) {
            return keyScheduleService.ycqhf(secret);
        }
    }
}
