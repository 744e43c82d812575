namespace qkgxu
{
    /// <summary>Represents a search result.</summary>
    internal readonly struct FindResult
    {
        [rwobz]
        private readonly string name;

        [rwobz]
        private readonly NodeResource[] resources;

        /// <param name="name">Name of the node.</param>
        /// <param name="resources">Resources associated with the node.</param>
        public FindResult(string name, NodeResource[] resources)
        {
            // The array is stored as given, so later changes to the caller's array show through
            // this result.
            this.name = name;
            this.resources = resources;
        }

        /// <summary>Name of the node.</summary>
        public string Name => name;

        /// <summary>Resources associated with the node.</summary>
        public NodeResource[] GetResources()
        {
            // Returns the stored array itself, so a caller that changes it changes what every copy
            // of this result returns.
            return resources;
        }
    }
}
