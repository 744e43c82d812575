/*
 * Exposes seventeen events whose add and remove accessors update their backing delegate fields
 * without a lock. Each accessor uses a compare-and-swap retry loop, so handlers attached or
 * detached from several threads at once are neither lost nor brought back. Each event has its own
 * field, so the accessors share no state with one another and can be called in any order. Twelve
 * events carry fwdma<...> arguments and five carry hndlh<...>. The wrapped payloads combine ghsrh
 * with a bool, a string, a second ghsrh or a wqmsy value. The loop has the same shape in every
 * accessor, so the notes on ydesg apply to the rest.
 */
namespace aymjo {
    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, System.IDisposable, cukxo, royzz, waxvl, System.IEquatable<aebeg> {
        /// <summary>
        /// ydesg keeps its handlers in ncbzs, and they receive an fwdma wrapping a ghsrh paired
        /// with a bool. The later events repeat these accessors, changing only the field and the
        /// argument type.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> ydesg {
            add {
                // This is a plain read of the field with no barrier. A stale value here costs only
                // an extra pass, because a failed compare-exchange returns the field's real
                // contents, which become the next snapshot.
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> @event = ncbzs;
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> current;
                do {
                    // This is the snapshot of the list this pass expects to replace. It must stay
                    // separate from @event, because @event is overwritten by the compare-exchange
                    // result and the two are compared afterwards.
                    current = @event;
                    // Combine builds a new delegate rather than changing current, so other threads
                    // holding the old list are unaffected. A null current yields value itself, and
                    // a null value yields current. Subscribing the same handler twice appends it
                    // twice, and the new handler is placed after the existing ones in the
                    // invocation list.
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>>)System.Delegate.Combine(current, value);
                    // The exchange stores desired only if ncbzs still holds current, and in every
                    // case returns what the field held. For example, threads A and B both read
                    // null; A's exchange stores hA and returns null, ending its loop. B's exchange
                    // finds hA and returns it, so B retries with current = hA and stores hA+hB.
                    // The loop condition casts to object to test reference identity. Delegate
                    // equality operators compare invocation lists, so they could accept a
                    // different but equal list and drop an update.
                    @event = System.Threading.Interlocked.CompareExchange(ref ncbzs, desired, current);
                } while ((object)@event != (object)current);
            }
            // Detaching follows the same read, build and compare-exchange loop as adding. A
            // concurrent add and remove on ydesg therefore each build on the other's result rather
            // than overwriting it.
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> @event = ncbzs;
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> current;
                do {
                    current = @event;
                    // Remove deletes the last occurrence of value's invocation list from current.
                    // If value is absent or null, the result is current, and removing the only
                    // handler produces null. For example, removing hA from hA+hB+hA leaves hA+hB.
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>>)System.Delegate.Remove(current, value);
                    // If another thread changed ncbzs between the read and this call, the returned
                    // list differs from current and the removal is recomputed against it. A
                    // handler added in the meantime is therefore kept.
                    @event = System.Threading.Interlocked.CompareExchange(ref ncbzs, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// aikjt uses the field fkald and has the same argument type as ydesg, an fwdma around a
        /// ghsrh and bool pair. The two events keep separate lists, so a handler attached to one is
        /// never stored in the other's field.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> aikjt {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> @event = fkald;
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref fkald, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> @event = fkald;
                System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, bool>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref fkald, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// omtuc keeps its handlers in owmnu. It is the first event whose argument is an hndlh
        /// rather than an fwdma, here wrapping a single ghsrh.
        /// </summary>
        public event System.EventHandler<hndlh<ghsrh>> omtuc {
            add {
                System.EventHandler<hndlh<ghsrh>> @event = owmnu;
                System.EventHandler<hndlh<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<ghsrh>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref owmnu, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<hndlh<ghsrh>> @event = owmnu;
                System.EventHandler<hndlh<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<ghsrh>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref owmnu, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// aynht and cekdh below both take an fwdma around a single ghsrh, stored in bsngh and
        /// nhlxv respectively. Their accessors differ only in which field is read and exchanged.
        /// </summary>
        public event System.EventHandler<fwdma<ghsrh>> aynht {
            add {
                System.EventHandler<fwdma<ghsrh>> @event = bsngh;
                System.EventHandler<fwdma<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<ghsrh>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref bsngh, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<ghsrh>> @event = bsngh;
                System.EventHandler<fwdma<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<ghsrh>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref bsngh, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// Both of cekdh's accessors target nhlxv. The initial read and the compare-exchange must
        /// name the same field; otherwise the loop would compare one field's snapshot against
        /// another field's contents.
        /// </summary>
        public event System.EventHandler<fwdma<ghsrh>> cekdh {
            add {
                System.EventHandler<fwdma<ghsrh>> @event = nhlxv;
                System.EventHandler<fwdma<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<ghsrh>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nhlxv, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<ghsrh>> @event = nhlxv;
                System.EventHandler<fwdma<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<ghsrh>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nhlxv, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// yywtl stores its handlers in vfnem. Its hndlh argument wraps a Tuple whose first item is
        /// a string and second a ghsrh, and the Tuple's item properties are read-only.
        /// </summary>
        public event System.EventHandler<hndlh<System.Tuple<string, ghsrh>>> yywtl {
            add {
                System.EventHandler<hndlh<System.Tuple<string, ghsrh>>> @event = vfnem;
                System.EventHandler<hndlh<System.Tuple<string, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<string, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref vfnem, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<hndlh<System.Tuple<string, ghsrh>>> @event = vfnem;
                System.EventHandler<hndlh<System.Tuple<string, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<string, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref vfnem, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// gpsge carries the same string and ghsrh pair as yywtl, but wrapped in fwdma, and keeps
        /// its own list in wqoic.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<string, ghsrh>>> gpsge {
            add {
                System.EventHandler<fwdma<System.Tuple<string, ghsrh>>> @event = wqoic;
                System.EventHandler<fwdma<System.Tuple<string, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<string, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref wqoic, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<string, ghsrh>>> @event = wqoic;
                System.EventHandler<fwdma<System.Tuple<string, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<string, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref wqoic, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// zhsiy, with field dksxt, is one of four events taking an fwdma around two ghsrh values.
        /// ospdw, jatsa and voxpa share this exact delegate type, so a handler method written for
        /// one can be attached to any of them.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> zhsiy {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = dksxt;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref dksxt, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = dksxt;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref dksxt, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// arrpl stores its handlers in wfwit and uses the same hndlh&lt;ghsrh&gt; delegate type as
        /// omtuc, so one method can subscribe to both. Each subscription is tracked and removed
        /// separately in its own field.
        /// </summary>
        public event System.EventHandler<hndlh<ghsrh>> arrpl {
            add {
                System.EventHandler<hndlh<ghsrh>> @event = wfwit;
                System.EventHandler<hndlh<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<ghsrh>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref wfwit, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<hndlh<ghsrh>> @event = wfwit;
                System.EventHandler<hndlh<ghsrh>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<ghsrh>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref wfwit, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// lkyug, stored in sfubj, and qljfi, stored in nlicf, both pass an fwdma around a ghsrh
        /// followed by a wqmsy.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> lkyug {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> @event = sfubj;
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref sfubj, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> @event = sfubj;
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref sfubj, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// Like every remove here, qljfi's remove leaves nlicf equal to its previous list if the
        /// handler was never attached. Detaching an unknown handler therefore changes nothing.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> qljfi {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> @event = nlicf;
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nlicf, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> @event = nlicf;
                System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, wqmsy>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nlicf, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// kwhlc keeps hndlh handlers over two ghsrh values in fmxwc. kqhne further down has the
        /// identical delegate type but its own field, lgzae.
        /// </summary>
        public event System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> kwhlc {
            add {
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> @event = fmxwc;
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref fmxwc, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> @event = fmxwc;
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref fmxwc, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// ezqhc is the only event with a three-item payload: a wqmsy followed by two ghsrh values,
        /// wrapped in fwdma and stored in pcqqg.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>> ezqhc {
            add {
                System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>> @event = pcqqg;
                System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref pcqqg, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>> @event = pcqqg;
                System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<wqmsy, ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref pcqqg, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// ospdw stores its fwdma handlers over two ghsrh values in chgsn.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> ospdw {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = chgsn;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref chgsn, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = chgsn;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref chgsn, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// kqhne writes only to lgzae, so traffic on kwhlc or any other event never makes this loop
        /// retry. A retry happens only when lgzae itself changes between the read and the exchange.
        /// </summary>
        public event System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> kqhne {
            add {
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> @event = lgzae;
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref lgzae, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> @event = lgzae;
                System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<hndlh<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref lgzae, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// jatsa uses nfksa. As with the other events, removing its last handler sets the field
        /// back to null, so nfksa reads as null once every handler has been detached.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> jatsa {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = nfksa;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nfksa, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = nfksa;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref nfksa, desired, current);
                } while ((object)@event != (object)current);
            }
        }
        /// <summary>
        /// voxpa, the last of the four fwdma events over two ghsrh values, stores its handlers in
        /// lnuah.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> voxpa {
            add {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = lnuah;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Combine(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref lnuah, desired, current);
                } while ((object)@event != (object)current);
            }
            remove {
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> @event = lnuah;
                System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>> current;
                do {
                    current = @event;
                    var desired = (System.EventHandler<fwdma<System.Tuple<ghsrh, ghsrh>>>)System.Delegate.Remove(current, value);
                    @event = System.Threading.Interlocked.CompareExchange(ref lnuah, desired, current);
                } while ((object)@event != (object)current);
            }
        }
    }
}
