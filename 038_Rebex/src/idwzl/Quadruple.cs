/*
 * Holds four values of independent types, set once through the constructor and read through Item1
 * to Item4. Equals compares the four items position by position with null-aware checks, and
 * GetHashCode folds their hash codes with XOR, so equal quadruples hash alike when the item types
 * keep Equals and GetHashCode consistent.
 */
using System;

namespace idwzl
{
    /// <summary>
    /// Tuple four.
    /// </summary>
    /// <typeparam name="T0"></typeparam>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    internal class Quadruple<T0, T1, T2, T3>
    {
        /// <summary>
        /// These backing fields are written only by the private setters, which only the constructor
        /// calls, so a built instance keeps its four values.
        /// </summary>
        private T0 item1;
        private T1 item2;
        private T2 item3;
        private T3 item4;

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
        /// Value 3.
        /// </summary>
        public T3 Item4
        {
            get
            {
                return item4;
            }
            private set
            {
                item4 = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="third"></param>
        /// <param name="fourth"></param>
        public Quadruple(T0 first, T1 second, T2 third, T3 fourth)
        {
            // Assigns through the property setters in declaration order; no argument is checked,
            // so null items are accepted.
            Item1 = first;
            Item2 = second;
            Item3 = third;
            Item4 = fourth;
        }

        /// <summary>
        /// Checks if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The as-cast yields null for a null argument or any object of another closed type, so
            // a Quadruple with different type arguments is never equal to this one.
            var other = obj as Quadruple<T0, T1, T2, T3>;
            if (other == null)
            {
                return false;
            }

            // For a value-type T0 this null test is always false and the Equals branch runs; for
            // reference types, two null items count as equal, while null against non-null fails.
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
            if (Item4 == null)
            {
                if (other.Item4 != null)
                {
                    return false;
                }
            }
            else if (!Item4.Equals(other.Item4))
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
            // Null items add 0, and XOR ignores item order and lets equal hashes cancel: items
            // hashing to 5, 5, 3 and 3 give 5^5^3^3 = 0, the same as four null items, so such
            // quadruples collide.
            return (Item1 == null ? 0 : Item1.GetHashCode()) ^ (Item2 == null ? 0 : Item2.GetHashCode()) ^ (Item3 == null ? 0 : Item3.GetHashCode()) ^ (Item4 == null ? 0 : Item4.GetHashCode());
        }
    }
}
