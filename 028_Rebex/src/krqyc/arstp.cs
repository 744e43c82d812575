/*
 * Server-side session object that builds per-connection helpers from one shared setup object. It
 * exposes a code page and a path prefix, reports a flag taken from the setup, and creates
 * authentication helpers. It picks a key-exchange handler from an algorithm identifier and hands
 * out a channel-related object seeded with the path prefix. Construction needs a non-null socket
 * and setup. Several methods query the setup again through qessu() on each call.
 */
using System;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using Rebex.IO;

namespace krqyc
{
    internal class arstp : lcvmf
    {
        private readonly pplct serverSetup;

        private int codePage;
        /// <summary>
        /// Stored as given, null included, and only applied when xkget runs, so set kpivy before
        /// that call.
        /// </summary>
        private string pathPrefix;


        public int rktgn
		{
            get { return codePage; }
            set { codePage = value; }
        }

        public string kpivy
		{
            get { return pathPrefix; }
            set { pathPrefix = value; }
        }



        /// <summary>
        /// Initializes the instance.
        /// </summary>
        internal arstp(Socket socket, Type authenticationAttemptType, int incomingWindowSize, int incomingPacketSize, pplct setup, ysoem sinterHost)
            : base(socket, authenticationAttemptType, incomingWindowSize, incomingPacketSize, hysgq.mmcri, sinterHost)
        {
            // C# runs the base constructor before this body, so the base already holds the socket
            // when this null check runs.
            if (socket == null)
                throw new ArgumentNullException((string)ca.cp(13640));

            if (setup == null)
                throw new ArgumentNullException((string)ca.cp(13124));

            serverSetup = setup;
        }

        internal override bool alujf
        {
            get
            {
                return serverSetup.besrh;
            }
        }


        internal override omqsj rhjtj(string username, bool left)
        {
            // Each call builds a new omqsj from a fresh qessu() result, passing the user name and
            // flag straight through.
            return new omqsj(serverSetup.qessu(), this, hysgq.mmcri, username, left);
        }

        internal override pwrlm wggdq(string algId, string keyExchangeAlgorithmId)
        {
            // The key-exchange object is resolved before algId is looked at, so an unknown
            // keyExchangeAlgorithmId throws even when algId would not match anything. Then algId
            // is compared against fixed identifiers in order, and the first match wins. Two
            // branches accept either of two identifiers. An unmatched algId returns null, so
            // callers must handle null.
            bspmf setup = serverSetup.qessu();
            qmcvp keyExchange = setup.iltue(keyExchangeAlgorithmId);

            if (keyExchange == null)
                throw new SshException(false, xpkjc.oqema, ca.cp(864));

            // The llugz branches differ only in the string and integer they pass. The kogog
            // branches below pass an integer or use the overload without one.
            if (algId == ca.cp(842))
                return new llugz(this, setup, keyExchange, ca.cp(14907), 256);

            if (algId == ca.cp(857))
                return new llugz(this, setup, keyExchange, ca.cp(726), 384);

            if (algId == ca.cp(804))
                return new llugz(this, setup, keyExchange, ca.cp(14855), 521);

            if (algId == ca.cp(819))
                return new llugz(this, setup, keyExchange, ca.cp(14872), 256);

            if (algId == ca.cp(794) || algId == ca.cp(1000))
                return new llugz(this, setup, keyExchange, ca.cp(683), 256);

            if (algId == ca.cp(934) || algId == ca.cp(973))
                return new kogog(this, setup, keyExchange);

            if (algId == ca.cp(901))
                return new kogog(this, setup, keyExchange, 2);

            if (algId == ca.cp(754) || algId == ca.cp(616))
                return new kogog(this, setup, keyExchange, 14);

            if (algId == ca.cp(586))
                return new kogog(this, setup, keyExchange, 15);

            if (algId == ca.cp(556))
                return new kogog(this, setup, keyExchange, 16);

            if (algId == ca.cp(526))
                return new kogog(this, setup, keyExchange, 17);

            if (algId == ca.cp(528))
                return new kogog(this, setup, keyExchange, 18);

            return null;
        }

        internal override wcfon xkget()
        {
            // The object is created with a null third argument, then receives pathPrefix through
            // xfqya before it is returned.
            esbjt cookie = new esbjt(this, serverSetup, null);

            cookie.xfqya(pathPrefix);

            return cookie;
        }

        /// <summary>
        /// Creates a new channel instance.
        /// </summary>
        internal fwoxd iylph(string channelType, mdnlo remoteChannelNumber)
        {
            // Only one channel type is accepted, and any other raises an SshException whose first
            // argument is true. The remote channel number goes unchanged into the new pfoyz.
            if (channelType != ca.cp(15007))
                throw new SshException(true, xpkjc.dcydk, (string)ca.cp(703));

            return new pfoyz(remoteChannelNumber);
        }
    }
}
