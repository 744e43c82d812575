/*
 * Implements the add and remove accessors for twenty-one events, each with its own delegate field,
 * so handlers can be subscribed and unsubscribed from any thread without a lock. Every accessor
 * runs the same loop: read the field, build a new delegate with Delegate.Combine or
 * Delegate.Remove, and publish it with Interlocked.CompareExchange, retrying if another thread
 * changed the field in the meantime. The events differ only in which field they update and in
 * their payload. The payload is vwgpy or ValueEventArgs wrapping atzyw, or a tuple of atzyw with a
 * bool, a string, a kpyfk or another atzyw.
 */
namespace sjqkt;

internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, System.IDisposable, yopcn, sbewc, efvtg, System.IEquatable<swytz>
{
    /// <summary>
    /// Handlers take vwgpy&lt;atzyw&gt; and are kept in jabkk. In this file, only the two accessors
    /// below write that field.
    /// </summary>
    public event System.EventHandler<vwgpy<atzyw>> llfdj
    {
        // Adding a handler never blocks. A thread that loses a race with another subscriber just
        // runs the loop again from the newer list.
        add
        {
            // h2 is the value the loop expects to find in the field, and h1 is the value last seen
            // there. They are kept apart because CompareExchange reports success only by returning
            // that same reference.
            System.EventHandler<vwgpy<atzyw>> h2;
            // The field is read once before the loop to make the first guess. After a failed
            // exchange, the guess comes from the exchange's return value, not from a fresh read.
            System.EventHandler<vwgpy<atzyw>> h1 = jabkk;
            // The loop ends only when the exchange returned exactly h2. The cast to object makes
            // this a reference test. Delegate equality compares targets and methods, so it could
            // end the loop on an equal but different delegate that h3 never replaced.
            do
            {
                h2 = h1;
                // Delegate.Combine leaves h2 untouched and builds a new delegate whose invocation
                // list is h2's followed by value. A thread already invoking the old list is
                // therefore unaffected. With h2 null the result is value itself, and adding the
                // same handler twice lists it twice.
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Combine(h2, value);
                // CompareExchange stores h3 only if jabkk still holds h2, and it returns whatever
                // the field held. Example: jabkk holds A and this thread wants A+B, but another
                // thread stored A+C first. The call returns A+C, the loop retries from A+C and
                // stores A+C+B, so neither subscription is lost.
                h1 = System.Threading.Interlocked.CompareExchange(ref jabkk, h3, h2);
            } while ((object)h1 != h2);
        }
        // Unsubscribing runs the same retry loop on jabkk but shrinks the list instead of growing
        // it.
        remove
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = jabkk;
            do
            {
                h2 = h1;
                // Delegate.Remove drops the last occurrence of value's invocation list, so with
                // A+B+A removing A leaves A+B. If value is not subscribed the result is h2 itself.
                // Removing the only handler yields null, which puts the field back in its
                // no-subscriber state.
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Remove(h2, value);
                // When value was not subscribed, h3 is h2. The exchange writes the same reference
                // back, which counts as success and ends the loop after one pass.
                h1 = System.Threading.Interlocked.CompareExchange(ref jabkk, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Handlers get ValueEventArgs carrying an atzyw and bool pair. The list is kept in xmtsa.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> kxexw
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h1 = xmtsa;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>>)System.Delegate.Combine(h2, value);
                // A failed exchange only throws away h3. The number of retries has no bound, so
                // heavy concurrent subscription simply repeats the loop until one exchange lands.
                h1 = System.Threading.Interlocked.CompareExchange(ref xmtsa, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h1 = xmtsa;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>>)System.Delegate.Remove(h2, value);
                // Delegate.Remove matches by target and method, so the handler passed here must
                // refer to the same method and target as the one that was added.
                h1 = System.Threading.Interlocked.CompareExchange(ref xmtsa, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Uses the same payload type as kxexw but a separate field, dluxm, so subscribing to one never
    /// changes the other's list.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> yjynb
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h1 = dluxm;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>>)System.Delegate.Combine(h2, value);
                // Because a new delegate is built on every pass, a handler list read from dluxm by
                // another thread stays complete and unchanged while this loop runs.
                h1 = System.Threading.Interlocked.CompareExchange(ref dluxm, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h1 = dluxm;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, bool>>>)System.Delegate.Remove(h2, value);
                // If another thread adds to dluxm while this one removes, the thread whose
                // exchange fails applies its change on top of the other's result, so both changes
                // survive.
                h1 = System.Threading.Interlocked.CompareExchange(ref dluxm, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Like llfdj, this event passes a bare atzyw wrapped in vwgpy. Its list lives in osftr.
    /// </summary>
    public event System.EventHandler<vwgpy<atzyw>> tjfcc
    {
        add
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = osftr;
            do
            {
                h2 = h1;
                // A null value makes Combine return h2, so the exchange writes the same list back
                // and the event is unchanged.
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref osftr, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = osftr;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref osftr, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Handlers receive ValueEventArgs&lt;atzyw&gt; and are stored in blrqm. A null in that field
    /// means no subscribers, because Combine and Remove treat null as an empty list.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<atzyw>> wkncq
    {
        add
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = blrqm;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref blrqm, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = blrqm;
            do
            {
                h2 = h1;
                // If blrqm is null when remove runs, Delegate.Remove returns null, the exchange
                // succeeds at once and nothing changes.
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref blrqm, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Has the same payload as wkncq but keeps its list in owtzu. One method can be subscribed to
    /// both events and must then be removed from each one separately.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<atzyw>> rwfvp
    {
        add
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = owtzu;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref owtzu, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = owtzu;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Remove(h2, value);
                // The exchange compares owtzu by reference, so any write to the field between the
                // read and the exchange counts as a change and forces a retry.
                h1 = System.Threading.Interlocked.CompareExchange(ref owtzu, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Handlers receive vwgpy wrapping a string and atzyw pair, stored in gzyql.
    /// </summary>
    public event System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> atmdq
    {
        add
        {
            System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h1 = gzyql;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<string, atzyw>>>)System.Delegate.Combine(h2, value);
                // A successful exchange publishes the whole new list in one reference write. A
                // reader of gzyql sees either the old list or the new one, never a partly built
                // one.
                h1 = System.Threading.Interlocked.CompareExchange(ref gzyql, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h1 = gzyql;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<System.Tuple<string, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<string, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref gzyql, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// This is the only event whose argument wraps a Tuple&lt;string, atzyw&gt; in ValueEventArgs.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> qrevv
    {
        // Adding to qrevv updates aaajh. That field is separate from gzyql, so this event and
        // atmdq keep independent lists even though both carry a string and an atzyw.
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h1 = aaajh;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref aaajh, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h1 = aaajh;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<string, atzyw>>>)System.Delegate.Remove(h2, value);
                // As in the other remove accessors, removing a handler that was added several
                // times takes out only its last occurrence, so the remaining copies still run.
                h1 = System.Threading.Interlocked.CompareExchange(ref aaajh, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Carries a pair of atzyw values inside ValueEventArgs. Handlers are kept in frjai.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> myosm
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = frjai;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                // Adding a multicast delegate appends all of its entries in order. Removing it
                // later works only if that same sequence still appears in frjai's list.
                h1 = System.Threading.Interlocked.CompareExchange(ref frjai, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = frjai;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref frjai, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// One of four vwgpy&lt;atzyw&gt; events here, with llfdj, tjfcc and vmnrr. Each keeps its own
    /// field, which here is kwphz.
    /// </summary>
    public event System.EventHandler<vwgpy<atzyw>> mxppz
    {
        add
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = kwphz;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref kwphz, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = kwphz;
            do
            {
                h2 = h1;
                // A loop pass does not modify kwphz unless its exchange succeeds, so if a pass
                // fails the field still holds the other thread's list.
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref kwphz, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Passes an atzyw and kpyfk pair in ValueEventArgs. Handlers live in ndbjm.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> ebver
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h1 = ndbjm;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref ndbjm, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h1 = ndbjm;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref ndbjm, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Same atzyw and kpyfk payload as ebver, but stored in aymca, so the two lists change
    /// independently.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> saniz
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h1 = aymca;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>>)System.Delegate.Combine(h2, value);
                // The combined list in aymca keeps subscription order: handlers added first are
                // first in the invocation list.
                h1 = System.Threading.Interlocked.CompareExchange(ref aymca, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h1 = aymca;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, kpyfk>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref aymca, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Handlers receive vwgpy wrapping two atzyw values and are kept in juvxk. twrsf has the same
    /// handler type with its own field.
    /// </summary>
    public event System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> ryvir
    {
        add
        {
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h1 = juvxk;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref juvxk, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h1 = juvxk;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref juvxk, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// The only event here whose tuple has three items: a kpyfk followed by two atzyw values. zeybd
    /// holds its handlers.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> edzlr
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h1 = zeybd;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                // zeybd is changed only through the exchange, so the tuple-typed handlers are
                // added with the same guarantees as every other event in this class.
                h1 = System.Threading.Interlocked.CompareExchange(ref zeybd, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h1 = zeybd;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<kpyfk, atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref zeybd, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// ValueEventArgs of two atzyw values, kept in fjpdw. myosm, rpazg and tszpu share this handler
    /// type but each has its own field.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> necft
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = fjpdw;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref fjpdw, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = fjpdw;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref fjpdw, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// A vwgpy pair-of-atzyw event backed by wmrif, with the same handler type as ryvir.
    /// </summary>
    public event System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> twrsf
    {
        add
        {
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h1 = wmrif;
            do
            {
                h2 = h1;
                // Combine is called with h2 from the current pass, not the earlier read of wmrif.
                // A retry therefore never drops a handler that another thread added between
                // passes.
                System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref wmrif, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h1 = wmrif;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<vwgpy<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref wmrif, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Another ValueEventArgs pair-of-atzyw event. Its list is iwabv.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> rpazg
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = iwabv;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref iwabv, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = iwabv;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                // Removal from iwabv ends when the exchange returns h2. A concurrent remove of the
                // same handler makes this pass retry, and the retry then finds the handler already
                // gone or removes another copy.
                h1 = System.Threading.Interlocked.CompareExchange(ref iwabv, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Same handler type as necft and rpazg, stored in jssop.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> tszpu
    {
        add
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = jssop;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref jssop, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h2;
            System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h1 = jssop;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>> h3 = (System.EventHandler<ValueEventArgs<System.Tuple<atzyw, atzyw>>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref jssop, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// The last vwgpy&lt;atzyw&gt; event in this file. Its handlers are kept in lqaxb.
    /// </summary>
    public event System.EventHandler<vwgpy<atzyw>> vmnrr
    {
        add
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = lqaxb;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Combine(h2, value);
                // An exchange that fails after Combine returned h2 unchanged (value null) still
                // retries, because another thread changed lqaxb. The next pass then writes that
                // thread's list back unchanged.
                h1 = System.Threading.Interlocked.CompareExchange(ref lqaxb, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<vwgpy<atzyw>> h2;
            System.EventHandler<vwgpy<atzyw>> h1 = lqaxb;
            do
            {
                h2 = h1;
                System.EventHandler<vwgpy<atzyw>> h3 = (System.EventHandler<vwgpy<atzyw>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref lqaxb, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// Handlers take ValueEventArgs&lt;atzyw&gt; and are kept in fsokd.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<atzyw>> gqiky
    {
        add
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = fsokd;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Combine(h2, value);
                // Each successful add replaces fsokd with a fresh delegate object. Code that saved
                // the earlier reference still holds the earlier list.
                h1 = System.Threading.Interlocked.CompareExchange(ref fsokd, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = fsokd;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Remove(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref fsokd, h3, h2);
            } while ((object)h1 != h2);
        }
    }

    /// <summary>
    /// One of four ValueEventArgs&lt;atzyw&gt; events, with wkncq, rwfvp and gqiky. cefdq holds its
    /// list.
    /// </summary>
    public event System.EventHandler<ValueEventArgs<atzyw>> vcluy
    {
        add
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = cefdq;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Combine(h2, value);
                h1 = System.Threading.Interlocked.CompareExchange(ref cefdq, h3, h2);
            } while ((object)h1 != h2);
        }
        remove
        {
            System.EventHandler<ValueEventArgs<atzyw>> h2;
            System.EventHandler<ValueEventArgs<atzyw>> h1 = cefdq;
            do
            {
                h2 = h1;
                System.EventHandler<ValueEventArgs<atzyw>> h3 = (System.EventHandler<ValueEventArgs<atzyw>>)System.Delegate.Remove(h2, value);
                // Once the last handler is removed, cefdq holds null again, which is the same
                // state it is in before anything subscribes.
                h1 = System.Threading.Interlocked.CompareExchange(ref cefdq, h3, h2);
            } while ((object)h1 != h2);
        }
    }
}
