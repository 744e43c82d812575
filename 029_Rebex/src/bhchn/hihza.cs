using System;
namespace bhchn
{
    /// <summary>
    /// Represents information about what an SSH server supports.
    /// <para lang="cs">
    /// Popisuje informace o tom, co SSH server umí.
    /// </para>
    /// </summary>
    public class hihza
    {
        /// <summary>
        /// The arrays are stored by reference, not copied, so a caller that changes an element
        /// afterwards changes what this object reports. Null arrays are accepted here, but the two
        /// flag properties then throw.
        /// </summary>
        internal hihza(string[] authenticationMethods, string[] extensions, string[] encryptionAlgorithms, string[] hostKeyAlgorithms, string[] keyFormats, string[] signatureFormats, string[] cipherAlgorithms, string[] macAlgorithms)
        {
            this.tgvov = authenticationMethods;
            this.pxkdv = extensions;
            this.clero = encryptionAlgorithms;
            this.jzsyk = hostKeyAlgorithms;
            this.jmnok = keyFormats;
            this.jcdeh = signatureFormats;
            this.zyewr = cipherAlgorithms;
            this.bmkvv = macAlgorithms;
        }

        /// <summary>
        /// Each array is cloned so that later changes to the source arrays do not show through this
        /// object. A shallow copy is enough because strings are immutable. Any null array on the
        /// source throws NullReferenceException here.
        /// </summary>
        internal hihza(xwmsq source)
        {
            this.zyewr = (string[])source.pbqea.Clone();
            this.bmkvv = (string[])source.bztbz.Clone();
            this.clero = (string[])source.dkrwy.Clone();
            this.jzsyk = (string[])source.otfyw.Clone();
            this.tgvov = (string[])source.osuig.Clone();
            this.jmnok = (string[])source.rbijw.Clone();
            this.jcdeh = (string[])source.ngiry.Clone();
            this.pxkdv = (string[])source.fdbuu.Clone();
        }

        /// <summary>
        /// Gets the list of cipher algorithms supported by security protocols (client to server and server to client).
        /// <para lang="cs">
        /// Nechá seznam šifrovacích algoritmů podporovaných bezpečnostními protokoly (klient na server a server na klient).
        /// </para>
        /// </summary>
        public string[] zyewr { get; private set; }

        /// <summary>
        /// Gets the MAC (Message Authentication Code) algorithms supported by security protocols (client to server and server to client).
        /// <para lang="cs">
        /// Získá kódy MAC (Message Authentication Code) algoritmů podporovaných bezpečnostními protokoly (klient na server a server na klient).
        /// </para>
        /// </summary>
        public string[] bmkvv { get; private set; }

        /// <summary>
        /// Gets the encryption algorithms supported by security protocols (client to server and server to client).
        /// <para lang="cs">
        /// Získá šifrovací algoritmy podporované bezpečnostními protokoly (klient na server a server na klient).
        /// </para>
        /// </summary>
        public string[] clero { get; private set; }

        /// <summary>
        /// Gets the list of host encryption key algorithms supported by the ssh-userauth client authentication type.
        /// <para lang="cs">
        /// Získává seznam algoritmů šifrovacího klíče hostitelů podporovaných ověřovacím typem klienta ssh-userauth.
        /// </para>
        /// </summary>
        public string[] jzsyk { get; private set; }

        /// <summary>
        /// Gets the supported authentication modes.
        /// <para lang="cs">
        /// Pořídí podporované režimy ověřování.
        /// </para>
        /// </summary>
        public string[] tgvov { get; private set; }

        /// <summary>
        /// Gets the key encoding formats supported by the ssh-userauth client authentication type.
        /// <para lang="cs">
        /// Získává formáty kódování klíčů podporované ověřovacím typem klienta ssh-userauth.
        /// </para>
        /// </summary>
        public string[] jmnok { get; private set; }

        /// <summary>
        /// Gets a list of supported array of signature encoding format.
        /// <para lang="cs">
        /// Pořídí seznam šifrovacího klíče hostitelů podporovaného ověřovacím typem klienta ssh-userauth.
        /// </para>
        /// </summary>
        public string[] jcdeh { get; private set; }

        /// <summary>
        /// Gets the list of extensions supported by the SSH server.
        /// <para lang="cs">
        /// Získává seznam rozšíření podporovaných serverem SSH.
        /// </para>
        /// </summary>
        public string[] pxkdv { get; private set; }

        /// <summary>
        /// Zjistí, zda je user-authentication server podporován.
        /// </summary>
        public bool pfqtv
        {
            get
            {
                // Array.IndexOf compares with the default string equality, which is ordinal and
                // case-sensitive, so only the exact lowercase "none" method counts as a login
                // without credentials. It throws ArgumentNullException when tgvov is null.
                return Array.IndexOf(tgvov, "none") >= 0;
            }
        }

        /// <summary>
        /// Zjistí, zda je username/password user-authentication server podporován.
        /// </summary>
        public bool lmpha
        {
            get
            {
                // The same exact, case-sensitive match applies to "password", so a differently
                // cased entry reports false.
                return Array.IndexOf(tgvov, "password") >= 0;
            }
        }
    }
}
