using System;

namespace gseug
{
    /// <summary>
    /// Holds the outcome of an authentication step: either an accepted provider, or a non-empty
    /// list of methods the client still has to pass.
    /// </summary>
    internal class vthkg
    {
        /// <summary>
        /// Gets the SSH authentication provider.
        /// </summary>
        public kuxqi rzjys
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a <b>bool</b> value indicating whether secondary authentication is required.
        /// </summary>
        public bool riqhp
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a list of required authentication methods.
        /// </summary>
        public string[] xasnc
        {
            get;
            private set;
        }


        /// <summary>
        /// Initializes a new instance of the SshRequiredAuthentication class.
        /// </summary>
        /// <param name="provider">Accepted authentication provider.</param>
        public vthkg(kuxqi provider)
        {
            // This constructor leaves riqhp false and xasnc null, meaning nothing more is
            // required.
            if (provider == null) throw new ArgumentNullException("provider");

            this.rzjys = provider;
        }

        /// <summary>
        /// Initializes a new instance of the SshRequiredAuthentication class.
        /// </summary>
        /// <param name="additionalAuthenticationMethods">List of the additionally required authentication methods.</param>
        public vthkg(string[] additionalAuthenticationMethods)
        {
            if (additionalAuthenticationMethods == null)
                throw new ArgumentNullException("additionalAuthenticationMethods");

            // An empty list is refused because riqhp would then demand methods that cannot be
            // named.
            if (additionalAuthenticationMethods.Length == 0)
                throw new ArgumentException("Authentication methods were not passed.");

            this.xasnc = additionalAuthenticationMethods;
            this.riqhp = true;
        }
    }
}
