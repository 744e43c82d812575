/*
 * Helpers that create result builders and chain a step onto a ProcessingResult only when that
 * result did not fail.
 */
namespace Rebex.Net.Internal
{
    using System;
    using System.Collections.Generic;

    internal static class ProcessingResultExtensions
    {
        public static ProcessingResultBuilder<TState, TOutput> WithState<TOutput, TState>(TState state, IEnumerable<TOutput> outputs)
        {
            return new ProcessingResultBuilder<TState, TOutput>(state, outputs);
        }

        public static ProcessingResultBuilder<TState, TOutput> WithState<TOutput, TState>(TState state, TOutput output1)
        {
            return new ProcessingResultBuilder<TState, TOutput>(state, output1);
        }

        /// <summary>
        /// On success, func runs with the value and both arguments, and only the builder's single
        /// Output becomes the result. Its state and Outputs are dropped, and Output is default if
        /// the builder was made from a sequence. On failure, func is skipped and the error is
        /// carried into a result of the new type.
        /// </summary>
        public static ProcessingResult<TRR> Success<TR, TA1, TA2, TRR>(this ProcessingResult<TR> result, Func<TR, TA1, TA2, ProcessingResultBuilder<TA1, ProcessingResult<TRR>>> func, TA1 arg1, TA2 arg2)
        {
            if (!result.IsFailed)
            {
                return func(result.Value, arg1, arg2).Output;
            }
            return new ProcessingResult<TRR>(result.Error);
        }
    }
}
