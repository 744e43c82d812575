/*
 * Pairs two byte qfbtw values that are fixed once the constructor runs, and exposes a predefined
 * pair cast from xhmwi fields.
 */
namespace crric
{
    using System;

    internal class BufferPair
    {
        public BufferPair(qfbtw<byte> first, qfbtw<byte> second)
        {
            // Only first goes through the jfblh check; second is stored as given.
            if (first.jfblh)
            {
                throw new ArgumentNullException(global::gp.he(53552));
            }

            First = first;
            Second = second;
        }

        public qfbtw<byte> First { get; private set; }

        public qfbtw<byte> Second { get; private set; }

        /// <summary>
        /// The cast runs again on each read.
        /// </summary>
        public static qfbtw<byte> PredefinedFirst => (qfbtw<byte>)xhmwi.cbjcm;

        public static qfbtw<byte> PredefinedSecond => (qfbtw<byte>)xhmwi.aihhc;
    }
}
