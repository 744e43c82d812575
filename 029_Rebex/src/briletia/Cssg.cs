using System;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace briletia
{
    /// <summary>
    /// Derives a binder-style value from a PSK secret and the hash of a context. Once disposed,
    /// every call throws.
    /// </summary>
    internal class ofjgi : qfhux, IDisposable
    {
        private readonly lvwsf hashServiceProvider;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="ofjgi"/> class.
        /// </summary>
        /// <param name="hashServiceProvider">
        /// The hash service provider.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <c>hashServiceProvider</c> is <c>null</c>.
        /// </exception>
        public ofjgi(lvwsf hashServiceProvider)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(fb.fq(58106));
            }

            this.hashServiceProvider = hashServiceProvider;
            this.disposed = false;
        }

        /// <inherit />
        public qflyl ygpgl(
            zxlpz pskSecret,
            ekhih<byte> context,
            Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId)
        {
            this.ThrowIfDisposed();

            // The secret must be ready, and the context must not be empty, before anything is
            // hashed.
            if (!pskSecret.eallj)
            {
                throw new ArgumentException(fb.fq(54680));
            }

            if (context.mtkwa)
            {
                throw new ArgumentException(fb.fq(54656));
            }

            // The context is hashed with the same algorithm that is later used to derive the
            // result from the secret.
            using var hasher = this.hashServiceProvider.sqpuo(hashingAlgorithmId);
            hasher.rneqf(context);
            var hash = hasher.orhcm;
            return new qflyl(qxdlh.wggyk(this.hashServiceProvider, pskSecret, hash, hashingAlgorithmId));
        }

        public void Dispose()
        {
            this.disposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                seqox.hebkq(this.GetType());
            }
        }
    }

    internal class bwniq
    {
        public const long udwtn = 4294967296L; // 2^32, the modulus of the obfuscated ticket age.

        public const int ldlpg = 7;

        [bsvfq]
        private mccud psk;

        private readonly Func<DateTime> getCurrentUtcDateTime;

        [bsvfq]
        private DateTime creationTime;

        [bsvfq]
        private DateTime expirationTime;

        private readonly mcroy usedFlag;

        private string sessionKey;

        private wvyhj sessionTicket;

        private njxah originalSessionData;

        /// <summary>
        /// Initializes a new instance of the <see cref="bwniq"/> class.
        /// </summary>
        /// <param name="newSessionTicket">
        /// The new session ticket.
        /// </param>
        /// <param name="tlsOriginalSessionData">
        /// The tls original session data.
        /// </param>
        /// <param name="psk">
        /// The psk.
        /// </param>
        /// <param name="getCurrentUtcDateTimeFunc">
        /// The get current utc date time func.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when newSessionTicket or tlsOriginalSessionData or getCurrentUtcDateTimeFunc is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Thrown when Psk's PskReady is false.
        /// </exception>
        public bwniq(wvyhj newSessionTicket, njxah tlsOriginalSessionData, mccud psk, Func<DateTime> getCurrentUtcDateTimeFunc)
        {
            if (newSessionTicket == null)
            {
                throw new ArgumentNullException(fb.fq(54898));
            }

            if (tlsOriginalSessionData == null)
            {
                throw new ArgumentNullException(fb.fq(54893));
            }

            if (getCurrentUtcDateTimeFunc == null)
            {
                throw new ArgumentNullException(fb.fq(54874));
            }

            if (!psk.vzexl)
            {
                throw new ArgumentException(fb.fq(54844));
            }

            // The session key is the original session's key followed by an encoding of the
            // ticket's bytes, so two tickets from one session get distinct keys.
            this.woetb = tlsOriginalSessionData.mlybv + gecmk.psaby(newSessionTicket.mnqth.qftqv());
            this.fsows = newSessionTicket;
            this.psk = psk;
            this.getCurrentUtcDateTime = getCurrentUtcDateTimeFunc;
            this.gwwnb = tlsOriginalSessionData;
            // The clock is read once here, and both the age and the expiry are measured from this
            // instant.
            this.ygofs = getCurrentUtcDateTimeFunc();
            var expiredAfter = this.ygofs.AddSeconds(newSessionTicket.yepfp);
            // The lifetime is capped at seven days whatever the ticket asks for; a ticket lifetime
            // of 3600 seconds gives one hour, while 1,000,000 seconds is cut to seven days.
            var to7DaysFromNow = this.ygofs.AddDays(ldlpg); // Ticket age cannot be longer than 7 days, so the ticket should expires
            // The earlier of the two limits wins.
            this.khoam = expiredAfter < to7DaysFromNow ? expiredAfter : to7DaysFromNow;
            // Each ticket gets its own used flag, so marking one ticket as used leaves other
            // tickets from the same session untouched.
            this.usedFlag = new mcroy();
        }

        /// <summary>
        /// Gets the key of tls session that generated original session ticket.
        /// </summary>
        public string woetb
        {
            get => sessionKey
            ;

            private set => sessionKey
                = value;
        }

        /// <summary>
        /// Gets generated session ticket.
        /// </summary>
        public wvyhj fsows
        {
            get => sessionTicket
            ;

            private set => sessionTicket
                = value;
        }

        /// <summary>
        /// Gets the tls original session data.
        /// </summary>
        public njxah gwwnb
        {
            get => originalSessionData
            ;

            private set => originalSessionData
                = value;
        }

        /// <summary>
        /// Gets the certificate pair.
        /// </summary>
        public ihsoo tkxhy => this.gwwnb.vhelq;

        /// <summary>
        /// Gets the Psk data.
        /// </summary>
        public mccud yljcr => this.psk;

        /// <summary>
        /// Gets the date time.
        /// </summary>
        public DateTime ygofs
        {
            get => creationTime
            ;

            private set => creationTime
                = value;
        }

        /// <summary>
        /// Gets the expiration date time.
        /// </summary>
        public DateTime khoam
        {
            get => expirationTime
            ;

            private set => expirationTime
                = value;
        }

        /// <summary>
        /// Gets the difference between last usage and creation of session ticket.
        /// </summary>
        public TimeSpan latqy => this.getCurrentUtcDateTime() - this.ygofs;

        /// <summary>
        /// Gets the obfuscated ticket age, as specified in https://tools.ietf.org/html/rfc8446#section-4.2.11.
        /// </summary>
        public uint qxyxd => (uint)(((long)this.latqy.TotalMilliseconds + this.fsows.bbhnq) % udwtn);

        /// <summary>
        /// Gets a value indicating whether this session ticket is valid.
        /// </summary>
        public bool nigop => this.khoam > this.getCurrentUtcDateTime();

        /// <summary>
        /// Gets a value indicating whether this session ticket is expired.
        /// </summary>
        public bool awwcv => !this.nigop;

        /// <summary>
        /// Gets a value indicating whether this psk is already used.
        /// </summary>
        public bool limpc => this.usedFlag
            .qrext;

        /// <summary>
        /// Sets this Psk as used.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this call changed value to used, <c>false</c> if it was used before.
        /// </returns>
        public bool bhggz() => this.usedFlag
            .sqcfl();

        /// <summary>
        /// Gets string representation.
        /// </summary>
        /// <returns>
        /// String representation.
        /// </returns>
        public override string ToString() => abihk.qrmqj(fb.fq(54840), this.woetb, this.ygofs, this.khoam);
    }

    internal class rmrqq
    {
        [bsvfq]
        private qflyl binder;

        [bsvfq]
        private hlkpn keyExchangeModes;

        private bwniq sessionTicket;

        private int identityIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="rmrqq"/> class.
        /// </summary>
        /// <param name="pskSessionTicket">
        /// The psk session ticket.
        /// </param>
        /// <param name="binderValue">
        /// The binder value.
        /// </param>
        /// <param name="clientIdentityIndex">
        /// The client identity index.
        /// </param>
        /// <param name="pskKeyExchangeModes">
        /// The psk key exchange modes.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown is pskSessionTicket os null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Thrown if binderValue does not have value.
        /// </exception>
        public rmrqq(bwniq pskSessionTicket, qflyl binderValue, int clientIdentityIndex, hlkpn pskKeyExchangeModes)
        {
            if (pskSessionTicket == null)
            {
                throw new ArgumentNullException(fb.fq(33652));
            }

            // A binder without a value is rejected, so every instance always carries one.
            if (!binderValue.dvmev)
            {
                throw new ArgumentException(fb.fq(54787));
            }

            // The index points into the client's list of offered identities, so it cannot be
            // negative; zero is the first identity.
            if (clientIdentityIndex < 0)
            {
                throw new ArgumentOutOfRangeException(fb.fq(55031));
            }

            this.tbeez = pskSessionTicket;
            this.ntstl = clientIdentityIndex;
            this.keyExchangeModes = pskKeyExchangeModes;
            this.binder = binderValue;
        }

        /// <summary>
        /// Gets the psk session ticket.
        /// </summary>
        public bwniq tbeez
        {
            get => sessionTicket
            ;

            private set => sessionTicket
                = value;
        }

        /// <summary>
        /// Gets the client identity index.
        /// </summary>
        public int ntstl
        {
            get => identityIndex
            ;

            private set => identityIndex
                = value;
        }

        /// <summary>
        /// Gets the psk key exchange modes.
        /// </summary>
        public hlkpn ywpxv => this.keyExchangeModes
            ;

        /// <summary>
        /// Gets the binder value.
        /// </summary>
        public qflyl wofoq => this.binder
            ;
    }

    internal class bvsfo : gqemd, IDisposable
    {
        private readonly lvwsf hashServiceProvider;

        private readonly qdran keyScheduleService;

        private readonly Func<DateTime> getDateTimeFunc;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="bvsfo"/> class.
        /// </summary>
        /// <param name="hashServiceProvider">
        /// The hash service provider.
        /// </param>
        /// <param name="keyScheduleService">
        /// The key schedule service.
        /// </param>
        /// <param name="getDateTimeFunc">
        /// The get date time func.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// hashServiceProvider or keyScheduleService or getDateTimeFunc is null.
        /// </exception>
        public bvsfo(lvwsf hashServiceProvider, qdran keyScheduleService, Func<DateTime> getDateTimeFunc)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(fb.fq(58106));
            }

            if (keyScheduleService == null)
            {
                throw new ArgumentNullException(fb.fq(57909));
            }

            if (getDateTimeFunc == null)
            {
                throw new ArgumentNullException(fb.fq(55011));
            }

            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.getDateTimeFunc = getDateTimeFunc;
            this.disposed = false;
        }

        /// <inherit />
        public bwniq smybk(wvyhj newSessionTicket, xfilg resumptionKeySchedule, njxah tlsSessionData)
        {
            this.ThrowIfDisposed();

            if (newSessionTicket == null)
            {
                throw new ArgumentNullException(fb.fq(54898));
            }

            if (resumptionKeySchedule == null)
            {
                throw new ArgumentNullException(fb.fq(54995));
            }

            if (tlsSessionData == null)
            {
                throw new ArgumentNullException(fb.fq(54983));
            }

            // The PSK is derived from the resumption secret and the ticket's own value, with the
            // output length set by the schedule's hash size, so each ticket yields a distinct PSK.
            var psk = ohgqf.cothg((zxlpz)resumptionKeySchedule.cbcek.aoxqu, cubhl.udhcg, new qxxck(newSessionTicket.kircx), (int)cgcoz.pairn(resumptionKeySchedule.vhvcr), resumptionKeySchedule.vhvcr);
            var data = new mccud(psk.vynct);
            return new bwniq(newSessionTicket, tlsSessionData, data, this.getDateTimeFunc);
        }

        /// <inherit />
        public aqyoe<cfxgz> gimdm(aqyoe<bwniq> clientTickets, ekhih<byte> hashOfHandshakes, sakim options)
        {
            this.ThrowIfDisposed();

            // With exactly one ticket, the single result is cast to the collection type instead of
            // building an array.
            if (clientTickets.kgfar)
            {
                return (aqyoe<cfxgz>)this.CreatePskInfo(hashOfHandshakes, options, clientTickets.oiqjc);
            }

            // Results keep the order of the client's tickets, so a result's position matches the
            // identity index.
            return (aqyoe<cfxgz>)clientTickets.Select(ticket => this.CreatePskInfo(hashOfHandshakes, options, ticket)).ToArray();
        }

        private cfxgz CreatePskInfo(ekhih<byte> hashOfHandshakes, sakim options, bwniq ticket)
        {
            // Each ticket uses the hash algorithm of the session that issued it, not the algorithm
            // of the current handshake.
            var hashingAlgorithmId = ticket.gwwnb.hcpso;
            using var hasher = this.hashServiceProvider.sqpuo(hashingAlgorithmId);
            hasher.rneqf(hashOfHandshakes);
            // The early-data schedule is built in the server role from the ticket's PSK and the
            // handshake hash.
            var keySchedule = this.keyScheduleService.fmeav(wolqs.qxovm, (thhhh)ticket.yljcr, hasher, options.mbduy());
            return new cfxgz(ticket, keySchedule);
        }

        /// <inherit />
        public void Dispose()
        {
            this.disposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                seqox.hebkq(this.GetType());
            }
        }
    }
}
