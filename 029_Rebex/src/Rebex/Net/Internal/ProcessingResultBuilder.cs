/*
 * Immutable pairing of a state with either one output or a sequence of outputs. The WithState
 * helpers create it, and Success reads only its single Output.
 */
namespace Rebex.Net.Internal
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A default(ProcessingResultBuilder) has BuildOutput and HasOutput false and a null Outputs.
    /// Both constructors set BuildOutput to true.
    /// </summary>
    internal struct ProcessingResultBuilder<TState, TOutput>
    {
        [SkipLogging]
        private IEnumerable<TOutput> outputs_;

        [SkipLogging]
        private TState state_;

        [SkipLogging]
        private bool buildOutput_;

        [SkipLogging]
        private bool hasOutput_;

        [SkipLogging]
        private TOutput singleOutput_;

        /// <summary>
        /// A null sequence throws. HasOutput stays false and Output stays default, so callers must
        /// read Outputs instead.
        /// </summary>
        public ProcessingResultBuilder(TState state, IEnumerable<TOutput> outputs)
        {
            if (outputs == null)
                throw new ArgumentNullException("outputs");

            state_ = state;
            outputs_ = outputs;

            buildOutput_ = true;
            hasOutput_ = false;
            singleOutput_ = default(TOutput);
        }

        /// <summary>
        /// The single output is not checked and may be default or null. Outputs is left null.
        /// </summary>
        public ProcessingResultBuilder(TState state, TOutput output)
        {
            state_ = state;
            singleOutput_ = output;

            buildOutput_ = true;
            hasOutput_ = true;
            outputs_ = null;
        }

        public bool HasOutput { get { return hasOutput_;  } }

        public TOutput Output { get { return singleOutput_; } }
        
        public IEnumerable<TOutput> Outputs { get { return outputs_; } }

        public TState State { get { return state_; } }

        public bool BuildOutput { get { return buildOutput_; } }
    }
}
