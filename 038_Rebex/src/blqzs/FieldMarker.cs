/*
 * Declares a memberless attribute that may be applied only to fields.
 */
using System;

namespace blqzs
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class FieldMarker : Attribute
    {
    }
}
