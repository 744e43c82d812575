/*
 * Declares shared types: a sixteen-member kind enumeration, a single-or-multiple selection mode, a
 * struct holding a string and two integers, and two callback delegates that return a string or a
 * chosen certificate.
 */
namespace rumfr
{
    using System;

    public enum EntryKind
    {
        Kind00,
        Kind01,
        Kind02,
        Kind03,
        Kind04,
        Kind05,
        Kind06,
        Kind07,
        Kind08,
        Kind09,
        Kind10,
        Kind11,
        Kind12,
        Kind13,
        Kind14,
        Kind15
    }

    public enum SelectionMode
    {
        Single,
        Multiple
    }

    // value types

    public struct EntryInfo
    {
        public string Text;
        public int Index;
        public int Length;
    }

    /// <summary>
    /// EntryInfo is a struct, so each call gets its own copy and changes the callback makes to info
    /// never reach the caller.
    /// </summary>
    public delegate string NameFormatter(string name, EntryInfo info);

    public delegate bbqmh CertificateSelector(hancv uri, System.Collections.Generic.IList<bbqmh> certificates);
}
