/*
 * Method-only attribute carrying five independent boolean fields, each false unless set where it
 * is applied.
 */
using System;
using System.Runtime.CompilerServices;

namespace przdo
{
    [AttributeUsage(
    AttributeTargets.Method)]
    internal class MethodTraitsAttribute : Attribute
    {
        public bool Flag1;
        public bool Flag2;
        public bool Flag3;
        public bool Flag4;
        public bool Flag5;
    }
}
