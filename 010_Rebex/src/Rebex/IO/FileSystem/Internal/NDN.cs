using System;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents the generator for getting protocol names for new protocols, that internally are implemented via the
    /// file system API. Requests are passed to the global protocol name generator.
    /// </summary>
    internal class NDN : GDN
    {
        /// <summary>
        /// Every name request is forwarded here. This class keeps no state of its own.
        /// </summary>
        private readonly GDN _globalGenerator;

        /// <summary> Creates a new instance of ProtocolNameGenerator. </summary>
        public NDN()
            : this(TMM.EE)
        {
        }

        /// <summary> Creates a new instance of ProtocolNameGenerator. </summary>
        /// <param name="globalProtocolNameGenerator">Implementation of global protocol provider.</param>
        public NDN(GDN globalProtocolNameGenerator)
        {
            if (globalProtocolNameGenerator == null)
            {
                throw new ArgumentNullException("globalProtocolNameGenerator");
            }

            _globalGenerator = globalProtocolNameGenerator;
        }

        /// <summary>
        /// Gets the protocol name for the file system.
        /// </summary>
        /// <typeparam name="T"> Type of the context. </typeparam>
        /// <returns> Protocol name returned by the global generator. </returns>
        public string Q<T>(T context)
        {
            // The context is passed through unchanged with its static type argument.
            return _globalGenerator.Q<T>(context);
        }
    }
}
