using kjkwg;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>
    /// Indicates that the application type was obfuscated.
    /// </summary>
    [Obfuscated]
    internal sealed class ObfuscatedAttribute : System.Attribute
    {
    }

    /// <summary>
    /// Contains the obfuscated application description in compressed form.
    /// </summary>
    [Obfuscated]
    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class CompressedDescriptionAttribute : System.Attribute
    {
        /// <summary>The description length.</summary>
        public readonly int CodedLength;

        /// <summary>Constructs the attribute using the specified description length.</summary>
        /// <param name="codedLength">Description length.</param>
        public CompressedDescriptionAttribute(int codedLength)
        {
            // The length is stored exactly as given, with no range check.
            this.CodedLength = codedLength;
        }

    }
}
