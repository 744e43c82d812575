/*
 * Declares nineteen events on swytz, and every accessor updates its own private delegate field
 * without a lock. Each payload starts with an atzyw node, sometimes paired with a NodeContent,
 * NodeAttributes, NodeTimeInfo, string, long, or string plus object. Several payloads appear
 * twice, once wrapped in vwgpy and once in ValueEventArgs, and each form has its own separate
 * list. Every add and remove runs the same optimistic loop: read the field, build a new list with
 * Delegate.Combine or Delegate.Remove, and store it with Interlocked.CompareExchange only if the
 * field has not changed, retrying otherwise. The accessors only store lists; none of them calls a
 * handler.
 */
namespace sjqkt;

using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;

internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, sbewc, efvtg, IEquatable<swytz>
{
    /// <summary>
    /// Pairs the node with a NodeContent in a vwgpy wrapper, and the handlers are kept in drumw.
    /// The comments on this event's add and remove also describe every other accessor in the file,
    /// since they differ only in field and handler type.
    /// </summary>
    public event EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>> nezwh
    {
        add
        {
            // The snapshot is null when nobody has subscribed. Delegate.Combine(null, value) then
            // returns value itself, so the first subscription needs no special case.
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler = drumw;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler2;
            do
            {
                // eventHandler2 holds the list this attempt builds on. CompareExchange below
                // stores the new list only if drumw still holds this exact reference.
                eventHandler2 = eventHandler;
                // Delegates are immutable, so Combine returns a new list and leaves eventHandler2
                // unchanged. Code that has already copied drumw keeps a complete list. Adding a
                // handler that is already present adds a second copy, so it runs twice each time
                // the list is invoked.
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler2, value);
                // Example: drumw holds A, and two threads add B and C at once. Both read A. The
                // first stores A+B and its CompareExchange returns A, so it exits. The second gets
                // A+B back, loops with eventHandler2 = A+B, and stores A+B+C. The loop test casts
                // to object because delegate == compares invocation lists, while only reference
                // identity matches what CompareExchange checked.
                eventHandler = Interlocked.CompareExchange(ref drumw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Remove runs the same compare-and-swap loop on drumw, with Delegate.Remove in place of
        // Combine.
        remove
        {
            // If the list becomes empty, drumw ends up null rather than holding an empty delegate.
            // Anything reading drumw must allow for null.
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler = drumw;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                // Delegate.Remove takes out the last occurrence of value's invocation list. If
                // value is not present, it returns the same reference, so CompareExchange succeeds
                // at once and nothing changes. If value was the only handler, it returns null.
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler2, value);
                // If another thread changed drumw in the meantime, the returned list differs from
                // eventHandler2. The loop then removes from that newer list, so the other thread's
                // change is kept.
                eventHandler = Interlocked.CompareExchange(ref drumw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Same payload as nezwh but wrapped in ValueEventArgs rather than vwgpy. The two wrappers are distinct
    /// types, so a handler written for one cannot be attached to the other.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>> sihpc
    {
        // This loop runs on sdkld, which is separate from drumw. Subscribing to sihpc does not
        // subscribe the handler to nezwh, even though both carry a node and its NodeContent.
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler = sdkld;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref sdkld, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Removing a handler that was only ever attached to nezwh leaves sdkld unchanged.
        // Delegate.Remove returns the list as it was, and CompareExchange writes back the same
        // reference.
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler = sdkld;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref sdkld, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// The payload is the node alone, in ValueEventArgs. zbbxq and kwver use the same handler type,
    /// so a handler compiles with any of the three. Only the event name decides whether it lands in
    /// lvmau, oijnl or llaaw.
    /// </summary>
    public event EventHandler<ValueEventArgs<atzyw>> ubriv
    {
        // A null value leaves lvmau unchanged, because Delegate.Combine returns the other operand
        // when one of them is null.
        add
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = lvmau;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref lvmau, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Removing null is also a no-op, since Delegate.Remove returns the source list unchanged.
        // The loop still does one CompareExchange.
        remove
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = lvmau;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref lvmau, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Pairs the node with a NodeAttributes value in vwgpy and stores the list in ygtjc. ljojf
    /// carries the same tuple in ValueEventArgs, with its own list in wadel.
    /// </summary>
    public event EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>> emrki
    {
        add
        {
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler = ygtjc;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ygtjc, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Handlers are matched by target and method, not by delegate instance. Removing a newly
        // created delegate for the same method on the same object still finds the subscription.
        remove
        {
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler = ygtjc;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ygtjc, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Each backing field, here wadel, is changed only by its own loop. A retry on this event never
    /// touches another event's list, so threads only contend when they work on the same event.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>> ljojf
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler = wadel;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref wadel, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // If the same handler was added twice, one removal takes out only its last copy and the
        // other stays subscribed. Two removes are needed to clear both.
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler = wadel;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref wadel, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// One of three events whose payload is a bare node in ValueEventArgs. Its list is in oijnl and
    /// does not depend on lvmau or llaaw.
    /// </summary>
    public event EventHandler<ValueEventArgs<atzyw>> zbbxq
    {
        add
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = oijnl;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref oijnl, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Removes from oijnl with the same retry loop. A handler that is absent leaves the list
        // unchanged.
        remove
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = oijnl;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref oijnl, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Payload pairs the node with a string. This vwgpy form has a ValueEventArgs counterpart in mrwfo.
    /// </summary>
    public event EventHandler<vwgpy<Tuple<atzyw, string>>> legfb
    {
        // The loop runs on ruzfi. A handler added here does not appear in bavqw, the list behind
        // mrwfo, because the two lists are kept apart.
        add
        {
            EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler = ruzfi;
            EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, string>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ruzfi, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler = ruzfi;
            EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, string>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, string>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ruzfi, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// The payload adds an object? third item, which may be null, after the node and string. stmgy,
    /// budbg and fdehw all use this ValueEventArgs handler type, with lists in ahatz, wujwd and
    /// pessf.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>> stmgy
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = ahatz;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ahatz, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = ahatz;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ahatz, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Backed by wujwd. Each retry starts from the latest list. If one thread removes a handler
    /// while another adds one, both changes end up applied, in whichever order their
    /// CompareExchange calls succeed.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>> budbg
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = wujwd;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref wujwd, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = wujwd;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref wujwd, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// The only event that wraps the node, string and object? tuple in vwgpy. It uses ikzzi, which
    /// is separate from the three ValueEventArgs lists with the same tuple shape.
    /// </summary>
    public event EventHandler<vwgpy<Tuple<atzyw, string, object?>>> llykv
    {
        add
        {
            EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler = ikzzi;
            EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, string, object?>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ikzzi, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler = ikzzi;
            EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, string, object?>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref ikzzi, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Backed by pessf. The loop ends as soon as one CompareExchange finds pessf unchanged. Under
    /// contention an attempt can repeat, but each repeat rebuilds from the newest list, so no other
    /// thread's subscription is lost.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>> fdehw
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = pessf;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pessf, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler = pessf;
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string, object?>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pessf, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Backed by bavqw. A handler subscribed to both this event and legfb sits in two independent
    /// lists, so it runs once for each event invoked.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, string>>> mrwfo
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler = bavqw;
            EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref bavqw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler = bavqw;
            EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, string>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, string>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref bavqw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Payload pairs the node with a NodeTimeInfo value. fzdho carries the same tuple under ValueEventArgs.
    /// </summary>
    public event EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>> qcovo
    {
        // Writes cyymw only. Subscribers to fzdho live in vzrmt and are not affected by anything
        // added or removed here.
        add
        {
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler = cyymw;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref cyymw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler = cyymw;
            EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler3 = (EventHandler<vwgpy<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref cyymw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Backed by vzrmt, with the node and NodeTimeInfo tuple wrapped in ValueEventArgs.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>> fzdho
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler = vzrmt;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                // On failure, the next attempt starts from the value CompareExchange returned
                // instead of reading vzrmt again. That value is the list that was read atomically
                // when the swap was refused.
                eventHandler = Interlocked.CompareExchange(ref vzrmt, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler = vzrmt;
            EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref vzrmt, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// A bare-node ValueEventArgs event whose list is in llaaw. The add and remove loops are the
    /// same as for ubriv and zbbxq.
    /// </summary>
    public event EventHandler<ValueEventArgs<atzyw>> kwver
    {
        add
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = llaaw;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref llaaw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<atzyw>>? eventHandler = llaaw;
            EventHandler<ValueEventArgs<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<atzyw>>? eventHandler3 = (EventHandler<ValueEventArgs<atzyw>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref llaaw, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// The payload is the node alone in vwgpy. ozutk has the same handler type, and the two keep
    /// their lists in pihia and tawix.
    /// </summary>
    public event EventHandler<vwgpy<atzyw>> pswhw
    {
        add
        {
            EventHandler<vwgpy<atzyw>>? eventHandler = pihia;
            EventHandler<vwgpy<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<atzyw>>? eventHandler3 = (EventHandler<vwgpy<atzyw>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pihia, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<vwgpy<atzyw>>? eventHandler = pihia;
            EventHandler<vwgpy<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<atzyw>>? eventHandler3 = (EventHandler<vwgpy<atzyw>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pihia, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// kosvk and kzxyd share the handler type ValueEventArgs of a node and a long, so the compiler cannot
    /// catch a handler attached to the wrong one.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> kosvk
    {
        // Writes pkymy. kzxyd's list is qmnrq, so the event named at subscription decides which
        // list a handler joins.
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler = pkymy;
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, long>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pkymy, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler = pkymy;
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, long>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref pkymy, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Pairs the node with a long in ValueEventArgs, backed by qmnrq.
    /// </summary>
    public event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> kzxyd
    {
        add
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler = qmnrq;
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, long>>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref qmnrq, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        // Removing a handler that was attached to kosvk finds nothing in qmnrq. The list stays as
        // it is, and the loop exits after one CompareExchange.
        remove
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler = qmnrq;
            EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<ValueEventArgs<Tuple<atzyw, long>>>? eventHandler3 = (EventHandler<ValueEventArgs<Tuple<atzyw, long>>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref qmnrq, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Backed by tawix. It stays null until the first add succeeds and goes back to null after the
    /// last handler is removed, so code reading it must check for null.
    /// </summary>
    public event EventHandler<vwgpy<atzyw>> ozutk
    {
        add
        {
            EventHandler<vwgpy<atzyw>>? eventHandler = tawix;
            EventHandler<vwgpy<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<atzyw>>? eventHandler3 = (EventHandler<vwgpy<atzyw>>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref tawix, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<vwgpy<atzyw>>? eventHandler = tawix;
            EventHandler<vwgpy<atzyw>>? eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<vwgpy<atzyw>>? eventHandler3 = (EventHandler<vwgpy<atzyw>>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref tawix, eventHandler3, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }
}
