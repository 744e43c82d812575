using System;

namespace basaq
{
    // Object declarations

    /// <summary>
    /// Marks a type/member as internal-use-only.
    /// Improper use of this might NOT cause a build error.
    /// </summary>
    [InternalOnlyAttribute]
    sealed class InternalOnlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an object as repacked. Repacked object cannot be tracked across assemblies;
    /// it can be used only for names which are guaranteed to not collide with other symbols in
    /// other files (for example, class names).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    [InternalOnlyAttribute]
    sealed class RepackedAttribute : Attribute
    {
        /// <summary>
        /// Readonly fixes only the reference; the bytes inside the array can still be changed.
        /// </summary>
        public readonly byte[] Name;

        /// <summary>
        /// Marks an object as repacked with name "long (hex bytes)".
        /// <tt>[Repacked(0x1f)]</tt> means "has name long (1f) repacked".
        /// </summary>
        public RepackedAttribute(byte name)
        {
            // A single byte is wrapped in a one-element array so that Name has the same shape
            // whichever constructor ran.
            Name = new[] { name };
        }

        public RepackedAttribute(byte[] name)
        {
            // The caller's array is stored as given, not copied, so changing it afterwards also
            // changes this Name.
            Name = name;
        }
    }

    /// <summary>
    /// Marks an object as many-repacked. The object is tied a into group which is
    /// repacked in a consistent way using a particular string_id (a <code>long</code> value).
    /// This array is set for all objects within a packing-group.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalOnlyAttribute]
    sealed class RepackGroupAttribute : Attribute
    {
        public readonly int GroupId;
        public RepackGroupAttribute(int groupId)
        {
            GroupId = groupId;
        }
    }

    static class DistributionInfo
    {
        /// <summary>
        /// Returns information about distribution.
        /// </summary>
        public static nfmsr GetDistribution()
        {
            // Only the literal arguments are read here, the others go by their names as written;
            // the build number 9797 also appears as the last part of "8.0.9797", so a new build
            // must change both.
            return new nfmsr(
                dmkzv.wpckq,
                "Common", 9797,
                "8.0.9797", ".NET 7", yviyh.zlevs
            );
        }
    }
}
