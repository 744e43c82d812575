/*
 * Creates, stores and looks up resumption tickets for TLS sessions, and computes PSK hashes and
 * binders. bbimr wraps an inner ticket service and hands ticket derivation to it. It builds new
 * ticket data from a random id, an atomic counter and a fresh Guid, and keeps the tickets it
 * creates in a concurrent dictionary keyed by that Guid, so a 16-byte key can find them later.
 * njxah holds the per-connection data a ticket is made from, including any ticket the session was
 * resumed with, which shortens the next ticket's lifetime. yotog checks a PSK secret and context
 * before hashing them, and compares the result with an expected value.
 */
using System;
using System.Net.Security;
using Rebex.Security.Cryptography;

namespace briletia
{
    /// <summary>
    /// Psk session ticket service service which does not support calls to its methods after disposal.
    /// </summary>
    internal class bbimr : ibizr, xplqo, gqemd, IDisposable
    {
        /// <summary>
        /// Ticket lifetime in seconds (one hour).
        /// </summary>
        public const uint wjcoh = 3600;

        /// <summary>
        /// Lifetime given to a ticket whose original lifetime is already spent.
        /// </summary>
        private const uint ExpiredTicketLifetime = 0;
        /// <summary>
        /// Required byte length of a lookup key: a Guid's byte array is 16 bytes, so only keys of
        /// this size can map back to a stored ticket.
        /// </summary>
        public const int cwohy = 16;
        private bool disposed;

        private readonly gqemd pskSessionTicketService;

        private readonly nfmfn randomBytesGenerator;

        /// <summary>
        /// Guid-keyed store filled by lgeig; gncdj takes entries out of it and vlyrr only reads
        /// them.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<System.Guid, bwniq> sessionTickets;

        /// <summary>
        /// Incremented atomically for each ticket created, so concurrent calls to lgeig never get
        /// the same value.
        /// </summary>
        private int counter;

        /// <summary>
        /// Initializes a new instance of the <see cref="bbimr"/> class.
        /// </summary>
        /// <param name="pskSessionTicketService">
        /// The psk session ticket service.
        /// </param>
        /// <param name="randomBytesGenerator">
        /// The random bytes generator.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// pskSessionTicketService or randomBytesGenerator is null.
        /// </exception>
        public bbimr(gqemd pskSessionTicketService, nfmfn randomBytesGenerator)
        {
            if (pskSessionTicketService == null)
            {
                throw new ArgumentNullException(fb.fq(62446));
            }

            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException(fb.fq(38982));
            }

            this.pskSessionTicketService = pskSessionTicketService;
            this.randomBytesGenerator = randomBytesGenerator;
            this.sessionTickets = new System.Collections.Concurrent.ConcurrentDictionary<System.Guid, bwniq>();
            this.counter = 0;
            this.disposed = false;
        }

        /// <inheritdoc />
        public virtual System.Collections.Concurrent.ConcurrentDictionary<Guid, bwniq> wdjgk
        {
            get
            {
                this.ThrowIfDisposed();
                // Returns the dictionary itself, so callers see later additions and removals and
                // can change the store directly.
                return this.sessionTickets;
            }
        }

        /// <inheritdoc />
        public virtual bwniq smybk(wvyhj newSessionTicket, xfilg resumptionKeySchedule, njxah tlsOriginalSessionData)
        {
            this.ThrowIfDisposed();
            // Ticket derivation is left to the inner service; this class only adds storage and the
            // disposal check.
            return this.pskSessionTicketService.smybk(
                newSessionTicket,
                resumptionKeySchedule,
                tlsOriginalSessionData);
        }

        /// <inheritdoc />
        public virtual aqyoe<cfxgz> gimdm(aqyoe<bwniq> clientTickets, ekhih<byte> hashOfHandshakes, sakim options)
        {
            this.ThrowIfDisposed();
            return this.pskSessionTicketService.gimdm(
                clientTickets,
                hashOfHandshakes,
                options
            );
        }

        /// <inheritdoc />
        public bwniq ckjvc(njxah tlsOriginalSessionData, xfilg resumptionKeySchedule)
            => this.lgeig(tlsOriginalSessionData, resumptionKeySchedule, auhww.ylpqc);

        /// <inheritdoc />
        public virtual bwniq lgeig(njxah tlsOriginalSessionData, xfilg resumptionKeySchedule, auhww behavior)
        {
            this.ThrowIfDisposed();

            if (tlsOriginalSessionData == null)
            {
                throw new ArgumentNullException(fb.fq(54893));
            }

            if (resumptionKeySchedule == null)
            {
                throw new ArgumentNullException(fb.fq(54995));
            }

            // Random id passed as the second field of the new ticket data.
            var newId = this.randomBytesGenerator.gvuqk();

            // BitConverter turns the incremented int into 4 bytes in the machine's byte order,
            // e.g. counter 1 on a little-endian host gives 01 00 00 00.
            var idBytes = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref this.counter));

            // This Guid serves both as the ticket field and as the dictionary key, so a client
            // that returns its 16 bytes lets gncdj or vlyrr rebuild the same key.
            var guidBytes = System.Guid.NewGuid();
            uint recommendedTicketLifetimeMs = wjcoh;

            // When the session was itself resumed with a selected ticket, the new ticket only gets
            // what is left of that ticket's hour, so a chain of resumptions cannot run past one
            // hour from the first ticket's creation.
            if (tlsOriginalSessionData.mghhl.lnbhc)
            {
                var lifeTimeAlreadySpentS = tlsOriginalSessionData.mghhl.scozr().latqy.TotalSeconds;
                // Example: 1000.4 s already spent gives 3600 - 1000.4 = 2599.6, and the uint cast
                // truncates this to 2599; 3600 s or more gives ExpiredTicketLifetime.
                recommendedTicketLifetimeMs = lifeTimeAlreadySpentS >= wjcoh
                    ? ExpiredTicketLifetime
                    : (uint)(wjcoh - lifeTimeAlreadySpentS);
            }

            var sessionTicketData = new wvyhj(recommendedTicketLifetimeMs, newId, idBytes, guidBytes.ToByteArray());
            // Goes through the virtual smybk, so an override in a subclass also applies to tickets
            // created here.
            var sessionTicket = this.smybk(sessionTicketData, resumptionKeySchedule, tlsOriginalSessionData);

            // jxaxj is true only when the ilswq flag is clear; without storage the ticket is just
            // returned, and gncdj and vlyrr can never find it.
            if (behavior.jxaxj())
            {
                // If TryAdd fails because the Guid is already present, the existing entry is kept
                // and the new ticket is still returned.
                this.sessionTickets.TryAdd(guidBytes, sessionTicket);
            }

            return sessionTicket;
        }

        /// <inheritdoc/>
        public virtual oyrcz<bwniq> gncdj(ekhih<byte> key)
        {
            this.ThrowIfDisposed();

            // Rejecting other lengths first keeps the Guid constructor, which throws for arrays
            // that are not 16 bytes, from ever being reached.
            if (key.bmsin != cwohy)
            {
                return oyrcz<bwniq>
            .fjkmq
                   ;
            }

            var guid = new System.Guid(key.qftqv());
            // Removal makes each stored ticket one-shot: a second call with the same key finds
            // nothing, and data stays null.
            this.sessionTickets.TryRemove(guid, out var data);
            return data;
        }

        /// <inheritdoc/>
        public virtual oyrcz<bwniq> vlyrr(ekhih<byte> id)
        {
            this.ThrowIfDisposed();

            if (id.bmsin != cwohy)
            {
                return oyrcz<bwniq>
            .fjkmq
                   ;
            }

            var guid = new System.Guid(id.qftqv());
            // Unlike gncdj, this lookup leaves the entry in the store, so repeated calls can
            // return the same ticket.
            return bsrgn.vuhqq<System.Guid, bwniq>((System.Collections.Generic.IDictionary<System.Guid, bwniq>)this.sessionTickets, guid);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Repeated Dispose calls return here, so the inner service is disposed only once.
            if (this.disposed)
            {
                return;
            }

            // zbkcd disposes the inner service; a subclass override replaces that step unless it
            // calls the base method.
            this.zbkcd(true);
            this.disposed = true;
        }

        protected virtual void zbkcd(bool disposing) => this.pskSessionTicketService.Dispose();

        private void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                // Every member that calls this, ckjvc included through lgeig, fails once Dispose
                // has run.
                seqox.hebkq(this.GetType());
            }
        }
    }

    /// <summary>
    /// Per-connection data that tickets are created from; equality and hash code depend only on the
    /// session key mlybv.
    /// </summary>
    internal class njxah : System.IEquatable<njxah>
    {
        public const string jjmbu = "##{0}-{1}##";

        private int? oldTlsSocketId;

        private string fullSessionKey;

        private long connectionId;

        private ihsoo certificatePair;

        private aqyoe<ealzp>
            serverNames
            ;

        private HashingAlgorithmId hashingAlgorithmId;

        private oyrcz<bwniq>
            selectedPskTicket
            ;

        /// <summary>
        /// Initializes a new instance of the <see cref="njxah"/> class.
        /// </summary>
        /// <param name="connectionId">
        /// The connection id.
        /// </param>
        /// <param name="oldTlsSocketId">
        /// The old tls socket id.
        /// </param>
        /// <param name="endPointRole">
        /// The end point role.
        /// </param>
        /// <param name="certificatePair">
        /// The certificate pair.
        /// </param>
        /// <param name="serverNames">
        /// The server names.
        /// </param>
        /// <param name="hashingAlgorithmId">
        /// The hashing algorithm id.
        /// </param>
        /// <param name="selectedPskTicket">
        /// The selected psk ticket.
        /// </param>
        /// <exception cref="ArgumentException">
        /// A server name, the end point role or the certificate pair is not valid.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// certificatePair is null.
        /// </exception>
        public njxah(long connectionId,
            int? oldTlsSocketId,
            wolqs endPointRole,
            ihsoo certificatePair,
            aqyoe<ealzp> serverNames,
            HashingAlgorithmId hashingAlgorithmId,
            oyrcz<bwniq>
                selectedPskTicket)
        {
            if (certificatePair == null)
            {
                throw new ArgumentNullException(fb.fq(55091));
            }

            // An empty server-name collection passes this check; a null one makes the foreach
            // throw NullReferenceException.
            foreach (var protocol in serverNames)
            {
                if (!protocol.dbweu)
                {
                    throw new ArgumentException(fb.fq(55075));
                }
            }

            // The default value of wolqs is rejected, so every instance has an explicit role.
            if (endPointRole == default(wolqs))
            {
                throw new ArgumentException(fb.fq(35072));
            }

            // For the qxovm role, a certificate pair whose whvpr reports aiuai is refused with the
            // same message as a null pair.
            if (endPointRole == wolqs.qxovm &&
                certificatePair.whvpr.aiuai)
            {
                throw new ArgumentException(fb.fq(55091));
            }

            this.pzlpu = connectionId;
            this.qckwc = oldTlsSocketId;
            // The key is derived only from the connection id, so two instances with the same id
            // count as equal. bwniq appends the ticket id to this key to build its own key.
            this.mlybv = abihk.idqos(fb.fq(55044), fb.fq(46177), this.pzlpu);
            this.vhelq = certificatePair;
            this.ajzau = serverNames;
            this.hcpso = hashingAlgorithmId;
            // Read by bbimr.lgeig to shorten the lifetime of the next ticket.
            this.mghhl = selectedPskTicket;
        }

        /// <summary>
        /// Gets the old tls socket id.
        /// </summary>
        public int? qckwc
        {
            get => this.oldTlsSocketId
            ;

            private set => this.oldTlsSocketId
                = value;
        }

        /// <summary>
        /// Gets the full tls session key.
        /// </summary>
        public string mlybv
        {
            get => this.fullSessionKey
            ;

            private set => this.fullSessionKey
                = value;
        }

        /// <summary>
        /// Gets the connection id.
        /// </summary>
        public long pzlpu
        {
            get => this.connectionId
            ;

            private set => this.connectionId
                = value;
        }

        /// <summary>
        /// Gets the certificate pair.
        /// </summary>
        public ihsoo vhelq
        {
            get => this.certificatePair
            ;

            private set => this.certificatePair
                = value;
        }

        /// <summary>
        /// Gets the server names.
        /// </summary>
        public aqyoe<ealzp>
                    ajzau
        {
            get => this.serverNames
            ;

            private set => this.serverNames
                = value;
        }

        /// <summary>
        /// Gets the hashing algorithm id.
        /// </summary>
        public HashingAlgorithmId hcpso
        {
            get => this.hashingAlgorithmId
            ;

            private set => this.hashingAlgorithmId
                = value;
        }

        /// <summary>
        /// Gets the selected psk ticket.
        /// </summary>
        public oyrcz<bwniq>
                mghhl
        {
            get => this.selectedPskTicket
            ;

            private set => this.selectedPskTicket
                = value;
        }

        /// <inheritdoc />
        public bool Equals(njxah other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only the session key is compared; certificates, server names and the selected ticket
            // are ignored.
            return string.Equals(this.mlybv, other.mlybv);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived type never equals
            // a base instance.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((njxah)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode() => this.mlybv.GetHashCode();

        public override string ToString() => abihk.qarlp(fb.fq(55048), this.mlybv);
    }

    /// <summary>
    /// Concrete implementation of psk hash calculation and binder calculation.
    /// </summary>
    internal class yotog : jqmmc, IDisposable, lflxf
    {
        /// <summary>
        /// Used only by ComputeHash, through qxdlh.wggyk.
        /// </summary>
        private readonly lvwsf
                    hashServiceProvider;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="yotog"/> class.
        /// </summary>
        /// <param name="hashServiceProvider">
        /// The hash service provider.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// hashServiceProvider is null.
        /// </exception>
        public yotog(lvwsf hashServiceProvider)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(fb.fq(58106));
            }

            this.hashServiceProvider = hashServiceProvider;
        }

        /// <inheritdoc />
        public ekhih<byte> xjtng(zxlpz pskSecret, ahwnd context, HashingAlgorithmId hashingAlgorithmId)
        {
            // Throws once the object is disposed; each public hashing method runs this check
            // before anything else.
            this.qzlic();

            if (!pskSecret.eallj)
            {
                throw new ArgumentException(fb.fq(54680));
            }

            // A secret must both report eallj and have non-empty vynct bytes; either failure gives
            // the same exception.
            if (pskSecret.vynct.mtkwa)
            {
                throw new ArgumentException(fb.fq(54680));
            }

            var byteArray = context.xsbhn;
            if (byteArray.mtkwa)
            {
                throw new ArgumentException(fb.fq(55289));
            }

            return this.ComputeHash(pskSecret, context, hashingAlgorithmId);
        }

        /// <inheritdoc />
        public bool ntysh(zxlpz pskSecret, ahwnd context, ekhih<byte> expectedHash, HashingAlgorithmId hashingAlgorithmId)
        {
            this.qzlic();

            if (!pskSecret.eallj)
            {
                // Same checks as in xjtng, but ntysh reports an invalid secret with its own
                // message.
                throw new ArgumentException(fb.fq(55278));
            }

            if (pskSecret.vynct.mtkwa)
            {
                throw new ArgumentException(fb.fq(55278));
            }

            var byteArray = context.xsbhn;
            if (byteArray.mtkwa)
            {
                throw new ArgumentException(fb.fq(55289));
            }

            // An empty expected value is rejected before any hashing takes place.
            if (expectedHash.mtkwa)
            {
                throw new ArgumentException(fb.fq(55245));
            }

            var hash = this.ComputeHash(pskSecret, context, hashingAlgorithmId);
            // Compares phksg bytes from offset 0 of both arrays, using the computed hash's length
            // as the count.
            return ncsej.kbkjg(hash.qftqv(), 0, expectedHash.qftqv(), 0, hash.phksg);
        }

        /// <inheritdoc />
        public ekhih<byte> gbkxn(zxlpz pskSecret, ahwnd context, HashingAlgorithmId hashingAlgorithmId)
            => this.xjtng(pskSecret, context, hashingAlgorithmId);

        /// <inheritdoc />
        public bool rghuu(zxlpz pskSecret, ahwnd context, ekhih<byte> expectedHash, HashingAlgorithmId hashingAlgorithmId)
        {
            this.qzlic();

            if (!pskSecret.eallj)
            {
                throw new ArgumentException(fb.fq(54680));
            }

            if (pskSecret.vynct.mtkwa)
            {
                throw new ArgumentException(fb.fq(54680));
            }

            var byteArray = context.xsbhn;
            if (byteArray.mtkwa)
            {
                throw new ArgumentException(fb.fq(55289));
            }

            if (expectedHash.mtkwa)
            {
                throw new ArgumentException(fb.fq(55228));
            }

            // Computed exactly as in ntysh; the two methods differ only in the exception messages
            // they use.
            var binder = this.ComputeHash(pskSecret, context, hashingAlgorithmId);
            return ncsej.kbkjg(binder.qftqv(), 0, expectedHash.qftqv(), 0, binder.phksg);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Dispose only sets the flag, and calling it again does nothing.
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
        }

        /// <summary>
        /// Protected and virtual, so a subclass can change or extend the disposal check that every
        /// hashing method runs.
        /// </summary>
        protected virtual void qzlic()
        {
            if (this.disposed)
            {
                seqox.hebkq(this.GetType());
            }
        }

        protected void nrpmd(bool disposing) { }

        private ekhih<byte> ComputeHash(zxlpz pskSecret, ahwnd context, HashingAlgorithmId hashingAlgorithmId)
        {
            // All hashing paths end here, so xjtng, gbkxn, ntysh and rghuu produce the same bytes
            // for the same inputs.
            return qxdlh.wggyk(this.hashServiceProvider, pskSecret, context, hashingAlgorithmId);
        }
    }
}
