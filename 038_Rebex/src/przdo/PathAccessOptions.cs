namespace przdo
{
    /// <summary>
    /// Contains constraint parameters for operations on a path.
    /// </summary>
    internal class PathAccessOptions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PathAccessOptions"/> class
        /// with overwriting allowed (i.e. <see cref="AllowOverwrite"/> is true).
        /// </summary>
        public PathAccessOptions(bool allowCreate)
        {
            AllowCreate = allowCreate;
            // Every instance built by this constructor starts with overwriting allowed.
            AllowOverwrite = true;
        }

        /// <summary>
        /// A flag indicating whether creating an item is allowed if it does not exist at the path yet.
        /// </summary>
        public bool AllowCreate { get; private set; }

        /// <summary>
        /// A flag indicating whether overwriting an existing item is allowed (<c>true</c> by default).
        /// </summary>
        public bool AllowOverwrite { get; private set; }

        /// <summary>
        /// Creates a copy of this instance with a new value for the <see cref="AllowCreate"/> property.
        /// </summary>
        public PathAccessOptions WithAllowCreate(bool allowCreate)
        {
            // Instances never change after construction. The With methods return this when the
            // value already matches, so callers may share one instance.
            if (AllowCreate != allowCreate)
            {
                return new PathAccessOptions(allowCreate)
                       {
                           AllowOverwrite = AllowOverwrite
                       };
            }

            // No change, return unchanged
            return this;
        }

        /// <summary>
        /// Creates a copy of this instance with a new value for the <see cref="AllowOverwrite"/> property.
        /// </summary>
        public PathAccessOptions WithAllowOverwrite(bool allowOverwrite)
        {
            if (AllowOverwrite != allowOverwrite)
            {
                // The object initializer can reach the private setter because it runs inside this
                // class.
                return new PathAccessOptions(AllowCreate)
                       {
                           AllowOverwrite = allowOverwrite
                       };
            }

            // No change, return unchanged
            return this;
        }
    }
}
