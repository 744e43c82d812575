using System;

namespace przdo
{
    internal class ProtocolIdPair
    {
        public grzng<byte> First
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

        public grzng<byte> Second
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
        public static grzng<byte> DefaultFirst
        {
            get
            {
                return wahtm.hbjpu;
            }
        }

        public static grzng<byte> DefaultSecond
        {
            get
            {
                return wahtm.wjgwi;
            }
        }

        public ProtocolIdPair(grzng<byte> first, grzng<byte> second)
        {
            // A first identifier for which kmqvk is true throws ArgumentNullException before
            // either field is assigned, so no instance ever holds such a First. Second gets no
            // check.
            if (first.kmqvk)
            {
                throw new ArgumentNullException(gp.he(52905));
            }
            this.First = first;
            this.Second = second;
        }

        private grzng<byte> first;

        private grzng<byte> second;
    }
}
