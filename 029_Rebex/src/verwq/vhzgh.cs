namespace verwq
{
    #region Using Directives
    using System;
    #endregion

    #region vhzgh
    /// <summary>
    /// A set of helper methods for working with tunnel handlers.
    /// </summary>
    internal static class vhzgh
    {
        #region Methods

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> vjinr<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate)
        {
            // Delegate receives the wrapped input and the state but not the context; the state
            // returned with each result is carried to the next call.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> dkfko<TInput, TOutput>(System.Func<ududb<TInput>, kpqvs<ududb<TOutput>>> translationDelegate, params vkjqa<ududb<TOutput>>[] generators)
        {
            // The stateless delegate is adapted to the stateful signature with object as the state
            // type, so it reuses the stateful path in vjinr.
            return vjinr<TInput, TOutput, object>(ddhho.ekjhi<ududb<TInput>, ududb<TOutput>>(translationDelegate));
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> qrzfi<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Delegate also receives the context; disposeState is consulted with the input and
            // context to decide whether the state is released.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> zeuwt<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Same shape as vjinr, with a caller-supplied disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> tkuxt<TInput, TOutput>(System.Func<ududb<TInput>, kpqvs<ududb<TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Stateless form of zeuwt: the delegate is adapted to an object-typed state before
            // being handed on, keeping disposeState unchanged.
            return zeuwt<TInput, TOutput, object>(ddhho.ekjhi<ududb<TInput>, ududb<TOutput>>(translationDelegate), disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> ltjco<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate, params vkjqa<ududb<TOutput>>[] generators)
        {
            // Delegate receives the wrapped input, the state and the context; no disposeState
            // predicate is supplied here.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> swxqy<TInput, TOutput, TState>(System.Func<TInput, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState, params vkjqa<ududb<TOutput>>[] generators)
        {
            // Delegate receives the unwrapped input value rather than the wrapped one, together
            // with the state.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        public static rdjqj<ududb<TInput>, ududb<TOutput>> miwvj<TInput, TOutput>(System.Func<TInput, kpqvs<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Stateless adapter over swxqy with object as the state type; an empty array is passed
            // so the params argument is never null.
            return swxqy<TInput, TOutput, object>(ddhho.ekjhi<TInput, TOutput>(translationDelegate), disposeState, new vkjqa<ududb<TOutput>>[0]);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> gnpgq<TInput, TOutput, TState>(System.Func<TInput, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate)
        {
            // Unwrapped input, stateful delegate, no context and no disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> zlgww<TInput, TOutput, TState>(System.Func<TInput, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate, kpuzs log)
        {
            // As gnpgq, but with an explicit log setting instead of the handler's own.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, log);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> ahyho<TInput, TOutput>(System.Func<TInput, kpqvs<TOutput>> translationDelegate)
        {
            // Stateless form of gnpgq; the delegate is adapted to an object-typed state.
            return gnpgq<TInput, TOutput, object>(ddhho.ekjhi<TInput, TOutput>(translationDelegate));
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> kokuf<TInput, TOutput>(System.Func<TInput, kpqvs<TOutput>> translationDelegate, kpuzs log)
        {
            // Stateless form of zlgww; the log setting is passed through unchanged.
            return zlgww<TInput, TOutput, object>(ddhho.ekjhi<TInput, TOutput>(translationDelegate), log);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> jbcvw<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> translationDelegate)
        {
            // Unwrapped input with context; the delegate yields an unwrapped output that is
            // carried with the state.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> tuihw<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate)
        {
            // Unwrapped input with context; the delegate yields an already wrapped output.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> qiznn<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate)
        {
            // Wrapped input with context; the delegate yields a wrapped output.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> gvngt<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // As jbcvw, with a caller-supplied disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> anmgn<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate)
        {
            // Wrapped input without context; the delegate yields an unwrapped output.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> lxqbn<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate, kpuzs log)
        {
            // As anmgn, with an explicit log setting.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, log);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> xycpz<TInput, TOutput>(System.Func<ududb<TInput>, kpqvs<TOutput>> translationDelegate)
        {
            // Stateless form of anmgn; the delegate is adapted to an object-typed state.
            return anmgn<TInput, TOutput, object>(ddhho.ekjhi<ududb<TInput>, TOutput>(translationDelegate));
        }

        /// <summary>
        /// Wrapped input without context and unwrapped output, with a disposeState predicate.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> eltkx<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, kpqvs<tkfag<TState, TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // The state type is fixed by the caller; stateless callers reach this through fczaf
            // with object.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> fczaf<TInput, TOutput>(System.Func<ududb<TInput>, kpqvs<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Stateless form of eltkx; disposeState is passed through unchanged.
            return eltkx<TInput, TOutput, object>(ddhho.ekjhi<ududb<TInput>, TOutput>(translationDelegate), disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> rilti<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> translationDelegate)
        {
            // Wrapped input with context; unwrapped output carried with the state.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> oadaf<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // An empty array is passed explicitly so the constructor always receives a non-null
            // list.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState, new vkjqa<ududb<TOutput>>[0]);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> wpwik<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Unwrapped input with context and a wrapped output, plus a disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> vegtz<TInput, TOutput, TState>(System.Func<TInput, TState, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate)
        {
            // Unwrapped input without context; the delegate yields a wrapped output.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> sgjni<TInput, TOutput>(System.Func<TInput, kpqvs<ududb<TOutput>>> translationDelegate)
        {
            // Stateless form of vegtz; the delegate is adapted to an object-typed state.
            return vegtz<TInput, TOutput, object>(ddhho.ekjhi<TInput, ududb<TOutput>>(translationDelegate));
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> ucdjo<TInput, TOutput, TState>(System.Func<TInput, TState, kpqvs<tkfag<TState, ududb<TOutput>>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // As vegtz, with a caller-supplied disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> xomav<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, tkfag<TState, ududb<TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // The delegate returns its state and output directly rather than through kpqvs.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> dmwty<TInput, TOutput, TState>(System.Func<ududb<TInput>, TState, jaoyx, tkfag<TState, ududb<TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // As xomav, but the delegate receives the wrapped input.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> wubkd<TInput, TOutput, TState>(System.Func<TInput, TState, tkfag<TState, ududb<TOutput>>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Direct-result delegate without context, plus a disposeState predicate.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> pplzb<TInput, TOutput, TState>(System.Func<TInput, TState, tkfag<TState, ududb<TOutput>>> translationDelegate)
        {
            // The shared default xgese.zoyze predicate stands in for a caller-supplied
            // disposeState.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, xgese.zoyze<ududb<TInput>>.dogwy);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> avfam<TInput, TOutput, TState>(System.Func<TInput, TState, jaoyx, tkfag<TState, ududb<TOutput>>> translationDelegate)
        {
            // As pplzb, but the delegate also receives the context.
            return new nwkoe<TInput, TOutput, TState>(translationDelegate, xgese.zoyze<ududb<TInput>>.dogwy);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> lzylo<TInput, TOutput>(System.Func<ududb<TInput>, ududb<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // A plain synchronous function is adapted by eonwc to the stateful shape with object
            // as the state type.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<ududb<TInput>, ududb<TOutput>>(translationDelegate), disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> mxtmh<TInput, TOutput>(System.Func<ududb<TInput>, ududb<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState, kpuzs log)
        {
            // As lzylo, with an explicit log setting.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<ududb<TInput>, ududb<TOutput>>(translationDelegate), disposeState, log);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> hcvmh<TInput, TOutput>(System.Func<TInput, ududb<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState)
        {
            // Unwrapped input adapted by eonwc; the function itself already returns a wrapped
            // output.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<TInput, ududb<TOutput>>(translationDelegate), disposeState);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> jinvc<TInput, TOutput>(System.Func<TInput, ududb<TOutput>> translationDelegate, System.Func<ududb<TInput>, jaoyx, bool> disposeState, kpuzs log)
        {
            // As hcvmh, with an explicit log setting.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<TInput, ududb<TOutput>>(translationDelegate), disposeState, log);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>        
        public static rdjqj<ududb<TInput>, ududb<TOutput>> yfyjs<TInput, TOutput>(System.Func<TInput, ududb<TOutput>> translationDelegate)
        {
            // No disposeState is given, so the shared default predicate is used.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<TInput, ududb<TOutput>>(translationDelegate), xgese.zoyze<ududb<TInput>>.dogwy);
        }

        /// <summary>
        /// Creates a translation tunnel handler of the given function.
        /// </summary>
        public static rdjqj<ududb<TInput>, ududb<TOutput>> frein<TInput, TOutput>(System.Func<TInput, ududb<TOutput>> translationDelegate, kpuzs log)
        {
            // As yfyjs, with an explicit log setting.
            return new nwkoe<TInput, TOutput, object>(ddhho.eonwc<TInput, ududb<TOutput>>(translationDelegate), xgese.zoyze<ududb<TInput>>.dogwy, log);
        }

        /// <summary>
        /// Creates a new <see cref="yzyjl"/>.
        /// </summary>
        public static yzyjl bjlnk(xisai handshakeAction, vkjqa<ududb<ujhha>> generator, srnlu config, jjtin log)
        {
            // Arguments are passed to the constructor in the same order and without checks.
            return new yzyjl(handshakeAction, generator, config, log);
        }

        /// <summary>
        /// Creates a new <see cref="qkapx"/>.
        /// </summary>
        public static qkapx dnkel(hieii tunnel)
        {
            // Thin factory kept alongside the tunnel handler factories.
            return new qkapx(tunnel);
        }

        #endregion
    }
    #endregion
}
