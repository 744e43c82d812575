/*
 * An internal attribute whose constructor accepts one string and discards it.
 */
using System;
using System.Security;
using System.Security.Permissions;
#pragma warning disable 1591


namespace A
{
    internal class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
