/*
 * Builds data-flow blocks as bdfrr<TInput, TOutput, TState> instances from transform delegates of
 * many shapes, and exposes two shared yjpsb option presets. Each factory returns the same
 * rslgo<vqdtk<TInput>, vqdtk<TOutput>> type, so callers can connect blocks whether the transform
 * works on single items or on whole vqdtk batches. Stateless variants adapt the caller's delegate
 * through bqpzs.jechf (async) or bqpzs.dowqu (synchronous) and fix TState to object, then reuse
 * the stateful path. Filtered variants pass a predicate that always sees the whole vqdtk<TInput>
 * batch plus an nstyk value, even when the transform handles single items.
 */
namespace fkshw
{
    /// <summary>
    /// Naming follows source-to-result shape: ItemTo takes one TInput and BatchTo takes
    /// vqdtk&lt;TInput&gt;, while ToItem and ToBatch say whether the transform yields TOutput or
    /// vqdtk&lt;TOutput&gt;. Stateful transforms get the current TState and return a tfmxb pairing
    /// the next TState with the result. Context variants add an nstyk argument.
    /// </summary>
    internal static class BlockFactory
    {
        /// <summary>
        /// The base stateful batch factory, and the target of BatchToBatchAsync below; the
        /// transform goes straight to the bdfrr constructor.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulAsync<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchAsync<TInput, TOutput>(System.Func<vqdtk<TInput>, System.Threading.Tasks.Task<vqdtk<TOutput>>> transform, params chqkq<vqdtk<TOutput>>[] targets)
        {
            // By type inference, jechf must return a Func<vqdtk<TInput>, object,
            // Task<tfmxb<object, vqdtk<TOutput>>>>, so the stateless delegate enters the stateful
            // overload with object as TState.
            return BatchToBatchStatefulAsync<TInput, TOutput, object>(bqpzs.jechf<vqdtk<TInput>, vqdtk<TOutput>>(transform));
        }
        /// <summary>
        /// Unlike BatchToBatchStatefulAsyncFiltered below, the transform here also receives nstyk.
        /// Both transform and filter go to the two-argument bdfrr constructor.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulContextAsyncFiltered<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulAsyncFiltered<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        /// <summary>
        /// Stateless filtered form: the transform is adapted with jechf and the filter is passed
        /// through unchanged to BatchToBatchStatefulAsyncFiltered.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchAsyncFiltered<TInput, TOutput>(System.Func<vqdtk<TInput>, System.Threading.Tasks.Task<vqdtk<TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return BatchToBatchStatefulAsyncFiltered<TInput, TOutput, object>(bqpzs.jechf<vqdtk<TInput>, vqdtk<TOutput>>(transform), filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulContextAsyncWithTargets<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform, params chqkq<vqdtk<TOutput>>[] targets)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        /// <summary>
        /// Each item is transformed individually with its state, while the filter still decides on
        /// the whole incoming batch.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemStatefulAsyncFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter, params chqkq<vqdtk<TOutput>>[] targets)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemAsyncFiltered<TInput, TOutput>(System.Func<TInput, System.Threading.Tasks.Task<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            // System.Array.Empty supplies the params argument as a cached zero-length array, so no
            // array is allocated per call.
            return ItemToItemStatefulAsyncFiltered<TInput, TOutput, object>(bqpzs.jechf<TInput, TOutput>(transform), filter, System.Array.Empty<chqkq<vqdtk<TOutput>>>());
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemStatefulAsync<TInput, TOutput, TState>(System.Func<TInput, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        /// <summary>
        /// The options overloads hand a yjpsb straight to bdfrr; BlockOptionPresets.Primary or
        /// Secondary can be passed here.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemStatefulAsyncWithOptions<TInput, TOutput, TState>(System.Func<TInput, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, yjpsb options)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, options);
        }
        /// <summary>
        /// With object as TState, the adapted delegate threads an object-typed state value through
        /// each call without the caller seeing it.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemAsync<TInput, TOutput>(System.Func<TInput, System.Threading.Tasks.Task<TOutput>> transform)
        {
            return ItemToItemStatefulAsync<TInput, TOutput, object>(bqpzs.jechf<TInput, TOutput>(transform));
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemAsyncWithOptions<TInput, TOutput>(System.Func<TInput, System.Threading.Tasks.Task<TOutput>> transform, yjpsb options)
        {
            return ItemToItemStatefulAsyncWithOptions<TInput, TOutput, object>(bqpzs.jechf<TInput, TOutput>(transform), options);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemStatefulContextAsync<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        /// <summary>
        /// Item-to-batch lets one TInput expand into a vqdtk&lt;TOutput&gt;, together with the next
        /// state.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulContextAsync<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulContextAsync<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToItemStatefulContextAsyncFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        /// <summary>
        /// Batch-to-item reduces a whole vqdtk&lt;TInput&gt; to one TOutput per call, and the
        /// result type is still a vqdtk&lt;TOutput&gt; block.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemStatefulAsync<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemStatefulAsyncWithOptions<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, yjpsb options)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, options);
        }
        /// <summary>
        /// Same adaptation pattern as ItemToItemAsync, but jechf is instantiated with
        /// vqdtk&lt;TInput&gt; as the input type.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemAsync<TInput, TOutput>(System.Func<vqdtk<TInput>, System.Threading.Tasks.Task<TOutput>> transform)
        {
            return BatchToItemStatefulAsync<TInput, TOutput, object>(bqpzs.jechf<vqdtk<TInput>, TOutput>(transform));
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemStatefulAsyncFiltered<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemAsyncFiltered<TInput, TOutput>(System.Func<vqdtk<TInput>, System.Threading.Tasks.Task<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return BatchToItemStatefulAsyncFiltered<TInput, TOutput, object>(bqpzs.jechf<vqdtk<TInput>, TOutput>(transform), filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemStatefulContextAsync<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        /// <summary>
        /// Batch-in, item-out with both state and context, gated by the batch filter.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToItemStatefulContextAsyncFiltered<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            // This is the only factory here that calls bdfrr with three arguments including an
            // explicit empty chqkq array. The other filtered variants use the two-argument
            // constructor.
            return new bdfrr<TInput, TOutput, TState>(transform, filter, System.Array.Empty<chqkq<vqdtk<TOutput>>>());
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulContextAsyncFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulAsync<TInput, TOutput, TState>(System.Func<TInput, TState, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchAsync<TInput, TOutput>(System.Func<TInput, System.Threading.Tasks.Task<vqdtk<TOutput>>> transform)
        {
            return ItemToBatchStatefulAsync<TInput, TOutput, object>(bqpzs.jechf<TInput, vqdtk<TOutput>>(transform));
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulAsyncFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, System.Threading.Tasks.Task<tfmxb<TState, vqdtk<TOutput>>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        /// <summary>
        /// From here on, transforms return tfmxb directly rather than a Task, so they run
        /// synchronously inside the block.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulContextFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, tfmxb<TState, vqdtk<TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        /// <summary>
        /// Synchronous counterpart of BatchToBatchStatefulContextAsyncFiltered, taking the same
        /// filter shape.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchStatefulContextFiltered<TInput, TOutput, TState>(System.Func<vqdtk<TInput>, TState, nstyk, tfmxb<TState, vqdtk<TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulFiltered<TInput, TOutput, TState>(System.Func<TInput, TState, tfmxb<TState, vqdtk<TOutput>>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, filter);
        }
        /// <summary>
        /// With no caller filter, itybj.gvoav&lt;vqdtk&lt;TInput&gt;&gt;.jyaej fills the second
        /// constructor argument, as it also does in ItemToBatchStatefulContext, ItemToBatch and
        /// ItemToBatchWithOptions.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStateful<TInput, TOutput, TState>(System.Func<TInput, TState, tfmxb<TState, vqdtk<TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, itybj.gvoav<vqdtk<TInput>>.jyaej);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchStatefulContext<TInput, TOutput, TState>(System.Func<TInput, TState, nstyk, tfmxb<TState, vqdtk<TOutput>>> transform)
        {
            return new bdfrr<TInput, TOutput, TState>(transform, itybj.gvoav<vqdtk<TInput>>.jyaej);
        }
        /// <summary>
        /// bqpzs.dowqu turns a plain synchronous transform into a form bdfrr accepts with object as
        /// TState. The same call covers both item and batch inputs because dowqu is generic over
        /// the delegate's parameter types.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchFiltered<TInput, TOutput>(System.Func<vqdtk<TInput>, vqdtk<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), filter);
        }
        /// <summary>
        /// Three-argument form: adapted transform, caller filter, then options.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> BatchToBatchFilteredWithOptions<TInput, TOutput>(System.Func<vqdtk<TInput>, vqdtk<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter, yjpsb options)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), filter, options);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchFiltered<TInput, TOutput>(System.Func<TInput, vqdtk<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), filter);
        }
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchFilteredWithOptions<TInput, TOutput>(System.Func<TInput, vqdtk<TOutput>> transform, System.Func<vqdtk<TInput>, nstyk, bool> filter, yjpsb options)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), filter, options);
        }
        /// <summary>
        /// Synchronous stateless item-to-batch with the same jyaej value in place of a filter used
        /// by ItemToBatchStateful.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatch<TInput, TOutput>(System.Func<TInput, vqdtk<TOutput>> transform)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), itybj.gvoav<vqdtk<TInput>>.jyaej);
        }
        /// <summary>
        /// Same as ItemToBatch with a yjpsb options value added as the third argument.
        /// </summary>
        public static rslgo<vqdtk<TInput>, vqdtk<TOutput>> ItemToBatchWithOptions<TInput, TOutput>(System.Func<TInput, vqdtk<TOutput>> transform, yjpsb options)
        {
            return new bdfrr<TInput, TOutput, object>(bqpzs.dowqu(transform), itybj.gvoav<vqdtk<TInput>>.jyaej, options);
        }
        /// <summary>
        /// Not a bdfrr factory: it builds a vgwge from an mlliz source and a handler that takes a
        /// vqdtk&lt;liove&gt; batch plus nstyk and completes with an int. The ownsSource flag is
        /// passed through unchanged, so the vgwge constructor decides what owning the source means.
        /// </summary>
        public static vgwge CreateConsumer(mlliz source, System.Func<vqdtk<liove>, nstyk, System.Threading.Tasks.Task<int>> handler, cwwdb settings, uuvpd mode, bool ownsSource)
        {
            return new vgwge(source, handler, settings, mode, ownsSource);
        }
        /// <summary>
        /// Wraps an existing pkdoz in a new fhiwt; each call creates a separate wrapper around the
        /// same inner instance.
        /// </summary>
        public static fhiwt Wrap(pkdoz inner)
        {
            return new fhiwt(inner);
        }
    }
    /// <summary>
    /// Holds two preconfigured yjpsb values for the options overloads of BlockFactory.
    /// </summary>
    internal class BlockOptionPresets
    {
        /// <summary>
        /// The private constructor blocks instantiation, so the presets are reached only through
        /// the static properties.
        /// </summary>
        private BlockOptionPresets()
        {
        }
        /// <summary>
        /// Returns the same cached instance on every access rather than building a new yjpsb, so
        /// all callers share one object.
        /// </summary>
        public static yjpsb Primary
        {
            get
            {
                return primary;
            }
        }
        public static yjpsb Secondary
        {
            get
            {
                return secondary;
            }
        }
        /// <summary>
        /// Static readonly initializers run once before the first use of the class, so the getters
        /// never return null. Both presets pass uyxuk.dagsp and true, and differ only in the bqdmj
        /// first argument.
        /// </summary>
        private static readonly yjpsb primary = new yjpsb(bqdmj.nrrek, uyxuk.dagsp, true);
        /// <summary>
        /// Changing any shared argument here affects every block built with Secondary, since the
        /// instance is created once and reused.
        /// </summary>
        private static readonly yjpsb secondary = new yjpsb(bqdmj.bfzyw, uyxuk.dagsp, true);
    }
}
