namespace cdwgg
{
    /// <summary>
    /// Result of visiting one item during a directory walk. Exactly one of TargetNode or
    /// ErrorMessage carries meaning, because only the factories construct instances.
    /// </summary>
    internal class DirectoryIterationResult
    {
        private tpgsw targetNode;
        private string errorMessage;

        /// <summary>
        /// Defaults keep ErrorMessage non-null on success, so callers can read it without a null
        /// check.
        /// </summary>
        private DirectoryIterationResult()
        {
            TargetNode = null;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Gets whether the result represents a successfully processed node.
        /// </summary>
        public bool IsSuccess => TargetNode != null;

        /// <summary>
        /// Target node.
        /// </summary>
        public tpgsw TargetNode
        {
            get => targetNode;
            private set => targetNode = value;
        }

        /// <summary>
        /// Error message.
        /// </summary>
        public string ErrorMessage
        {
            get => errorMessage;
            private set => errorMessage = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryIterationResult"/> class that represents an unsuccessful result.
        /// </summary>
        /// <param name="errorMessage">Error message.</param>
        public static DirectoryIterationResult CreateError(string errorMessage)
        {
            // A null message is rejected; an empty string is accepted and still yields a failed
            // result.
            if (errorMessage == null)
                throw new System.ArgumentNullException("errorMessage");

            return new DirectoryIterationResult()
            {
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryIterationResult"/> class that represents a successfully processed node.
        /// </summary>
        /// <param name="targetNode">Processed node.</param>
        public static DirectoryIterationResult CreateSuccess(tpgsw targetNode)
        {
            // Rejecting null matters because a null node would make the result indistinguishable
            // from an error.
            if (targetNode == null)
                throw new System.ArgumentNullException("targetNode");

            return new DirectoryIterationResult()
            {
                TargetNode = targetNode
            };
        }
    }
}
