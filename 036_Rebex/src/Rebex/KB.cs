/*
 * Adapts non-generic enumerators and enumerables to their generic forms by casting each item, and
 * checks enum arguments against the members each method accepts. The enumerator wrapper forwards
 * MoveNext, Reset and Current to the wrapped enumerator. The enumerable version is a lazy
 * iterator. Each Check method returns silently for an accepted value; for any other value it
 * throws the exception that YKB.PC builds from the parameter name and the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Rebex
{
    internal class EnumeratorHelper
    {
        #region Helper mixing non-generic and generic enumerators

        /// <summary>
        /// Casts Current to T0 on every read, so an item of the wrong type fails only when that
        /// item is read.
        /// </summary>
        class GenericEnumeratorFromNonGeneric<T0> : IEnumerator <T0>
        #region class body

        {
            private readonly IEnumerator enumerator;

            public GenericEnumeratorFromNonGeneric(IEnumerator enumerator)
            {
                this.enumerator = enumerator;
            }
            #region Public interface IEnumerator

            public T0 Current
            {
                // An item that is not a T0 throws InvalidCastException here, and a null item
                // throws when T0 is a value type.
                get { return (T0) this.enumerator.Current; }
            }

            /// <summary>
            /// Has nothing of its own to release, and the wrapped enumerator is not disposed here.
            /// </summary>
            public void Dispose()
            {}

            /// <summary>
            /// The non-generic view returns the raw item without a cast, so it does not throw for a
            /// mismatched item type.
            /// </summary>
            object IEnumerator.Current
            {
                get { return this.enumerator.Current; }
            }

            public bool MoveNext()
            {
                return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                this.enumerator.Reset();
            }
            #endregion
        }

        #endregion
        /// <summary>
        /// Returns generic-compatible enumerator from a non-generic one.
        /// It might not work if the underlying enumerator is not type safe.
        /// </summary>
        public static IEnumerator<T> Generity<T>(IEnumerator enumerator)
        {
            // No items are read here; each cast happens later, one item at a time, through
            // Current.
            return new GenericEnumeratorFromNonGeneric<T>(enumerator);
        }

        /// <summary>
        /// Returns generic-compatible enumerable from a non-generic one.
        /// It might not work as expected if the underlying enumerator is returned multiple times or is not type safe.
        /// </summary>
        public static IEnumerable <T> Generity<T> (IEnumerable enumerable)
        {
            // Runs lazily, so enumerable is not touched until the result is enumerated. Each new
            // enumeration walks enumerable again from the start, and a bad item throws only when
            // it is reached.
            foreach (object item in enumerable)
            {
                yield return ((T) item);
            }
        }
        #endregion
    }

    #region enums
    static class EnumCheck
    {
        #region Enum check

        /// <summary>
        /// Accepts only the four listed members. Any other value, including an arbitrary number
        /// cast to the enum, throws.
        /// </summary>
        public static void Check(TimeComparisonGranularity granularity, string paramName)
        {
            switch (granularity)
            {
                case TimeComparisonGranularity.Strict:
                case TimeComparisonGranularity.Minute:
                case TimeComparisonGranularity.OddEvenSecondHalf:
                case TimeComparisonGranularity.Date:
                    return;
                default:
                    throw YKB.PC (paramName, granularity, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.TraversalMode value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.TraversalMode.PreOrder:
                case Rebex.IO.TraversalMode.PreOrderSafe:
                case Rebex.IO.TraversalMode.PostOrder:
                case Rebex.IO.TraversalMode.PostOrderStream:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.TransferMethod value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.TransferMethod.Copy:
                case Rebex.IO.TransferMethod.Move:
                    return;

                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        /// <summary>
        /// Each of the seven listed actions passes, and any other value throws.
        /// </summary>
        public static void Check(Rebex.IO.ActionOnExistingFiles value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.ActionOnExistingFiles.ThrowException:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfDifferent:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfNewer:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfOlder:
                case Rebex.IO.ActionOnExistingFiles.Overwrite:
                case Rebex.IO.ActionOnExistingFiles.Ignore:
                case Rebex.IO.ActionOnExistingFiles.Rename:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

         public static void Check(Rebex.IO.LinkProcessingMode value, string paramName)
        {
             switch (value)
            {
                case Rebex.IO.LinkProcessingMode.Copy:
                case Rebex.IO.LinkProcessingMode.Skip:
                case Rebex.IO.LinkProcessingMode.LinkCopyForCompatibilityOnly:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.MoveMode value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.MoveMode.Rename:
                case Rebex.IO.MoveMode.CopyDelete:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.ItemDateTimes value, string paramName)
        {
            // Treats the value as flags limited to the low three bits. 0, 5 and 7 pass, while 8 or
            // 9 has a bit outside mask 0x7 and throws.
            if (((int) value & ~0x7) != 0)
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
        }
        #endregion

    }

    #endregion
}
