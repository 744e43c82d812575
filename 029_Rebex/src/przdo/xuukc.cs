/*
 * Creates tickets and early-data key schedules. joqbw derives a resumption key from the schedule's
 * qtwau.wgdsd secret and the ticket nonce, wraps it as dpodh, and builds an lzaya that shares this
 * object's clock. fmwqi builds one jxget per ticket by hashing the client hello with the algorithm
 * of the ticket's session and passing it, together with the ticket's key, to the schedule factory.
 * Dispose only sets a flag.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace przdo
{
    internal class xuukc : ocebc, IDisposable
    {
        private readonly ukomi cryptoProvider;
        private readonly xptjq keyScheduleFactory;
        private readonly Func<DateTime> clock;
        private bool disposed;

        public xuukc(ukomi provider, xptjq factory, Func<DateTime> now)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(gp.he(37019));
            }
            if (factory == null)
            {
                throw new ArgumentNullException(gp.he(37700));
            }
            if (now == null)
            {
                throw new ArgumentNullException(gp.he(88967));
            }
            cryptoProvider = provider;
            keyScheduleFactory = factory;
            clock = now;
            disposed = false;
        }

        public lzaya joqbw(dknbw info, yhxoa keySchedule, brbas session)
        {
            CheckDisposed();
            if (info == null)
            {
                throw new ArgumentNullException(gp.he(88624));
            }
            if (keySchedule == null)
            {
                throw new ArgumentNullException(gp.he(88983));
            }
            if (session == null)
            {
                throw new ArgumentNullException(gp.he(89067));
            }
            // The output length is kcysh.twfbp of the schedule's hash algorithm, so the key size
            // follows that algorithm.
            qrfuh resumptionKey = evnhl.zojeo((qrfuh)keySchedule.qtwau.wgdsd, wahtm.yrnpf, new lypoc(info.zelsl), (int)kcysh.twfbp(keySchedule.byucg), keySchedule.byucg);
            dpodh psk = new dpodh(resumptionKey.mtghz);
            return new lzaya(info, session, psk, clock);
        }

        public vtjyj<jxget> fmwqi(vtjyj<lzaya> tickets, grzng<byte> clientHello, qizqo options)
        {
            CheckDisposed();
            // When qtlus holds, the single ticket xuzjr is converted directly without the LINQ
            // pass. Otherwise one result is built per ticket in input order.
            if (tickets.qtlus)
            {
                return (vtjyj<jxget>)CreateEarlyData(clientHello, options, tickets.xuzjr);
            }
            // Each ticket gets its own transcript of the hello, since tickets can use different
            // hash algorithms.
            return (vtjyj<jxget>)tickets.Select(ticket => CreateEarlyData(clientHello, options, ticket)).ToArray();
        }

        private jxget CreateEarlyData(grzng<byte> clientHello, qizqo options, lzaya ticket)
        {
            Rebex.Security.Cryptography.HashingAlgorithmId algorithm = ticket.mkttw.ugjxm;
            zwebt transcript = cryptoProvider.csyjx(algorithm);
            try
            {
                transcript.hphgq(clientHello);
                // The schedule kind comes from nbvjl.mwctj. The jxget constructor throws
                // ArgumentException unless the returned schedule's lghis is EarlyData.
                yhxoa keySchedule = keyScheduleFactory.tbbdh(nbvjl.mwctj, (mvnro)ticket.fwchn, transcript, options.ajjed());
                return new jxget(ticket, keySchedule);
            }
            finally
            {
                // The transcript is disposed after the factory call, whether it succeeds or
                // throws.
                if (transcript != null)
                {
                    transcript.Dispose();
                }
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                ytzsi.fybps(GetType());
            }
        }
    }
}
