/*
 * Attribute whose constructor takes one string and discards it.
 */
namespace A
{
    using System;

    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
