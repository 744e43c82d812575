/*
 * Answers user lookups by casting the inner snuoo to dylmi and forwarding each call to it. The
 * changing calls do nothing: madac and kdruq ignore their user, and hlmcb always returns false.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace rnvax
{
    public class qyerb : snuoo, dylmi
    {
        private readonly snuoo inner;
        /// <summary>
        /// The cast to dylmi runs on every call, so an inner that isn't a dylmi throws
        /// InvalidCastException there, not here.
        /// </summary>
        public qyerb(snuoo inner) => this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
        public cukzv this[string username] => ((dylmi)inner)[username];
        public int ercyy() => ((dylmi)inner).ercyy();
        public bool rqzvv(string username) => ((dylmi)inner).rqzvv(username);
        public void madac(cukzv user) { }
        public IReadOnlyCollection<cukzv> lvzie() => ((dylmi)inner).lvzie();
        public bool walre(string username, [NotNullWhen(true)] out cukzv? user) => ((dylmi)inner).walre(username, out user);
        public bool hlmcb(string username) => false;
        public void kdruq(cukzv user) { }
    }
}
