/*
 * Keeps bxnyo objects in a dictionary keyed by each object's own rzyyy, and supports adding,
 * lookup, a presence test and enumeration. uxtpu disposes every stored entry and empties the
 * dictionary. kxjuh does the same through Dispose(true) and then sets the disposed flag, after
 * which each member calls bhymh.yxzar before touching the dictionary.
 */
using System;
using System.Collections.Generic;

namespace niwbg
{
    internal class rgafi
    {
        private bool _isDisposed;
        private readonly IDictionary<vydah, bxnyo> _keysForNamedGroup;

        public rgafi()
        {
            _keysForNamedGroup = new Dictionary<vydah, bxnyo>();
        }

        public System.Collections.Generic.IEnumerable<bxnyo> jowhl
        {
            get
            {
                ThrowIfDisposed();
                return _keysForNamedGroup.Values;
            }
        }

        public void vsnmy(bxnyo keysForNamedGroup)
        {
            ThrowIfDisposed();
            if (keysForNamedGroup == null)
            {
                throw new ArgumentNullException("keysForNamedGroup");
            }

            // Dictionary.Add throws ArgumentException if an entry with the same rzyyy is already
            // stored.
            _keysForNamedGroup.Add(keysForNamedGroup.rzyyy, keysForNamedGroup);
        }

        public bxnyo ufdzv(vydah namedGroup)
        {
            ThrowIfDisposed();
            // A missing group is not an error: TryGetValue leaves ret at its default value, and
            // that default is returned.
            _keysForNamedGroup.TryGetValue(namedGroup, out var ret);
            return ret;
        }

        public bool jkocu(vydah namedGroup)
        {
            ThrowIfDisposed();
            return _keysForNamedGroup.ContainsKey(namedGroup);
        }

        public void uxtpu()
        {
            ThrowIfDisposed();
            qprcj.kptkl(_keysForNamedGroup.Values, keys => keys.Dispose());
            _keysForNamedGroup.Clear();
        }

        public void kxjuh()
        {
            // Dispose(true) runs before the flag is set, so the check inside uxtpu still passes. A
            // second kxjuh call reaches that check with the flag already set.
            Dispose(true);
            _isDisposed = true;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                bhymh.yxzar(GetType());
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                uxtpu();
            }
        }
    }
}
