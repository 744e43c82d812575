/*
 * Declares internal contracts and public option enums in the lwble namespace, with no executable
 * logic of its own. The parent-node interface is itself a node, enumerates child nodes and exposes
 * first and last positions. The resolver maps keys to nodes, singly or in batches. The log sink,
 * property store, transform, context holder and factory define small single-purpose hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace lwble
{
    internal interface IParentNode : uxajr, IEnumerable<uxajr>, IEnumerable
    {
        uxajr FirstNode
        {
            get;
        }

        uxajr GetNextNode();

        xkmjl GetFirstPosition();

        xkmjl GetLastPosition();
    }

    /// <summary>
    /// None is 0, so an unassigned field of this type reads as None.
    /// </summary>
    internal enum NodeState : int
    {
        None = 0,
        Open = 1,
        Closed = 2,
    }

    /// <summary>
    /// Default is 0, so a default-initialized value means Default.
    /// </summary>
    public enum TriState : int
    {
        Default = 0,
        Enabled = 1,
        Disabled = 2,
    }

    public enum FourState : int
    {
        Unknown = 0,
        First = 1,
        Second = 2,
        Third = 3,
    }

    internal interface IDataTransform
    {
        byte[] Transform(byte[] input);
    }

    internal interface ILogSink
    {
        qdrxw Level
        {
            get;
        }

        void Write(qdrxw level, string area, string message);

        /// <summary>
        /// Overload that also passes count bytes of buffer starting at offset.
        /// </summary>
        void Write(qdrxw level, string area, string message, byte[] buffer, int offset, int count);
    }

    public enum ChoiceMode : int
    {
        Auto = 0,
        Manual = 1,
        Off = 2,
    }

    public enum SwitchMode : int
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// No member has value 0, so default(Direction) matches neither named value.
    /// </summary>
    public enum Direction : int
    {
        Inbound = 1,
        Outbound = 2,
    }

    internal interface IContextHolder
    {
        turyq Context
        {
            get;
        }
    }

    internal interface IPropertyStore
    {
        object GetValue(string name);

        void SetValue(string name, object value);
    }

    internal interface INodeResolver
    {
        IEnumerable<uxajr> ResolveAll(IEnumerable<zesdr> keys);

        /// <summary>
        /// Generic overloads restrict results to reference types that implement the node type.
        /// </summary>
        IEnumerable<TNode> ResolveAll<TNode>(IEnumerable<zesdr> keys) where TNode : class, uxajr;

        uxajr Resolve(zesdr key);

        TNode Resolve<TNode>(zesdr key) where TNode : class, uxajr;

        bool CanResolve(zesdr key);

        bool Contains(uxajr node);

        szjee CreateScope();
    }

    internal interface IObjectFactory
    {
        dyzhz Create();

        dyzhz Create(klazh source);

        dyzhz Create(jxfld source);
    }

    /// <summary>
    /// Each value is a distinct power of two, so options combine with bitwise OR; for example,
    /// Option1 | Option3 is 5.
    /// </summary>
    [Flags]
    public enum OptionFlags : long
    {
        None = 0L,
        Option1 = 1L,
        Option2 = 2L,
        Option3 = 4L,
        Option4 = 8L,
        Option5 = 16L,
    }
}
