/*
 * Holds three values of independent types fixed at construction, with position-by-position
 * equality and an XOR-combined hash; TupleFactory builds it with inferred type arguments.
 */
using System;

namespace idwzl
{
    /// <summary>
    /// Tuple three.
    /// </summary>
    /// <typeparam name="T0"></typeparam>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    internal class Triple<T0, T1, T2>
    {
        /// <summary>
        /// Written only through the private setters called from the constructor, so each slot keeps
        /// its value after construction.
        /// </summary>
        private T0 item1;
        private T1 item2;
        private T2 item3;

        /// <summary>
        /// Value 0.
        /// </summary>
        public T0 Item1
        {
            get
            {
                return item1;
            }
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
        /// Value 2.
        /// </summary>
        public T2 Item3
        {
            get
            {
                return item3;
            }
            private set
            {
                item3 = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="third"></param>
        public Triple(T0 first, T1 second, T2 third)
        {
            Item1 = first;
            Item2 = second;
            Item3 = third;
        }

        /// <summary>
        /// Checks if the object is equal to this object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or an object not of this exact closed type fails the as-cast and
            // yields false.
            var other = obj as Triple<T0, T1, T2>;
            if (other == null)
            {
                return false;
            }

            // Null items match only null; for a non-null item, that item's own Equals decides,
            // including against a null other item.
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
            if (Item3 == null)
            {
                if (other.Item3 != null)
                {
                    return false;
                }
            }
            else if (!Item3.Equals(other.Item3))
            {
                return false;
            }

            // Reached only when all three positions matched.
            return true;
        }

        /// <summary>
        /// Gets a hashcode for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Null items add 0, and XOR ignores order: (a, b, c) and (b, a, c) with same-typed
            // items hash alike, and items hashing to 7, 7 and 0 give 7^7^0 = 0.
            return (Item1 == null ? 0 : Item1.GetHashCode()) ^ (Item2 == null ? 0 : Item2.GetHashCode()) ^ (Item3 == null ? 0 : Item3.GetHashCode());
        }
    }
}
