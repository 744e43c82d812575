using System;
using System.Linq;

namespace qkgxu
{
    /// <summary>
    /// Represents a named resource.
    /// </summary>
    /// <param name="name">Name of the resource.</param>
    internal readonly struct NodeResource(string name)
    {
        /// <summary>Gets name of the resource.</summary>
        /// <value>Current value.</value>
        public string Name { get; } = name;

        /// <summary>
        /// Performs an implicit conversion from <see cref="System.String">String</see> to a resource.</summary>
        /// 
        /// <param name="name">A <see cref="System.String">String</see>.</param>
        /// 
        /// <returns>The result of the conversion.</returns>
        public static implicit operator NodeResource(string name)
        {
            // Any string converts implicitly, so a string argument is accepted wherever a resource
            // is expected.
            return new NodeResource(name);
        }
    }
}
