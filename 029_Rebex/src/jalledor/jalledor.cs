/*
 * Runs a staged key schedule in which vreij builds a chain of pajfc results (created as ipfyi),
 * starting from a pre-shared key and moving through handshake and application stages. Each result
 * carries the role, a stage marker, the hash algorithm, the cipher suite, the sequence state and
 * an ynrhe bundle of secrets. The handshake and application methods take the previous result and
 * create a hash service for that call. They extract a new base secret salted from the previous
 * base secret, expand labelled client and server secrets, and turn those into AEAD encryptors and
 * decryptors through the transform provider. Several methods check the previous result's stage and
 * role, so calls must follow the stage order. The static classes at the end add hash-length
 * helpers and two wrappers over biibp.
 */
using zcgta;
using System;
using System.Numerics;
using System.Collections.Concurrent;
using jk;
using qc;
using pb;
using qg;
using qf;
using hg;
using cw;
using ef;
using kj;
using br;
using pz;
using rc;
using qi;
using pa;
using jh;
using pk;
using to;
using ey;
using ac;
using vd;
using bf;
using yf;
using ag;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace jalledor
{
    /// <summary>
    /// Result of one key-schedule step as vreij fills it: txaap and tntna are the encryptor and
    /// decryptor in use, while vlwzu and gkgrs hold ones derived in the oysdx stage but held back
    /// until caswd moves them into the active slots.
    /// </summary>
    internal abstract class pajfc : IDisposable
    {
        private bool flagValue;

        public abstract ztjbj<xppip> txaap { get; }

        public abstract ztjbj<ghpbs> tntna { get; }

        public abstract ztjbj<xppip> vlwzu { get; }

        public abstract ztjbj<ghpbs> gkgrs { get; }

        public abstract bool wejoj { get; }

        public abstract bool kedwb { get; }

        /// <summary>
        /// Stage marker; vreij compares it with kxxax, oysdx, tcrdl and bgbsk to decide which
        /// transitions a result may enter.
        /// </summary>
        public abstract mxdiw wgjhv { get; }

        public abstract HashingAlgorithmId zhyws { get; }

        public abstract khjya jtujs { get; }

        /// <summary>
        /// Sequence state passed from result to result; each transition rewrites it through rmnrn,
        /// qdvhb, xyxdt or wlmza.
        /// </summary>
        public abstract npgii wlmya { get; }

        public abstract ynrhe odckm { get; }

        public abstract wbmin vxpdi { get; }

        /// <summary>
        /// Optional nested result; xqibh stores the application result here and eexnq hands it
        /// back.
        /// </summary>
        public abstract ztjbj<pajfc> zorfw { get; }

        public bool fuxma
        {
            get
            {
                return this.flagValue;
            }
            protected set
            {
                this.flagValue = value;
            }
        }

        public abstract void Dispose();

        public abstract pajfc cclbt();

        /// <summary>
        /// lsfqg and tkbnr call imwaa and gsbnd on whichever input result's encryptor or decryptor
        /// is left out of the new result.
        /// </summary>
        public abstract void imwaa();

        public abstract void gsbnd();
    }

    /// <summary>
    /// Holds the secrets of one key-schedule state; server, binder and resumption secrets may stay
    /// at their defaults, as ftzde leaves them and caswd drops two of them.
    /// </summary>
    internal sealed class ynrhe : IDisposable
    {
        private eucak binderSecret;

        private rgzoa resumptionSecret;

        private bool disposed;

        private njrwk baseSecret;

        private jlvqx clientSecret;

        private ucbia serverSecret;

        /// <summary>
        /// Only the base and client secrets are validated; passing default values for the other
        /// three is allowed.
        /// </summary>
        public ynrhe(njrwk baseSecret, jlvqx clientSecret, ucbia serverSecret, eucak binderSecret, rgzoa resumptionSecret)
        {
            if (!baseSecret.xxcsi)
            {
                throw new ArgumentException(et.fi(27554));
            }
            if (!clientSecret.uvqiu)
            {
                throw new ArgumentException(et.fi(27543));
            }
            this.baseSecret = baseSecret;
            this.clientSecret = clientSecret;
            this.serverSecret = serverSecret;
            this.binderSecret = binderSecret;
            this.resumptionSecret = resumptionSecret;
        }

        /// <summary>
        /// Every getter goes through EnsureNotDisposed, so reading any secret after Dispose throws
        /// instead of returning a cleared default.
        /// </summary>
        public njrwk bbknr
        {
            get
            {
                this.EnsureNotDisposed();
                return this.baseSecret;
            }
        }

        public jlvqx cljyy
        {
            get
            {
                this.EnsureNotDisposed();
                return this.clientSecret;
            }
        }

        public ucbia dxtjz
        {
            get
            {
                this.EnsureNotDisposed();
                return this.serverSecret;
            }
        }

        public eucak tikfe
        {
            get
            {
                this.EnsureNotDisposed();
                return this.binderSecret;
            }
        }

        public rgzoa lwdrg
        {
            get
            {
                this.EnsureNotDisposed();
                return this.resumptionSecret;
            }
        }

        /// <summary>
        /// Resets every secret to its default before setting the flag; a second call returns early.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.clientSecret = default(jlvqx);
            this.serverSecret = default(ucbia);
            this.binderSecret = default(eucak);
            this.resumptionSecret = default(rgzoa);
            this.baseSecret = default(njrwk);
            this.disposed = true;
        }

        private void EnsureNotDisposed()
        {
            if (this.disposed)
            {
                vjuke.njbva(base.GetType());
            }
        }
    }

    /// <summary>
    /// Derives each stage of the key schedule; the public methods return new results and leave the
    /// previous one as it was, except that lsfqg and tkbnr call release methods on their inputs.
    /// </summary>
    internal class vreij : jmjgd, IDisposable
    {
        private const string HmacName = "HMAC";

        private readonly kxhrb aeadTransformProvider;

        /// <summary>
        /// Supplies the extract step (wfigy) and the expand steps (rwnec, which takes a context
        /// value, and wlafe, which takes an explicit length) that every secret, key and IV passes
        /// through.
        /// </summary>
        private readonly xyoso deriver;

        private readonly hdijp handshakeSecretDeriverProvider;

        private readonly abfai hashServiceProvider;

        private bool disposed;

        /// <summary>
        /// All four collaborators are required and are null-checked here, so later methods use them
        /// without checks.
        /// </summary>
        public vreij(xyoso deriver, hdijp handshakeSecretDeriverProvider, abfai hashServiceProvider, kxhrb aeadTransformProvider)
        {
            if (deriver == null)
            {
                throw new ArgumentNullException(et.fi(27071));
            }
            if (handshakeSecretDeriverProvider == null)
            {
                throw new ArgumentNullException(et.fi(27546));
            }
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(et.fi(12122));
            }
            if (aeadTransformProvider == null)
            {
                throw new ArgumentNullException(et.fi(27771));
            }
            this.deriver = deriver;
            this.handshakeSecretDeriverProvider = handshakeSecretDeriverProvider;
            this.hashServiceProvider = hashServiceProvider;
            this.aeadTransformProvider = aeadTransformProvider;
        }

        /// <summary>
        /// Starts the chain from a pre-shared key; the role must not be the default and the key
        /// must pass hvtob.
        /// </summary>
        public pajfc ftzde(wbmin role, qdahv preSharedKey, sgmov context, npgii sequenceState = null)
        {
            this.ybrdb();
            if (role == default(wbmin))
            {
                throw new ArgumentException(et.fi(30157));
            }
            if (!preSharedKey.hvtob)
            {
                throw new ArgumentException(et.fi(27227));
            }
            if (context == null)
            {
                throw new ArgumentNullException(et.fi(27733));
            }
            qhveu hash = this.GetHash(context);
            pajfc result;
            try
            {
                // When the key's dhwfn.psxgn is set, the key is replaced by zero bytes whose count
                // is context.ieqcb; with ieqcb of 32, the extract input is 32 zero bytes.
                vmhrt salt = vmhrt.mlxxy(context.ieqcb);
                qdahv inputKey = preSharedKey.dhwfn.psxgn ? new qdahv((izxdm<byte>)new byte[(int)context.ieqcb]) : preSharedKey;
                njrwk baseSecret = new njrwk(this.deriver.wfigy(new oanzc(salt, inputKey, context.ieqcb, hash)), hash.jqnap());
                // Client secret is expanded over context.founa and binder secret over
                // context.vqzrn, both sized to the hash output length.
                jlvqx clientSecret = new jlvqx(this.deriver.rwnec(new hdutg((wcent)baseSecret, cwahm.egpnc, context.founa, hash)), hash.jqnap());
                eucak binderSecret = new eucak(this.deriver.rwnec(new hdutg((wcent)baseSecret, cwahm.rgxli, context.vqzrn, hash)), hash.vhzat.gtvgl());
                ynrhe keyScheduler = new ynrhe(baseSecret, clientSecret, default(ucbia), binderSecret, default(rgzoa));
                // The initial kxxax result has no encryptors, decryptors or cipher suite; only
                // secrets and the optional sequence state are set.
                result = new ipfyi(role, mxdiw.kxxax, ztjbj<xppip>.vltje, ztjbj<ghpbs>.vltje, keyScheduler, hash.vhzat, default(khjya), sequenceState).cnpho();
            }
            finally
            {
                if (hash != null)
                {
                    hash.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a resumption secret to an application-stage (bgbsk) result; other stages are
        /// rejected.
        /// </summary>
        public pajfc cfduq(pajfc previous, sgmov context)
        {
            this.ybrdb();
            ValidateArguments(previous, context);
            if (previous.wgjhv != mxdiw.bgbsk)
            {
                throw new ArgumentException(et.fi(27737));
            }
            ynrhe keySchedule = previous.odckm;
            // The hash comes from the previous result's algorithm, not from the context, so the
            // resumption secret matches the existing schedule.
            qhveu hash = this.GetHash(previous.zhyws);
            rgzoa resumptionSecret;
            try
            {
                resumptionSecret = new rgzoa(this.deriver.rwnec(new hdutg((wcent)keySchedule.bbknr, cwahm.swnvg, context.founa, hash)), hash.jqnap());
            }
            finally
            {
                if (hash != null)
                {
                    hash.Dispose();
                }
            }
            // Copies the four existing secrets and keeps the previous transforms, cipher suite and
            // sequence state, so only lwdrg changes.
            ynrhe keyScheduler = new ynrhe(keySchedule.bbknr, keySchedule.cljyy, keySchedule.dxtjz, keySchedule.tikfe, resumptionSecret);
            return new ipfyi(previous.vxpdi, mxdiw.bgbsk, previous.txaap, previous.tntna, keyScheduler, previous.zhyws, previous.jtujs, previous.wlmya).cnpho();
        }

        /// <summary>
        /// Handshake derivation whose result is in the oysdx stage, where one transform is held
        /// back (see CreateTrafficResult).
        /// </summary>
        public pajfc yhxiq(pajfc previous, sgmov context, ztjbj<tcrjk> keyShare, jkaek? group, khjya cipherSuite)
        {
            this.ybrdb();
            return this.DeriveHandshakeResult(previous, context, keyShare, group, cipherSuite, mxdiw.oysdx);
        }

        /// <summary>
        /// Same derivation as yhxiq, but in the tcrdl stage, so both transforms are active at once.
        /// </summary>
        public pajfc dswij(pajfc previous, sgmov context, ztjbj<tcrjk> keyShare, jkaek? group, khjya cipherSuite)
        {
            this.ybrdb();
            return this.DeriveHandshakeResult(previous, context, keyShare, group, cipherSuite, mxdiw.tcrdl);
        }

        /// <summary>
        /// Joins a handshake result and an application result, both for role ctvgz, into one bgbsk
        /// result.
        /// </summary>
        public pajfc xqibh(pajfc handshakeResult, pajfc applicationResult)
        {
            this.ybrdb();
            if (handshakeResult == null)
            {
                throw new ArgumentNullException(et.fi(27699));
            }
            if (applicationResult == null)
            {
                throw new ArgumentNullException(et.fi(27682));
            }
            if (handshakeResult.wgjhv != mxdiw.tcrdl || handshakeResult.vxpdi != wbmin.ctvgz)
            {
                throw new ArgumentException(et.fi(27699));
            }
            if (applicationResult.wgjhv != mxdiw.bgbsk || applicationResult.vxpdi != wbmin.ctvgz)
            {
                throw new ArgumentException(et.fi(27682));
            }
            // Uses the application encryptor with the handshake decryptor, nests the application
            // result for eexnq, and replaces the sequence state's second field with the
            // application result's ehbch.
            return new ipfyi(handshakeResult.vxpdi, mxdiw.bgbsk, applicationResult.txaap, handshakeResult.tntna, ztjbj<xppip>.vltje, ztjbj<ghpbs>.vltje, handshakeResult.odckm, handshakeResult.zhyws, handshakeResult.jtujs, (ztjbj<pajfc>)applicationResult, handshakeResult.wlmya.rmnrn(null, new ulong?(applicationResult.wlmya.ehbch), null));
        }

        /// <summary>
        /// Promotes an oysdx result to tcrdl; a result already in tcrdl is returned unchanged and
        /// any other stage throws.
        /// </summary>
        public pajfc caswd(pajfc previous)
        {
            if (previous == null)
            {
                throw new ArgumentNullException(et.fi(27737));
            }
            if (previous.wgjhv != mxdiw.tcrdl && previous.wgjhv != mxdiw.oysdx)
            {
                throw new ArgumentException(et.fi(27737));
            }
            if (previous.wgjhv == mxdiw.tcrdl)
            {
                return previous;
            }
            bool isClient = previous.vxpdi == wbmin.mrdll;
            ynrhe keySchedule = previous.odckm;
            // For the client the held-back encryptor becomes active beside the current decryptor;
            // for the server the held-back decryptor joins the current encryptor. Binder and
            // resumption secrets are dropped.
            return new ipfyi(previous.vxpdi, mxdiw.tcrdl, isClient ? previous.vlwzu : previous.txaap, isClient ? previous.tntna : previous.gkgrs, new ynrhe(keySchedule.bbknr, keySchedule.cljyy, keySchedule.dxtjz, default(eucak), default(rgzoa)), previous.zhyws, previous.jtujs, previous.wlmya.qdvhb()).cnpho();
        }

        /// <summary>
        /// Application-stage derivation: the salt comes from the previous base secret, and the
        /// extract input is ieqcb zero bytes because no new shared secret enters here.
        /// </summary>
        public pajfc irajk(pajfc previous, sgmov context)
        {
            this.ybrdb();
            ValidateArguments(previous, context);
            qhveu hash = this.GetHash(previous.zhyws);
            pajfc result;
            try
            {
                vmhrt salt = this.DeriveSalt(previous.odckm.bbknr, hash, context);
                njrwk baseSecret = new njrwk(this.deriver.wfigy(new oanzc(salt, new qdahv((izxdm<byte>)new byte[(int)context.ieqcb]), context.ieqcb, hash)), hash.jqnap());
                // Labels orvhj and flywc pick the application client and server secrets; the
                // cipher suite is taken from the previous result.
                result = this.DeriveTrafficSecrets(new vreij.LabeledTrafficSecretContext(previous, mxdiw.bgbsk, context, previous.jtujs, baseSecret, hash, cwahm.orvhj, cwahm.flywc));
            }
            finally
            {
                if (hash != null)
                {
                    hash.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Rotates both traffic secrets with the qxnny label and builds fresh transforms under the
        /// same base secret; CreateTrafficResult resets the sequence state.
        /// </summary>
        public pajfc nrnts(pajfc previous)
        {
            this.ybrdb();
            ynrhe keySchedule = previous.odckm;
            qhveu hash = this.GetHash(previous.zhyws);
            pajfc result;
            try
            {
                jlvqx clientSecret = this.UpdateClientSecret(keySchedule.cljyy, hash);
                ucbia serverSecret = this.UpdateServerSecret(keySchedule.dxtjz, hash);
                result = this.CreateTrafficResult(new vreij.TrafficSecretContext(previous, mxdiw.bgbsk, previous.jtujs, keySchedule.bbknr, hash), clientSecret, serverSecret);
            }
            finally
            {
                if (hash != null)
                {
                    hash.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// One-sided update: the result takes the rotated result's encryptor and updated client
        /// secret, keeps the previous decryptor and other secrets, and advances the sequence state
        /// through xyxdt.
        /// </summary>
        public pajfc lsfqg(pajfc previous)
        {
            this.ybrdb();
            pajfc updated = this.nrnts(previous);
            pajfc result = new ipfyi(updated.vxpdi, updated.wgjhv, updated.txaap, previous.tntna, ztjbj<xppip>.vltje, ztjbj<ghpbs>.vltje, new ynrhe(previous.odckm.bbknr, updated.odckm.cljyy, previous.odckm.dxtjz, previous.odckm.tikfe, previous.odckm.lwdrg), previous.zhyws, previous.jtujs, (ztjbj<pajfc>)(pajfc)null, previous.wlmya.xyxdt()).cnpho();
            // Called only after the result has been built, so a failure in nrnts leaves both
            // inputs untouched.
            previous.imwaa();
            updated.gsbnd();
            return result;
        }

        /// <summary>
        /// Mirror of lsfqg: the rotated decryptor and server secret are taken, the previous
        /// encryptor is kept, and wlmza advances the sequence state.
        /// </summary>
        public pajfc tkbnr(pajfc previous)
        {
            this.ybrdb();
            pajfc updated = this.nrnts(previous);
            pajfc result = new ipfyi(updated.vxpdi, updated.wgjhv, previous.txaap, updated.tntna, ztjbj<xppip>.vltje, ztjbj<ghpbs>.vltje, new ynrhe(previous.odckm.bbknr, previous.odckm.cljyy, updated.odckm.dxtjz, previous.odckm.tikfe, previous.odckm.lwdrg), previous.zhyws, previous.jtujs, (ztjbj<pajfc>)(pajfc)null, previous.wlmya.wlmza()).cnpho();
            previous.gsbnd();
            updated.imwaa();
            return result;
        }

        /// <summary>
        /// Returns the application result nested by xqibh; it is accepted only when both it and the
        /// outer result are in bgbsk, otherwise an ArgumentException is thrown.
        /// </summary>
        public pajfc eexnq(pajfc previous)
        {
            this.ybrdb();
            if (previous == null)
            {
                throw new ArgumentNullException(et.fi(27671));
            }
            if (previous.wgjhv == mxdiw.bgbsk)
            {
                ztjbj<pajfc> nested = previous.zorfw;
                if (!nested.dtuhy && previous.zorfw.mwhcb().wgjhv == mxdiw.bgbsk)
                {
                    return previous.zorfw.mwhcb();
                }
            }
            throw new ArgumentException(et.fi(27671));
        }

        /// <summary>
        /// Only sets the flag; afterwards every method that starts with ybrdb throws.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
        }

        /// <summary>
        /// Virtual so a derived class can add its own disposal checks.
        /// </summary>
        protected virtual void ybrdb()
        {
            if (this.disposed)
            {
                vjuke.njbva(base.GetType());
            }
        }

        protected void rkyrs(bool disposing)
        {
        }

        /// <summary>
        /// Output length is the hash size given by qhveu.plsiq, so the new secret has the same
        /// length as the old one.
        /// </summary>
        private jlvqx UpdateClientSecret(jlvqx secret, qhveu hash)
        {
            return new jlvqx(this.deriver.wlafe(new hdutg((wcent)secret, cwahm.qxnny, new jjxrh((izxdm<byte>)izxdm<byte>.jbcjh), qhveu.plsiq(hash.vhzat).Value, hash)), hash.jqnap());
        }

        private ucbia UpdateServerSecret(ucbia secret, qhveu hash)
        {
            return new ucbia(this.deriver.wlafe(new hdutg((wcent)secret, cwahm.qxnny, new jjxrh((izxdm<byte>)izxdm<byte>.jbcjh), qhveu.plsiq(hash.vhzat).Value, hash)), hash.jqnap());
        }

        private static void ValidateArguments(pajfc previous, sgmov context)
        {
            if (previous == null)
            {
                throw new ArgumentNullException(et.fi(27737));
            }
            if (context == null)
            {
                throw new ArgumentNullException(et.fi(27733));
            }
        }

        /// <summary>
        /// Both secrets come from the new base secret over the same context value and differ only
        /// by label; the output length is the hash length.
        /// </summary>
        private pajfc DeriveTrafficSecrets(vreij.LabeledTrafficSecretContext context)
        {
            qhveu hash = context.Hash;
            aryju length = hash.jqnap();
            jlvqx clientSecret = new jlvqx(this.deriver.rwnec(new hdutg((wcent)context.BaseSecret, context.ClientLabel, context.HashService.founa, hash)), length);
            ucbia serverSecret = new ucbia(this.deriver.rwnec(new hdutg((wcent)context.BaseSecret, context.ServerLabel, context.HashService.founa, hash)), length);
            return this.CreateTrafficResult(context, clientSecret, serverSecret);
        }

        /// <summary>
        /// Derives key and IV for both directions with sizes the provider reports for the cipher
        /// suite, then picks sides by role: the client encrypts with client keys and decrypts with
        /// server keys, and the server does the reverse.
        /// </summary>
        private pajfc CreateTrafficResult(vreij.TrafficSecretContext context, jlvqx clientSecret, ucbia serverSecret)
        {
            khjya cipherSuite = context.CipherSuite;
            zndvt keySize = this.aeadTransformProvider.aspxo(context.CipherSuite);
            qhveu hash = context.Hash;
            xxaty clientKey = this.DeriveClientKey(clientSecret, keySize, hash);
            idwkh ivSize = this.aeadTransformProvider.fjxhj(cipherSuite);
            snkva clientIv = this.DeriveClientIv(clientSecret, ivSize, hash);
            pfkrk serverKey = this.DeriveServerKey(serverSecret, keySize, hash);
            bijcb serverIv = this.DeriveServerIv(serverSecret, ivSize, hash);
            wbmin role = context.Previous.vxpdi;
            bool isClient = role == wbmin.mrdll;
            xppip encryptor = isClient ? vreij.CreateClientEncryptor(this.aeadTransformProvider, cipherSuite, clientKey, clientIv) : vreij.CreateServerEncryptor(this.aeadTransformProvider, cipherSuite, serverKey, serverIv);
            ghpbs decryptor = isClient ? vreij.CreateServerDecryptor(this.aeadTransformProvider, cipherSuite, serverKey, serverIv) : vreij.CreateClientDecryptor(this.aeadTransformProvider, cipherSuite, clientKey, clientIv);
            // In the oysdx stage the client's encryptor and the server's decryptor go into the
            // held-back slots instead of the active ones; caswd later moves them.
            bool deferEncryptor = isClient && context.Type == mxdiw.oysdx;
            bool deferDecryptor = !isClient && context.Type == mxdiw.oysdx;
            ynrhe keySchedule = context.Previous.odckm;
            // Binder and resumption secrets come from the previous key schedule, and both sequence
            // counters are reset to zero.
            return new ipfyi(role, context.Type, deferEncryptor ? ztjbj<xppip>.vltje : nirtz.gjlnl<xppip>(encryptor), deferDecryptor ? ztjbj<ghpbs>.vltje : nirtz.gjlnl<ghpbs>(decryptor), deferEncryptor ? nirtz.gjlnl<xppip>(encryptor) : ztjbj<xppip>.vltje, deferDecryptor ? nirtz.gjlnl<ghpbs>(decryptor) : ztjbj<ghpbs>.vltje, new ynrhe(context.BaseSecret, clientSecret, serverSecret, keySchedule.tikfe, keySchedule.lwdrg), hash.vhzat, cipherSuite, (ztjbj<pajfc>)(pajfc)null, context.Previous.wlmya.rmnrn(new ulong?(0UL), new ulong?(0UL), null)).cnpho();
        }

        /// <summary>
        /// kxhrb is passed as each of these four provider types; each helper creates the transform
        /// for the key and then sets its IV before returning it.
        /// </summary>
        private static ghpbs CreateServerDecryptor(pndnu provider, khjya cipherSuite, pfkrk key, bijcb iv)
        {
            ghgag transform = provider.qlwyr(cipherSuite, key);
            transform.kobcy(iv);
            return transform;
        }

        private static ghpbs CreateClientDecryptor(pfnay provider, khjya cipherSuite, xxaty key, snkva iv)
        {
            cxcrr transform = provider.edbeb(cipherSuite, key);
            transform.qrxik(iv);
            return transform;
        }

        private static xppip CreateServerEncryptor(zywve provider, khjya cipherSuite, pfkrk key, bijcb iv)
        {
            uohvm transform = provider.tmcdg(cipherSuite, key);
            transform.syfbt(iv);
            return transform;
        }

        private static xppip CreateClientEncryptor(wzbcf provider, khjya cipherSuite, xxaty key, snkva iv)
        {
            sbuna transform = provider.fhxns(cipherSuite, key);
            transform.edcxv(iv);
            return transform;
        }

        private bijcb DeriveServerIv(ucbia secret, idwkh ivSize, qhveu hash)
        {
            return new bijcb(this.ExpandIv((wcent)secret, hash, ivSize), ivSize);
        }

        private snkva DeriveClientIv(jlvqx secret, idwkh ivSize, qhveu hash)
        {
            return new snkva(this.ExpandIv((wcent)secret, hash, ivSize), ivSize);
        }

        private pfkrk DeriveServerKey(ucbia secret, zndvt keySize, qhveu hash)
        {
            return new pfkrk(this.ExpandKey((wcent)secret, hash, keySize), keySize);
        }

        private xxaty DeriveClientKey(jlvqx secret, zndvt keySize, qhveu hash)
        {
            return new xxaty(this.ExpandKey((wcent)secret, hash, keySize), keySize);
        }

        /// <summary>
        /// IVs use the ibmom label and keys use the olkks label, so a key and IV expanded from the
        /// same secret differ.
        /// </summary>
        private izxdm<byte> ExpandIv(wcent secret, qhveu hash, idwkh ivSize)
        {
            return (izxdm<byte>)this.deriver.wlafe(new hdutg(secret, cwahm.ibmom, new jjxrh((izxdm<byte>)izxdm<byte>.jbcjh), (int)ivSize, hash));
        }

        private izxdm<byte> ExpandKey(wcent secret, qhveu hash, zndvt keySize)
        {
            return (izxdm<byte>)this.deriver.wlafe(new hdutg(secret, cwahm.olkks, new jjxrh((izxdm<byte>)izxdm<byte>.jbcjh), keySize.eoook, hash));
        }

        /// <summary>
        /// Creates a new hash service on each call; the caller owns it and disposes it in a finally
        /// block.
        /// </summary>
        private qhveu GetHash(sgmov context)
        {
            return this.GetHash(context.bahgq);
        }

        private qhveu GetHash(HashingAlgorithmId algorithm)
        {
            return this.hashServiceProvider.qwalp(algorithm);
        }

        /// <summary>
        /// Salt for the next extract comes from the previous base secret with label chflh over
        /// context.vqzrn, which links each stage to the one before.
        /// </summary>
        private vmhrt DeriveSalt(njrwk baseSecret, qhveu hash, sgmov context)
        {
            return new vmhrt(this.deriver.rwnec(new hdutg((wcent)baseSecret, cwahm.chflh, context.vqzrn, hash)), hash.jqnap());
        }

        /// <summary>
        /// Extract with ieqcb zero bytes as input, used when no key share is given.
        /// </summary>
        private wcent ExtractWithoutSharedSecret(sgmov context, vmhrt salt, qhveu hash)
        {
            return (wcent)this.deriver.wfigy(new oanzc(salt, new qdahv((izxdm<byte>)new byte[(int)context.ieqcb]), context.ieqcb, hash));
        }

        /// <summary>
        /// Gets a secret deriver for the group and the share's sdavx value, runs it on the share's
        /// xpmqt with the hash id and salt bytes, and disposes it afterwards.
        /// </summary>
        private wcent ExtractWithSharedSecret(sgmov context, tcrjk keyShare, jkaek group, vmhrt salt)
        {
            wfdwl secretDeriver = this.handshakeSecretDeriverProvider.kqcrh(group, keyShare.sdavx.mwhcb());
            wcent result;
            try
            {
                result = secretDeriver.svrsy(keyShare.xpmqt, new aocuj
                {
                    kgsvd = context.bahgq,
                    usppr = salt.vluct.bgetb(),
                    flbla = et.fi(27903)
                });
            }
            finally
            {
                if (secretDeriver != null)
                {
                    secretDeriver.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Shared by yhxiq and dswij; only the stage passed in differs.
        /// </summary>
        private pajfc DeriveHandshakeResult(pajfc previous, sgmov context, ztjbj<tcrjk> keyShare, jkaek? group, khjya cipherSuite, mxdiw type)
        {
            ValidateArguments(previous, context);
            qhveu hash = this.GetHash(context);
            pajfc result;
            try
            {
                ynrhe keySchedule = previous.odckm;
                vmhrt salt = this.DeriveSalt(keySchedule.bbknr, hash, context);
                // If a key share is present it is combined through ExtractWithSharedSecret, which
                // reads group.Value, so a null group then throws InvalidOperationException;
                // without a share the zero-input extract is used.
                njrwk baseSecret = new njrwk((khjyj)keyShare.aqqep<wcent>(share => this.ExtractWithSharedSecret(context, share, group.Value, salt), () => this.ExtractWithoutSharedSecret(context, salt, hash)), hash.jqnap());
                result = this.DeriveTrafficSecrets(new vreij.LabeledTrafficSecretContext(previous, type, context, cipherSuite, baseSecret, hash, cwahm.mjisa, cwahm.zeagl));
            }
            finally
            {
                if (hash != null)
                {
                    hash.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Bundles the inputs CreateTrafficResult needs so they can be passed as one argument.
        /// </summary>
        private class TrafficSecretContext
        {
            private pajfc previous;

            private mxdiw type;

            private khjya cipherSuite;

            private njrwk baseSecret;

            private qhveu hash;

            public TrafficSecretContext(pajfc lastKeyScheduleResult, mxdiw type, khjya cipherSuite, njrwk newBaseSecret, qhveu hashingAlgorithm)
            {
                this.Previous = lastKeyScheduleResult;
                this.Type = type;
                this.CipherSuite = cipherSuite;
                this.BaseSecret = newBaseSecret;
                this.Hash = hashingAlgorithm;
            }

            public pajfc Previous
            {
                get
                {
                    return this.previous;
                }
                private set
                {
                    this.previous = value;
                }
            }

            public mxdiw Type
            {
                get
                {
                    return this.type;
                }
                private set
                {
                    this.type = value;
                }
            }

            public khjya CipherSuite
            {
                get
                {
                    return this.cipherSuite;
                }
                private set
                {
                    this.cipherSuite = value;
                }
            }

            public njrwk BaseSecret
            {
                get
                {
                    return this.baseSecret;
                }
                private set
                {
                    this.baseSecret = value;
                }
            }

            public qhveu Hash
            {
                get
                {
                    return this.hash;
                }
                private set
                {
                    this.hash = value;
                }
            }
        }

        /// <summary>
        /// Adds the context and the two labels DeriveTrafficSecrets uses to expand client and
        /// server secrets.
        /// </summary>
        private class LabeledTrafficSecretContext : vreij.TrafficSecretContext
        {
            private sgmov hashService;

            private esual clientLabel;

            private esual serverLabel;

            public LabeledTrafficSecretContext(pajfc lastKeyScheduleResult, mxdiw type, sgmov hashService, khjya cipherSuite, njrwk newBaseSecret, qhveu hashingAlgorithm, esual clientLabel, esual serverLabel) : base(lastKeyScheduleResult, type, cipherSuite, newBaseSecret, hashingAlgorithm)
            {
                this.HashService = hashService;
                this.ClientLabel = clientLabel;
                this.ServerLabel = serverLabel;
            }

            public sgmov HashService
            {
                get
                {
                    return this.hashService;
                }
                private set
                {
                    this.hashService = value;
                }
            }

            public esual ClientLabel
            {
                get
                {
                    return this.clientLabel;
                }
                private set
                {
                    this.clientLabel = value;
                }
            }

            public esual ServerLabel
            {
                get
                {
                    return this.serverLabel;
                }
                private set
                {
                    this.serverLabel = value;
                }
            }
        }
    }

    internal static class rglpn
    {
        /// <summary>
        /// Hash output length taken from the service's algorithm; a null service throws instead of
        /// failing later.
        /// </summary>
        public static aryju jqnap(this qhveu hash)
        {
            if (hash == null)
            {
                throw new ArgumentNullException(et.fi(10709));
            }
            return hash.vhzat.gtvgl();
        }
    }

    internal static class rqzop
    {
        /// <summary>
        /// Wraps the length from qhveu.plsiq; .Value throws if plsiq returns null for the
        /// algorithm.
        /// </summary>
        public static aryju gtvgl(this HashingAlgorithmId algorithm)
        {
            return new aryju(qhveu.plsiq(algorithm).Value);
        }

        /// <summary>
        /// Returns one zero buffer per algorithm, sized to its hash length; GetOrAdd may run the
        /// factory more than once under contention, but only one buffer is kept.
        /// </summary>
        public static izxdm<byte> odnmp(this HashingAlgorithmId algorithm)
        {
            return jalledor.rqzop.zeroBuffers.GetOrAdd(algorithm, (HashingAlgorithmId id) => (izxdm<byte>)new byte[(int)id.gtvgl()]);
        }

        private static readonly ConcurrentDictionary<HashingAlgorithmId, izxdm<byte>> zeroBuffers = new ConcurrentDictionary<HashingAlgorithmId, izxdm<byte>>();
    }

    internal static class yvvag
    {
        /// <summary>
        /// Wraps inner with umevb over data and calls qkjaw on the wrapper only when the role is
        /// ctvgz.
        /// </summary>
        public static biibp wtgkx(this biibp inner, izxdm<byte> data, wbmin role)
        {
            if (inner == null)
            {
                throw new ArgumentNullException(et.fi(80));
            }
            umevb wrapper = new umevb(inner, data);
            if (role == wbmin.ctvgz)
            {
                wrapper.qkjaw();
            }
            return wrapper;
        }

        /// <summary>
        /// Wraps inner in dyxnc with the given options; a null inner throws ArgumentNullException.
        /// </summary>
        public static biibp abqpa(this biibp inner, ivoqs options)
        {
            if (inner == null)
            {
                throw new ArgumentNullException(et.fi(80));
            }
            return new dyxnc(inner, options);
        }
    }
}
