/*
 * Holds one of two authentication settings fixed at construction: either a provider, or a
 * non-empty list of additional method names with uqwct set to true. The setters are private, so
 * nothing changes afterwards, and whichever constructor is not used leaves its properties null or
 * false.
 */
using System;
using System.Collections.Generic;
namespace kjxap
{
    internal class xnjrg
    {
        private xadie provider;
        private System.Boolean requiresAdditionalMethods;
        private System.Collections.Generic.IEnumerable<System.String> additionalMethods;
        public xadie caout
        {
            get
            {
                return provider;
            }
            private set
            {
                provider = value;
            }
        }
        public System.Boolean uqwct
        {
            get
            {
                return requiresAdditionalMethods;
            }
            private set
            {
                requiresAdditionalMethods = value;
            }
        }
        public System.Collections.Generic.IEnumerable<System.String> loftv
        {
            get
            {
                return additionalMethods;
            }
            private set
            {
                additionalMethods = value;
            }
        }
        public xnjrg(xadie provider)
        {
            if (provider == null)
            {
                throw new System.ArgumentNullException("provider");
            }
            caout = provider;
        }
        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to it show through
        /// loftv. Null and empty lists both throw before any property is set.
        /// </summary>
        public xnjrg(System.Collections.Generic.IList<System.String> additionalAuthenticationMethods)
        {
            if (additionalAuthenticationMethods == null)
            {
                throw new System.ArgumentNullException("additionalAuthenticationMethods");
            }
            if (additionalAuthenticationMethods.Count == 0)
            {
                throw new System.ArgumentException("No additional authentication method specified.");
            }
            loftv = additionalAuthenticationMethods;
            uqwct = true;
        }
    }
}
