using System;
using Rebex;

namespace przdo
{
    internal class ProtocolIdPair
    {
        public ArrayView<byte> First
        {
            get
            {
                return this.first;
            }
            // Setters are private, so the pair can change only inside this class.
            private set
            {
                this.first = value;
            }
        }

        public ArrayView<byte> Second
        {
            get
            {
                return this.second;
            }
            private set
            {
                this.second = value;
            }
        }

        /// <summary>
        /// Both defaults return the shared wahtm values.
        /// </summary>
        public static ArrayView<byte> DefaultFirst
        {
            get
            {
                return wahtm.hbjpu;
            }
        }

        public static ArrayView<byte> DefaultSecond
        {
            get
            {
                return wahtm.wjgwi;
            }
        }

        public ProtocolIdPair(ArrayView<byte> first, ArrayView<byte> second)
        {
            // A first identifier for which IsEmpty is true throws ArgumentNullException before
            // either field is assigned, so no instance ever holds such a First. Second gets no
            // check.
            if (first.IsEmpty)
            {
                throw new ArgumentNullException(gp.he(52905));
            }
            this.First = first;
            this.Second = second;
        }

        private ArrayView<byte> first;

        private ArrayView<byte> second;
    }
}
