using System.Numerics;

namespace przdo
{
    /// <summary>
    /// Holds two status flags.
    /// </summary>
    public class StatusFlags
    {
        /// <summary>
        /// Setters are internal, so only this assembly can change either flag.
        /// </summary>
        public bool PrimaryFlag { get; internal set; }
        public bool SecondaryFlag { get; internal set; }
    }
}
