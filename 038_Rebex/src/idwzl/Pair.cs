using System;

namespace idwzl
{
    /// <summary>
    /// Tuple two.
    /// </summary>
    /// <typeparam name="T0"></typeparam>
    /// <typeparam name="T1"></typeparam>
    internal class Pair<T0, T1>
    {
        private T0 item1;
        private T1 item2;

        /// <summary>
        /// Value 0.
        /// </summary>
        public T0 Item1
        {
            get
            {
                return item1;
            }
            // Assigned only in the constructor, so the pair cannot be changed from outside.
            private set
            {
                item1 = value;
            }
        }

        /// <summary>
        /// Value 1.
        /// </summary>
        public T1 Item2
        {
            get
            {
                return item2;
            }
            private set
            {
                item2 = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public Pair(T0 first, T1 second)
        {
            Item1 = first;
            Item2 = second;
        }

        /// <summary>
        /// Checks if the object is equal to this object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The as-cast yields null for null or for another type, including a Pair with
            // different type arguments, so those are unequal.
            var other = obj as Pair<T0, T1>;
            if (other == null)
            {
                return false;
            }

            // A null item equals only null. A non-null item uses its own Equals.
            if (Item1 == null)
            {
                if (other.Item1 != null)
                {
                    return false;
                }
            }
            else if (!Item1.Equals(other.Item1))
            {
                return false;
            }
            if (Item2 == null)
            {
                if (other.Item2 != null)
                {
                    return false;
                }
            }
            else if (!Item2.Equals(other.Item2))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a hashcode for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // XOR of the item hashes, with null counted as 0. Swapped values collide: Pair(1, 2)
            // and Pair(2, 1) both hash to 1 ^ 2 = 3. Equal pairs always hash equal.
            return (Item1 == null ? 0 : Item1.GetHashCode()) ^ (Item2 == null ? 0 : Item2.GetHashCode());
        }
    }
}
