/*
 * Declares a parameterless marker attribute, applied to itself and to the other type, and an
 * attribute that attaches one integer to a module.
 */
namespace Rebex.FileTransfer
{
    [InternalMarkerAttribute]
    internal sealed class InternalMarkerAttribute : System.Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }

    [InternalMarkerAttribute]
    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleValueAttribute : System.Attribute
    {
        /// <summary>
        /// Set only by the constructor, and at most one instance per module is allowed.
        /// </summary>
        public readonly int Value;

        public ModuleValueAttribute(int value)
        {
            Value = value;
        }
    }
}
