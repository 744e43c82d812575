/*
 * Attribute whose constructor takes a reason string and keeps nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace idwzl
{
    internal class pwqxq : Attribute
    {
        public pwqxq(string reason)
        {
        }
    }
}
