using System;

namespace ypucw
{
    /// <summary>
    /// Provides data for logging events.
    /// </summary>
    public class mnrna : EventArgs
    {
        private readonly string text;

        /// <summary>
        /// Event text.
        /// </summary>
        public string nexdl
        {
            get { return text; }
        }

        /// <summary>
        /// The text is stored as given, including null.
        /// </summary>
        public mnrna(string text)
        {
            this.text = text;
        }
    }
}
