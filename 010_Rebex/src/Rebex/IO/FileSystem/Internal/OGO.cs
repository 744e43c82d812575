/*
 * Adds and removes handlers for the class's events without taking a lock. Each event's accessor
 * passes its own backing field by reference to one of two generic helpers. Each helper reads the
 * current delegate, builds a new one, and publishes it only if no other thread changed the field
 * in between. Otherwise it retries.
 */
using System;
using System.Threading;

namespace Rebex.IO.FileSystem.Internal;

internal abstract partial class OGO : IVO, DT, QN, IN,
    IDisposable, SN, CUO, SVO, IEquatable<OGO>
{
    /// <summary>
    /// Every event below follows this pattern, each with its own backing field, so adds and removes
    /// on different events never contend with each other.
    /// </summary>
    public event EventHandler<VUO<Tuple<NT, NodeAttributes>>>? CJ
    {
        add { Subscribe(ref ai, value); }
        remove { Unsubscribe(ref ai, value); }
    }

    public event EventHandler<VUO<NT>>? GJ
    {
        add { Subscribe(ref aj, value); }
        remove { Unsubscribe(ref aj, value); }
    }

    public event EventHandler<KGO<Tuple<NT, string>>>? PJ
    {
        add { Subscribe(ref ak, value); }
        remove { Unsubscribe(ref ak, value); }
    }

    public event EventHandler<VUO<Tuple<NT, string, object>>>? EJ
    {
        add { Subscribe(ref al, value); }
        remove { Unsubscribe(ref al, value); }
    }

    public event EventHandler<VUO<Tuple<NT, string, object>>>? FJ
    {
        add { Subscribe(ref am, value); }
        remove { Unsubscribe(ref am, value); }
    }

    public event EventHandler<KGO<Tuple<NT, string, object>>>? MJ
    {
        add { Subscribe(ref an, value); }
        remove { Unsubscribe(ref an, value); }
    }

    public event EventHandler<VUO<Tuple<NT, string, object>>>? ZJ
    {
        add { Subscribe(ref ao, value); }
        remove { Unsubscribe(ref ao, value); }
    }

    public event EventHandler<VUO<Tuple<NT, string>>>? YJ
    {
        add { Subscribe(ref ap, value); }
        remove { Unsubscribe(ref ap, value); }
    }

    public event EventHandler<KGO<Tuple<NT, NodeTimeInfo>>>? QJ
    {
        add { Subscribe(ref aq, value); }
        remove { Unsubscribe(ref aq, value); }
    }

    public event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>>? IJ
    {
        add { Subscribe(ref ar, value); }
        remove { Unsubscribe(ref ar, value); }
    }

    public event EventHandler<VUO<NT>>? SJ
    {
        add { Subscribe(ref at, value); }
        remove { Unsubscribe(ref at, value); }
    }

    public event EventHandler<KGO<NT>>? DL
    {
        add { Subscribe(ref au, value); }
        remove { Unsubscribe(ref au, value); }
    }

    public event EventHandler<VUO<Tuple<NT, long>>>? NL
    {
        add { Subscribe(ref av, value); }
        remove { Unsubscribe(ref av, value); }
    }

    public event EventHandler<VUO<Tuple<NT, long>>>? TL
    {
        add { Subscribe(ref aw, value); }
        remove { Unsubscribe(ref aw, value); }
    }

    public event EventHandler<KGO<NT>>? XL
    {
        add { Subscribe(ref ax, value); }
        remove { Unsubscribe(ref ax, value); }
    }

    public event EventHandler<VUO<Tuple<NT, NodeAttributes>>>? OL
    {
        add { Subscribe(ref ay, value); }
        remove { Unsubscribe(ref ay, value); }
    }

    public event EventHandler<VUO<Tuple<NT, NodeAttributes>>>? WL
    {
        add { Subscribe(ref az, value); }
        remove { Unsubscribe(ref az, value); }
    }

    public event EventHandler<KGO<NT>>? JL
    {
        add { Subscribe(ref ba, value); }
        remove { Unsubscribe(ref ba, value); }
    }

    public event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>>? LL
    {
        add { Subscribe(ref bb, value); }
        remove { Unsubscribe(ref bb, value); }
    }

    public event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>>? AL
    {
        add { Subscribe(ref bc, value); }
        remove { Unsubscribe(ref bc, value); }
    }

    public event EventHandler<KGO<NT>>? VL
    {
        add { Subscribe(ref bd, value); }
        remove { Unsubscribe(ref bd, value); }
    }

    /// <summary>
    /// Delegates are immutable, so the change builds a new delegate and installs it with a
    /// compare-and-swap. If another thread changed the field after the snapshot was taken, the swap
    /// fails and the loop retries from the newer value.
    /// </summary>
    private static void Subscribe<THandler>(ref THandler field, THandler value) where THandler : class
    {
        THandler current = field;
        THandler previous;
        do
        {
            previous = current;
            // When previous is null, as before the first subscription, Combine returns value
            // itself; a null value returns previous unchanged.
            THandler combined = (THandler)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
            // CompareExchange returns what the field held just before the call, which equals
            // previous only when this thread's write took effect.
            current = Interlocked.CompareExchange(ref field, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Mirrors Subscribe. If value was never added, Remove returns previous unchanged, the swap
    /// rewrites the same reference and the loop ends. Removing the last handler leaves the field
    /// null.
    /// </summary>
    private static void Unsubscribe<THandler>(ref THandler field, THandler value) where THandler : class
    {
        THandler current = field;
        THandler previous;
        do
        {
            previous = current;
            // Remove drops the last occurrence of value's invocation list. For example, with
            // handlers A, B, A, removing A leaves A, B.
            THandler remaining = (THandler)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
            current = Interlocked.CompareExchange(ref field, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }
}
