/*
 * Pairs a key with a parameter, both ufzen<byte> values that are set once in the constructor, and
 * exposes two static preset parameters.
 */
using bhchn;
using System;
using System.Runtime.ExceptionServices;

namespace bhchn
{
    internal class KeyParameters
    {
        public KeyParameters(ufzen<byte> key, ufzen<byte> parameter)
        {
            // Only the key is checked: if its buizr is set, an ArgumentNullException is thrown.
            // The parameter is stored unchecked.
            if (key.buizr)
            {
                throw new ArgumentNullException("key");
            }

            this.Key = key;
            this.Parameter = parameter;
        }

        private ufzen<byte> key;
        public ufzen<byte> Key { get => key; private set => key = value; }
        private ufzen<byte> parameter;
        public ufzen<byte> Parameter { get => parameter; private set => parameter = value; }
        /// <summary>
        /// Each preset is read from qkgqm on every access. The constructor never applies a preset
        /// by itself.
        /// </summary>
        public static ufzen<byte> PresetParameter1 => qkgqm.ezhqt;
        public static ufzen<byte> PresetParameter2 => qkgqm.dvyxj;
    }
}
