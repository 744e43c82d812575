/*
 * Wraps an optional jikdl.vorsg so callers can test for cancellation, throw on it and attach
 * callbacks. When no source is held, as in None or a default value, it reports no cancellation and
 * both Register overloads return a default gcurv.
 */
namespace jikdl
{
    using System;
    
    
    // 
    //         Wrapper over CancellationToken that allows customization of the Cancel() and operates
    //         on CancellationTokenSource directly.
    //         
    internal struct CancellationTokenWrapper
    {
        
        /// <summary>
        /// May be null. Every member checks it before use, and null means the wrapper can never
        /// report cancellation.
        /// </summary>
        private readonly jikdl.vorsg source;
        internal CancellationTokenWrapper(jikdl.vorsg cts)
        {
            this.source = cts;
        }
        
        public static jikdl.CancellationTokenWrapper None
        {
            get
            {
                return default(jikdl.CancellationTokenWrapper);
            }
        }
        
        public bool IsCancellationRequested
        {
            get
            {
                return ((this.source != null) 
                            && this.source.dmail);
            }
        }
        
        public bool CanBeCanceled
        {
            get
            {
                return (this.source != null);
            }
        }
        
        /// <summary>
        /// Forwards to kwklh on the source. Without a source the callback is not kept, and the
        /// default gcurv is returned.
        /// </summary>
        public jikdl.gcurv Register(System.Action callback)
        {
            if ((this.source != null))
            {
                return this.source.kwklh(callback);
            }
            return default(jikdl.gcurv);
        }
        
        public jikdl.gcurv Register(System.Action<object> callback, object state)
        {
            if ((this.source != null))
            {
                return this.source.mncey(callback, state);
            }
            return default(jikdl.gcurv);
        }
        
        /// <summary>
        /// Throws jikdl.zegjp only when a source is present and its dmail is true; otherwise it
        /// returns without effect.
        /// </summary>
        public void ThrowIfCancellationRequested()
        {
            if (this.IsCancellationRequested)
            {
                throw new jikdl.zegjp();
            }
        }
    }
}
