/*
 * Two attributes, allowed only on methods and not inherited, that each record a Type: myfwe
 * exposes it through yticc, whose setter is private, and the sealed bnbfj passes its type straight
 * to myfwe.
 */
using System;

namespace idwzl
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal class myfwe : Attribute
    {
        private Type type;

        public Type yticc
        {
            get { return type; }
            private set { type = value; }
        }

        public myfwe(Type type)
        {
            yticc = type;
        }
    }

    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class bnbfj : myfwe
    {
        public bnbfj(Type type)
            : base(type)
        {
        }
    }
}
