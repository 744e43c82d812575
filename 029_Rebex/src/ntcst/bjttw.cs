namespace ntcst
{
    /// <summary>
    /// Represents the result of the algorithm negotiation.
    /// </summary>
    public class bjttw
    {
        private int id;
        private string name;
        private bool success;
        private string algorithm;

        /// <summary>
        /// Negotiated identifier.
        /// </summary>
        public long ljnso { get { return id; } }

        /// <summary>
        /// Negotiated identifier.
        /// </summary>
        public string eumva { get { return name; } }

        /// <summary>
        /// True if negotiation of the identifier and algorithm was successful.
        /// </summary>
        public bool siasi { get { return success; } }

        /// <summary>
        /// Negotiated algorithm.
        /// </summary>
        public string uembv { get { return algorithm; } }

        // constructor for algorithm id
        internal bjttw(uint algorithmId)
        {
            // A value above int.MaxValue wraps to a negative int here, and ljnso returns that
            // negative number widened to long.
            id = (int) algorithmId;
        }

        // constructor for algorithm name
        internal bjttw(string identifier, bool succeeded, string algorithmName)
        {
            // This constructor leaves id at 0. The other one leaves the name and algorithm null
            // and success false.
            name = identifier;
            success = succeeded;
            algorithm = algorithmName;
        }
    }
}
