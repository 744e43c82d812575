namespace Rebex
{
    /// <summary>
    /// Type providing three possible states.
    /// </summary>
    internal enum ThreeState
    {
        /// <summary>This state means False.</summary>
        No,
        /// <summary>This state means True.</summary>
        Yes,
        /// <summary>State is unknown.</summary>
        Unknown
    }
}
