using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using System.Linq;

namespace idwzl
{
    /// <summary>
    /// Client/server handshake negotiation state.
    /// </summary>
    internal abstract class iisgb : xdgzd, IDisposable, IEquatable<iisgb>
    {
        private const int MaxRestartCount = 2;

        /// <summary>
        /// Endpoint role.
        /// </summary>
        private readonly bhxnk role;

        /// <summary>
        /// Factory shared with other states of the same connection instance.
        /// </summary>
        private readonly lowme factory;

        /// <summary>
        /// Serializer.
        /// </summary>
        private readonly dbzct serializer;

        /// <summary>
        /// State id.
        /// </summary>
        private readonly wdyns stateId;

        private bool isDisposed;

        /// <summary>
        /// Supported CipherSpec (TLS record layer CipherSpec).
        /// </summary>
        private kfstl<ekrht> cipherSpec;

        /// <summary>
        /// State that initiated the current state (if any).
        /// </summary>
        private kfstl<xdgzd> precedingState;

        /// <summary>
        /// Sequence number of the TLS Record Layer record in which the message for this state was received/sent (if any).
        /// </summary>
        private long recordSequenceNumber;

        /// <summary>
        /// Mutable state.
        /// </summary>
        private readonly yvidu mutableState;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">Factory shared with other states of the same connection instance.</param>
        /// <param name="messageSerializer">Serializer.</param>
        /// <param name="state">State.</param>
        /// <param name="handshakeConnectionState">Initiating/preceding state.</param>
        protected iisgb(lowme handshakeConnectionStateFactory, dbzct messageSerializer, iisgb handshakeConnectionState, wdyns state)
            : this(handshakeConnectionStateFactory, messageSerializer, handshakeConnectionState.dqvqn, state, handshakeConnectionState.ufswx, handshakeConnectionState.irlju, handshakeConnectionState)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">Factory shared with other states of the same connection instance.</param>
        /// <param name="messageSerializer">Serializer.</param>
        /// <param name="endPointRole">Endpoint role.</param>
        /// <param name="state">State.</param>
        /// <param name="handshakeConnectionState">Initiating/preceding state.</param>
        /// <param name="supportedCipherSpec">Supported CipherSpec (TLS record layer CipherSpec).</param>
        /// <param name="sequenceNumber">Sequence number of the TLS Record Layer record in which the message for this state was received/sent (if any).</param>
        private iisgb(lowme handshakeConnectionStateFactory, dbzct messageSerializer, bhxnk endPointRole, wdyns state, kfstl<ekrht> supportedCipherSpec, long sequenceNumber, kfstl<iisgb> handshakeConnectionState)
        {
            if (handshakeConnectionStateFactory == null)
            {
                throw new ArgumentNullException("handshakeConnectionStateFactory");
            }
            if (messageSerializer == null)
            {
                throw new ArgumentNullException("messageSerializer");
            }
            // The role and the state id must be real values; the placeholder members are rejected.
            if (endPointRole == bhxnk.tmqvn)
            {
                throw new ArgumentException("endPointRole");
            }
            if (state == wdyns.uizrs)
            {
                throw new ArgumentException("state");
            }
            this.factory = handshakeConnectionStateFactory;
            this.serializer = messageSerializer;
            this.role = endPointRole;
            this.stateId = state;
            this.cipherSpec = supportedCipherSpec;
            this.recordSequenceNumber = sequenceNumber;

            iisgb previous;
            // Follow-up states share the preceding state's mutable state object, so messages, key
            // schedules and chains set in one state stay visible in all later states of the same
            // handshake.
            if (handshakeConnectionState.znyfr)
            {
                previous = handshakeConnectionState.mfxef();
                this.precedingState = previous;
                this.mutableState = previous.mutableState;
                return;
            }

            // Only the first state of a handshake reaches this point and creates the shared
            // mutable state; every field is set here, so later states can read them without null
            // checks, except the ones set to null below.
            yvidu newState = new yvidu()
            {
                ykiox = new List<kxvjb>(),
            };
            this.mutableState = newState;
            this.precedingState = gfueo.mfrbu<xdgzd>();
            mutableState.sheyc = new Stack<xdgzd>();
            mutableState.tdffj = default(kfstl<rhoes>);
            mutableState.ianma = 0;
            mutableState.mqrmk = new Dictionary<KeyScheduleType, rhoes>();
            mutableState.jkvky = new adjwe<gqeoo>();
            mutableState.pwwdo = kfstl<lvmhq>.oacfq;
            mutableState.qqrwq = kfstl<CertificateChain>.oacfq;
            mutableState.kacpx = kfstl<CertificateChain>.oacfq;
            // Message collection starts switched on; pwtfp turns it off.
            mutableState.kttmq = true;
            mutableState.jemjc = null;
            mutableState.ilepi = null;
            mutableState.ndkgb = kfstl<gfoqx>.oacfq;
            mutableState.pmuxu = kfstl<gfoqx>.oacfq;
            mutableState.thwsw = kfstl<mhvlq>.oacfq;
            mutableState.wasin = kfstl<mhvlq>.oacfq;
            mutableState.ghzan = default(int?);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">Factory shared with other states of the same connection instance.</param>
        /// <param name="messageSerializer">Serializer.</param>
        /// <param name="endPointRole">Endpoint role.</param>
        /// <param name="state">State.</param>
        /// <param name="sequenceNumber">Sequence number of the TLS Record Layer record in which the message for this state was received/sent (if any).</param>
        /// <param name="supportedCipherSpec">Supported CipherSpec (TLS record layer CipherSpec).</param>
        protected iisgb(lowme handshakeConnectionStateFactory, dbzct messageSerializer, bhxnk endPointRole, wdyns state, long sequenceNumber, kfstl<ekrht> supportedCipherSpec)
            : this(handshakeConnectionStateFactory, messageSerializer, endPointRole, state, supportedCipherSpec, sequenceNumber, kfstl<iisgb>.oacfq)
        {
        }

        /// <summary>
        /// Supported CipherSpec (TLS record layer CipherSpec).
        /// </summary>
        public kfstl<ekrht> ufswx
        {
            get { return this.cipherSpec; }

            // Replaying the collected messages into the new cipher spec before storing it keeps it
            // in step with what was already exchanged. The value must hold a cipher spec, because
            // mfxef is called without a check.
            protected set
            {
                var newCipherSpec = value.mfxef();
                // mkfyc stops at the restart limit, so the new spec sees the same prefix of
                // messages that pfbtp fed to the old one.
                foreach (var message in mkfyc())
                {
                    newCipherSpec.fxlvy(message.ihcbd);
                }
                this.cipherSpec = value;
            }
        }

        /// <summary>
        /// Connection to communicate with.
        /// Set only at the beginning of the negotiation.
        /// </summary>
        public cjbnu jqvgn
        {
            get
            {
                // Falls back to inbsf.qcszj when no connection is set, for example after Dispose
                // clears it.
                return mutableState.gdtqj ?? inbsf.qcszj;
            }

            internal set
            {
                mutableState.gdtqj = value;
            }
        }

        /// <summary>
        /// Extensions received by the other side.
        /// </summary>
        public adjwe<gqeoo> wkrsn
        {
            get { return this.hmits.jkvky; }
        }

        /// <summary>
        /// State and supported resources.
        /// </summary>
        public zszws kqigz
        {
            get { return this.hmits.ilepi; }
            set { this.hmits.ilepi = value; }
        }

        /// <summary>
        /// <see cref="gfoqx"/> message received from the other side (if any).
        /// </summary>
        public kfstl<gfoqx> cqryy
        {
            get { return this.hmits.ndkgb; }
        }

        /// <summary>
        /// <see cref="gfoqx"/> message sent to the other side (if any).
        /// </summary>
        public kfstl<gfoqx> nttii
        {
            get { return this.hmits.pmuxu; }
        }

        /// <summary>
        /// <see cref="mhvlq"/> message received from the other side (if any).
        /// </summary>
        public kfstl<mhvlq> oxsaf
        {
            get { return this.hmits.thwsw; }
        }

        /// <summary>
        /// <see cref="mhvlq"/> message sent to the other side (if any).
        /// </summary>
        public kfstl<mhvlq> ekslp
        {
            get { return this.hmits.wasin; }
        }

        /// <summary>
        /// Factory shared with other states of the same connection instance.
        /// </summary>
        protected lowme qccoh
        {
            get { return factory; }
        }

        /// <summary>
        /// Indicates whether the <see cref="wkrsn"/> were sent to the other side.
        /// </summary>
        protected bool nyfcn
        {
            get { return this.hmits.ilepi.wmvvl; }
        }

        /// <summary>
        /// Processes a <see cref="xsbiv"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> kasys(xsbiv message)
        {
            // Null is rejected by throwing; exceptions raised by the handler itself are turned
            // into a failed result instead of being thrown.
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.xcnje(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="ypqey"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> uandq(ypqey message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.uvwat(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="uulod"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> byblz(uulod message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.scews(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="uwdws"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> hwkvw(uwdws message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.iaovo(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="fvknb"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> akgyt(fvknb message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.bkxuv(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="msbxb"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> vqxqg(msbxb message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.iqzru(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes an <see cref="mhvlq"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> amoqd(mhvlq message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.tysqi(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="vjncd"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> kpaio(vjncd message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.iapyk(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="vuuew"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> pquvj(vuuew message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.widhi(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="nhthe"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> xhjar(nhthe message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.aspyi(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="gfoqx"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> tpapc(gfoqx message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.hyhbs(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="ldwhr"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> pmyke(ldwhr message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.idoec(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="jwdnp"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> cnsod(jwdnp message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.omkgn(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="kojtm"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> uxtta(kojtm message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.qjthx(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="qutql"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> xugor(qutql message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.txuvx(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="vbnpp"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> kdren(vbnpp message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.qjlva(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Processes a <see cref="pmtvs"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        public pkmnu<cahte> outso(pmtvs message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                return this.dwima(message);
            }
            catch (Exception e)
            {
                return ohuvg.diooh(e);
            }
        }

        /// <summary>
        /// Gets the key schedule <see cref="rhoes"/> with specified <see cref="KeyScheduleType"/>.
        /// </summary>
        /// <param name="type">Type to get the <see cref="rhoes"/> for.</param>
        /// <returns>The key schedule <see cref="rhoes"/> with specified <see cref="KeyScheduleType"/>.</returns>
        public virtual kfstl<rhoes> hrgum(KeyScheduleType type)
        {
            return mkvnw.ehzdb(this.hmits.mqrmk, type);
        }

        /// <summary>
        /// Gets the key schedule <see cref="rhoes"/> with specified <see cref="KeyScheduleType"/> and afterwards removes it.
        /// </summary>
        /// <param name="type">Type to get the <see cref="rhoes"/> for.</param>
        /// <returns>The key schedule <see cref="rhoes"/> with specified <see cref="KeyScheduleType"/>.</returns>
        public virtual kfstl<rhoes> bvtne(KeyScheduleType type)
        {
            var value = this.hrgum(type);
            // Remove on a missing key does nothing, so calling this for an absent type returns an
            // empty value and leaves the dictionary unchanged.
            this.hmits.mqrmk.Remove(type);
            return value;
        }

        /// <summary>
        /// Removes all key schedules.
        /// </summary>
        public void lfhpp()
        {
            // Every stored key schedule is disposed before the dictionary is cleared, and the
            // current key schedule is reset to empty.
            foreach (var keySchedule in this.hmits.mqrmk)
            {
                keySchedule.Value.Dispose();
            }
            this.hmits.mqrmk.Clear();
            // The setter given an empty value only clears the field and adds nothing back to the
            // dictionary.
            this.xnuzd = default(kfstl<rhoes>);
        }

        /// <summary>
        /// Disposes resources.
        /// </summary>
        public void Dispose()
        {
            // Disposal runs once; later calls do nothing. A failure during cleanup is logged at
            // Verbose level instead of being thrown, and the connection reference is still cleared
            // and the state is still marked disposed.
            if (!isDisposed)
            {
                try
                {
                    this.woqat(true);
                }
                catch (Exception e)
                {
                    nfitb.qdsgh(mutableState.gdtqj ?? inbsf.qcszj, Rebex.LogLevel.Verbose, "TLS", "HandshakeConnectionState - Exception while disposing: {0}", e);
                }
                finally
                {
                    mutableState.gdtqj = null;
                    isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Indicates whether the current state is semantically equal to another state.
        /// </summary>
        /// <param name="other">Other state.</param>
        /// <returns>Whether current state is semantically equal to another state.</returns>
        public bool Equals(iisgb other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Two states are equal when they have the same state id and record sequence number.
            // Other fields and the concrete type are not compared here; the object overload adds
            // the type check.
            return stateId == other.stateId && recordSequenceNumber == other.recordSequenceNumber;
        }

        /// <summary>
        /// Current key schedule. Setting it also stores it under its <see cref="KeyScheduleType"/>.
        /// </summary>
        public kfstl<rhoes> xnuzd
        {
            get { return hmits.tdffj; }
            protected set
            {
                // Storing a key schedule also records it in the dictionary under its own type.
                // bvtne removes any earlier entry first so that Add does not throw on a duplicate
                // key. The earlier entry is dropped without being disposed.
                hmits.tdffj = value;
                if (hmits.tdffj.znyfr)
                {
                    var keySchedule = hmits.tdffj.mfxef();
                    this.bvtne(keySchedule.ylzyg);
                    this.hmits.mqrmk.Add(keySchedule.ylzyg, keySchedule);
                }
            }
        }

        /// <summary>
        /// Sequence number of the TLS Record Layer record in which the message for this state was received/sent (if any).
        /// Can be set only once, and only to a non-negative value.
        /// </summary>
        public long irlju
        {
            get { return recordSequenceNumber; }
            protected set
            {
                // -1 marks "not yet set". Any other stored value, including one given to a
                // constructor, makes a second assignment throw.
                if (recordSequenceNumber != -1)
                {
                    throw new InvalidOperationException();
                }

                // Negative values are rejected so that -1 keeps meaning "unset".
                if (value < 0)
                {
                    throw new ArgumentException(nameof(value));
                }
                recordSequenceNumber = value;
            }
        }

        public int? wdcze
        {
            get { return mutableState.ghzan; }
            protected set { mutableState.ghzan = value; }
        }

        /// <summary>
        /// Stack of states pushed so far; the most recently pushed state is the first item.
        /// </summary>
        public IEnumerable<xdgzd> cuott
        {
            get { return mutableState.sheyc; }
        }

        /// <summary>
        /// State that initiated this state (or empty).
        /// </summary>
        public kfstl<xdgzd> ydlxx
        {
            get { return this.precedingState; }
        }

        /// <summary>
        /// List of already processed messages, including the last processed message.
        /// </summary>
        public IEnumerable<yrfrw> mrcwq
        {
            get { return hmits.ykiox.Select(entry => entry.rgihz.mfxef()); }
        }

        /// <summary>
        /// Endpoint role.
        /// </summary>
        public bhxnk dqvqn
        {
            get { return role; }
        }

        /// <summary>
        /// State.
        /// </summary>
        public wdyns onytu
        {
            get { return stateId; }
        }
        /// <summary>
        /// Serializer.
        /// </summary>
        public dbzct orxrq
        {
            get { return serializer; }
        }

        public kfstl<lvmhq> lguwp
        {
            get { return this.hmits.pwwdo; }
            set { this.hmits.pwwdo = value; }
        }

        public kfstl<CertificateChain> vhiqp
        {
            get { return this.hmits.kacpx; }
            protected set { this.hmits.kacpx = value; }
        }

        public kfstl<Rebex.Security.Certificates.CertificateChain> skcug
        {
            get { return this.hmits.qqrwq; }
            protected set { this.hmits.qqrwq = value; }
        }

        public hblmm dlwau
        {
            // The connection summary is built on first use and stored; later reads return the
            // stored one until cqhym rebuilds it.
            get { return this.hmits.jemjc ?? this.CreateConnectionInfo(); }
        }

        /// <summary>
        /// Gets the messages of the specified type from current <see cref="mrcwq"/>.
        /// </summary>
        /// <typeparam name="TMessage">Type of the message.</typeparam>
        /// <returns>Messages of the specified type.</returns>
        public virtual IEnumerable<TMessage> smrpx<TMessage>()
            where TMessage : yrfrw
        {
            return mrcwq.OfType<TMessage>();
        }

        public virtual kfstl<TMessage> ryzjr<TMessage>(hbord messageType)
            where TMessage : yrfrw
        {
            var list = mutableState.ykiox;
            // Looks up by message type through a kxvjb built from the type alone, so the list
            // item's equality must compare by type. Only the first matching message is returned.
            var index = list.IndexOf(new kxvjb(messageType));
            if (index == -1)
            {
                return kfstl<TMessage>.oacfq;
            }
            // If the stored message is not a TMessage, the as cast gives null.
            return list[index].rgihz.mfxef() as TMessage;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj.GetType() == GetType() && Equals((iisgb) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals, so equal states give equal hash codes.
                return ((int)stateId*397) ^recordSequenceNumber.GetHashCode();
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return buqhy.hzwmp("StateId: {0}", stateId);
        }

        /// <summary>
        /// Processes given <see cref="yrfrw"/>, accepting it to this <see cref="iisgb"/>.
        /// </summary>
        /// <param name="handshakeMessage">Message to accept.</param>
        /// <returns>A <see cref="pkmnu{TResult}"/> that computes the result of the operation - the given <paramref name="handshakeMessage"/>.</returns>
        public virtual pkmnu<yrfrw> pfbtp(yrfrw handshakeMessage)
        {
            if (handshakeMessage == null)
            {
                throw new ArgumentNullException(nameof(handshakeMessage));
            }

            // Once the restart count reaches MaxRestartCount, later messages no longer feed the
            // cipher spec and no longer raise the count, matching the cut-off applied in mkfyc.
            if (!handshakeMessage.yrmwd && !IsRestartLimitReached())
            {
                if (this.cipherSpec.znyfr)
                {
                    this.cipherSpec.mfxef().fxlvy(handshakeMessage.ihcbd);
                }
                // Counts restart messages so IsRestartLimitReached can stop after the second one.
                if (handshakeMessage.pdjqu.ljdnk == hbord.sxfps)
                {
                    mutableState.ianma++;
                }
            }

            // Collection can be switched off by pwtfp; after that, messages still reach the cipher
            // spec above but are not stored or recorded as sent or received.
            if (this.hmits.kttmq)
            {
                switch (handshakeMessage.pdjqu.ljdnk)
                {
                    case hbord.biuym:
                        var gfoqxMessage = (gfoqx)(object)handshakeMessage;
                        this.hmits.pmuxu = gfoqxMessage;
                        // A message of this type fills the received slot only while it is still
                        // empty; the sent slot is overwritten each time.
                        if (this.hmits.ndkgb.cwbhq)
                        {
                            this.hmits.ndkgb = gfoqxMessage;
                        }
                        break;

                    case hbord.ggfae:
                        var mhvlqMessage = (mhvlq)(object)handshakeMessage;
                        // mdtyj decides whether the message is stored as sent by this side or as
                        // received from the other side.
                        if (mhvlqMessage.mdtyj)
                        {
                            this.hmits.wasin = mhvlqMessage;
                        }
                        else
                        {
                            this.hmits.thwsw = mhvlqMessage;
                        }
                        break;
                }
                // Each accepted message is appended, so ryzjr finds the first stored message of a
                // type and mrcwq yields them in arrival order.
                this.hmits.ykiox.Add(new kxvjb(handshakeMessage));
            }
            return handshakeMessage;
        }

        /// <summary>
        /// Prepares given <paramref name="handshakeMessage"/> to be queued for sending to the other side.
        /// </summary>
        /// <param name="handshakeMessage">Message to prepare for sending.</param>
        /// <returns>A <see cref="pkmnu{TResult}"/> that computes the result of the operation - the given <paramref name="handshakeMessage"/>. Serializing given message.</returns>
        public virtual pkmnu<yrfrw> ljqca(yrfrw handshakeMessage)
        {
            // The serialized form is attached to the message itself, and the same message object
            // is returned.
            var serialized = this.orxrq.noarn(handshakeMessage);
            handshakeMessage.cqdsn = serialized;
            return handshakeMessage;
        }

        /// <summary>
        /// Debug self-check.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        protected virtual void xvhur()
        {
            // Runs only in DEBUG builds and reports when a disposed state is still being used.
            if (isDisposed)
            {
                hlyon.mtauv(GetType());
            }
        }

        /// <summary>
        /// Stops collecting handshake messages when the endpoint role and its condition allow it.
        /// </summary>
        /// <returns>A <see cref="bool"/>, which indicates whether the collecting was stopped or not.</returns>
        protected virtual pkmnu<bool> pwtfp()
        {
            // && binds tighter than ||, so this reads as (role mjawx and glcnl) or (role xpfjl and
            // oooyz).
            if (this.dqvqn == bhxnk.mjawx
                && erubu.glcnl || this.dqvqn == bhxnk.xpfjl
                && erubu.oooyz)
            {
                this.hmits.kttmq = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Processes a <see cref="jwdnp"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> omkgn(jwdnp message)
        {
            // Stays in the current state when it is already wdskz; otherwise the factory creates a
            // wdskz state from this one.
            return this.onytu == wdyns.wdskz ? new cahte(this) : new cahte(this.qccoh.hiocc(this, wdyns.wdskz, this.yeuwb));
        }

        /// <summary>
        /// Processes a <see cref="uwdws"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> iaovo(uwdws message)
        {
            // Default handlers for message types a state does not expect return a failure built
            // from the message type; subclasses override the handlers for the messages they
            // accept.
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="fvknb"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> bkxuv(fvknb message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="msbxb"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> iqzru(msbxb message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes an <see cref="mhvlq"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> tysqi(mhvlq message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="vuuew"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> widhi(vuuew message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="nhthe"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> aspyi(nhthe message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="gfoqx"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> hyhbs(gfoqx message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="ldwhr"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> idoec(ldwhr message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="xsbiv"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> xcnje(xsbiv message)
        {
            // This default returns a failure with no exception attached, unlike the type-based
            // failures of the other defaults.
            return ohuvg.diooh(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Processes a <see cref="uulod"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> scews(uulod message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="kojtm"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> qjthx(kojtm message)
        {
            return ohuvg.diooh(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Processes a <see cref="vjncd"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> iapyk(vjncd message)
        {
            return ohuvg.qcdka(bjusw.zqalb(message.pdjqu.ljdnk));
        }

        /// <summary>
        /// Processes a <see cref="ypqey"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> uvwat(ypqey message)
        {
            return ohuvg.diooh(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Processes a <see cref="vbnpp"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> qjlva(vbnpp message)
        {
            return ohuvg.diooh(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Processes a <see cref="qutql"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> txuvx(qutql message)
        {
            // Pushes this state onto the state stack first, then continues with the state carried
            // by the message, or with this state if the message carries none.
            return ufkpb.gfsnx<bcxzt, cahte, cahte>(
                this.jrwkw(this),
                pushed => this.GetResultOrSelf(message),
                (pushed, result) => result);
        }

        /// <summary>
        /// Processes a <see cref="pmtvs"/> message.
        /// </summary>
        /// <param name="message">Message to process.</param>
        /// <returns><see cref="pkmnu{TResult}"/> that computes the result of the operation.</returns>
        protected virtual pkmnu<cahte> dwima(pmtvs message)
        {
            return ohuvg.diooh(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Returns the result carried by the given message, or a result staying in this state.
        /// </summary>
        /// <param name="message">Message to take the result from.</param>
        /// <returns>
        /// cahte object for processing next message
        /// </returns>
        private pkmnu<cahte> GetResultOrSelf(qutql message)
        {
            if (message.maamm.znyfr)
            {
                return message.maamm.mfxef();
            }
            return new cahte(this);
        }

        /// <summary>
        /// Picks the last version from <paramref name="inMessage"/> for which <paramref name="ourMessage"/>'s check fails.
        /// </summary>
        /// <param name="ourMessage">Our <see cref="bfdpy"/> to check versions against.</param>
        /// <param name="inMessage">Other side <see cref="bfdpy"/> to take versions from.</param>
        /// <returns>The result for the picked version, or <see cref="bcxzt.wleup"/> if none was picked.</returns>
        protected pkmnu<bcxzt> qyrae(bfdpy ourMessage, bfdpy inMessage)
        {
            alioc result = null;
            // Keeps overwriting, so the last version in the other side's list that fails our check
            // is picked, not the first one.
            foreach (var version in inMessage.hlyrm)
            {
                if (!ourMessage.qymgx(version.ibnxd))
                {
                    result = version;
                }
            }

            if (result == null)
            {
                return bcxzt.wleup;
            }
            return ohuvg.gfgbe(bjusw.ycmgy(result.ibnxd));
        }

        /// <summary>
        /// Gets the <see cref="bhylp"/>.
        /// </summary>
        protected bhylp yeuwb
        {
            get
            {
                // Falls back to bhylp.ayfpy when no state or resources object has been set.
                return this.hmits.ilepi != null
                    ? this.hmits.ilepi.djegh
                    : bhylp.ayfpy;
            }
        }

        internal yvidu hmits
        {
            get { return mutableState; }
        }

        /// <summary>
        /// Pushes the specified item (state) to the top of <see cref="cuott"/>.
        /// </summary>
        /// <param name="connectionState">State to push.</param>
        protected virtual pkmnu<bcxzt> jrwkw(xdgzd connectionState)
        {
            if (connectionState == null)
            {
                throw new ArgumentNullException(nameof(connectionState));
            }
            // Pushing puts the state first when cuott is enumerated, since a stack enumerates from
            // the top.
            mutableState.sheyc.Push(connectionState);

            return bcxzt.wleup;
        }

        /// <summary>
        /// Disposes resources.
        /// </summary>
        /// <param name="disposing">Whether the method is called from Dispose method.</param>
        protected virtual void woqat(bool disposing)
        {
            if (disposing)
            {
                if (this.cipherSpec.znyfr)
                {
                    this.cipherSpec.mfxef().Dispose();
                }
                if (this.hmits.kacpx.znyfr)
                {
                    this.hmits.kacpx.mfxef().Dispose();
                }
                if (this.hmits.qqrwq.znyfr)
                {
                    this.hmits.qqrwq.mfxef().Dispose();
                }
                // Key schedules are disposed through nbdbz here, unlike lfhpp, which disposes each
                // value directly.
                this.DisposeKeySchedules();
                this.DisposeMessages();
                this.ClearStateStack();
                // ilepi starts as null, so this line throws if it was never set; Dispose catches
                // and logs that exception.
                this.hmits.ilepi.Dispose();
            }
        }

        /// <summary>
        /// Method called for validation of TLS statemachine state. If statemachine is possibly in wrong state (missed TLS13 messages), wrong state is set.
        /// </summary>
        /// <returns>A <see cref="bool"/>, which indicates whether the statemachine state was changed or not.</returns>
        protected virtual pkmnu<bool> cqhym()
        {
            // Same role condition as pwtfp. When it holds, the summary is taken first, because the
            // messages and states it reads are discarded right after.
            if (dqvqn == bhxnk.mjawx
                && erubu.glcnl || dqvqn == bhxnk.xpfjl
                && erubu.oooyz)
            {
                this.CreateConnectionInfo();
                this.DisposeMessages();
                this.ClearStateStack();
                // Collection stops as well, so messages arriving later are not stored again.
                return this.pwtfp();
            }

            return false;
        }

        /// <summary>
        /// Gets the collected handshake messages, stopping once the restart limit is reached.
        /// </summary>
        protected IEnumerable<yrfrw> mkfyc()
        {
            var restartCount = 0;
            foreach (var entry in mutableState.ykiox)
            {
                var item = entry.rgihz.mfxef();
                // Messages flagged by yrmwd are not returned but still count toward the restart
                // limit below.
                if (!item.yrmwd)
                {
                    yield return item;
                }

                if (item.pdjqu.ljdnk == hbord.sxfps)
                {
                    restartCount++;
                }
                // Stops after the second restart message: messages collected after it are never
                // returned. With MaxRestartCount 2 and restart messages at positions 1 and 4,
                // messages from position 5 on are skipped.
                if (restartCount == MaxRestartCount)
                {
                    yield break;
                }
            }
            // Reached only when the loop runs to the end without hitting the limit, so the stored
            // restart count is then recomputed from the collected list; an early stop leaves it
            // unchanged.
            mutableState.ianma = restartCount;
        }

        /// <summary>
        /// Creates and stores the <see cref="hblmm"/> for the current state.
        /// </summary>
        private hblmm CreateConnectionInfo()
        {
            var isServer = dqvqn == bhxnk.mjawx;

            // Only a server fills in its own chain; a client passes an empty one. Each chain is
            // passed through zntro before it is stored.
            kfstl<CertificateChain> serverChain = isServer
                ? wqplh.kmqnm<CertificateChain, CertificateChain>(vhiqp, chain => chain.zntro())
                : kfstl<CertificateChain>.oacfq;

            gplik<ivycu> version = supgy<ivycu>.jyiin;
            if (isServer)
            {
                // A server reads the version from the message it sent. That message must be
                // present, because mfxef is called without a check.
                kfstl<alioc> extension = nttii.mfxef().pcznj(hknxx.psije);
                if (extension.znyfr)
                {
                    version = extension.mfxef().ippqf<ucnss>().wjqrn;
                }
            }
            else
            {
                // A client reads the version from the first received message of type kinni, which
                // must be present.
                kfstl<ucnss> extension = ryzjr<kojtm>(hbord.kinni).mfxef().dixcd;
                if (extension.znyfr)
                {
                    version = extension.mfxef().wjqrn;
                }
            }

            var hashingAlgorithmId = cipherSpec.mfxef().ymwuv;

            kfstl<CertificateChain> otherChain = wqplh.kmqnm<CertificateChain, CertificateChain>(skcug, chain => chain.zntro());

            hmits.jemjc = new hblmm(irlju, wdcze, dqvqn, new moihu(otherChain, serverChain), version, hashingAlgorithmId, lguwp);
            return hmits.jemjc;
        }

        /// <summary>
        /// Checks whether the restart limit has been reached.
        /// </summary>
        private bool IsRestartLimitReached()
        {
            // Compares for equality, so the count must never step past MaxRestartCount; pfbtp
            // stops counting once the limit is reached.
            return mutableState.ianma == MaxRestartCount;
        }

        /// <summary>
        /// Disposes and removes all key schedules (<see cref="rhoes"/>).
        /// </summary>
        private void DisposeKeySchedules()
        {
            foreach (var keySchedule in this.hmits.mqrmk)
            {
                keySchedule.Value.nbdbz().Dispose();
            }
            this.hmits.mqrmk.Clear();
        }

        /// <summary>
        /// Clears the pushed states (<see cref="xdgzd"/>) and the initiating state.
        /// </summary>
        private void ClearStateStack()
        {
            mutableState.sheyc.Clear();
            this.precedingState = kfstl<xdgzd>.oacfq;
        }

        /// <summary>
        /// Disposes and removes collected messages (<see cref="yrfrw"/>).
        /// </summary>
        private void DisposeMessages()
        {
            foreach (var message in this.hmits.ykiox)
            {
                message.rgihz.mfxef().Dispose();
            }
            this.hmits.ykiox.Clear();
        }
    }
}
