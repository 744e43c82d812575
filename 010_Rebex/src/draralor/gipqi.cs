/*
 * Hands out names built from NameFormat "{0}_{1}_{2}", filled with the type name, a sequence id
 * and a number. Each runtime type of implementor gets its own NameSequence. The sequence takes its
 * id from a counter shared by the generator when it is first created. Each sequence then counts
 * its own calls starting at 1.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace draralor
{
    /// <summary>
    /// Generates unique names for implementors, numbered per implementor type.
    /// </summary>
    internal class gipqi : ufwhl
    {
        private const int InitialValue = 0;
        private readonly ConcurrentDictionary<Type, NameSequence> sequences;
        private int lastSequenceId;

        public gipqi()
        {
            lastSequenceId = InitialValue;
            sequences = new ConcurrentDictionary<Type, NameSequence>();
        }

        public string vjwaf<TA>(TA implementor)
        {
            if (implementor == null)
            {
                throw new ArgumentNullException("implementor");
            }

            NameSequence sequence;
            var type = implementor.GetType();
            // Keyed by the implementor's runtime type, so implementors of the same class share
            // numbering even when TA differs.
            sequences.TryGetValue(type, out sequence);
            if (sequence == null)
            {
                // type.Name is passed in, so the typeof(TA).Name fallback is not used on this
                // path.
                sequence = new TypeNameSequence<TA>(this, type.Name);
                sequences.GetOrAdd(type, sequence);
            }

            return sequence.GetNextName();
        }

        protected int dbfzw()
        {
            // Starts from 0, so the first sequence created gets id 1.
            var num = Interlocked.Increment(ref lastSequenceId);
            return num;
        }

        private abstract class NameSequence
        {
            protected abstract string CreateName();

            public string GetNextName()
            {
                return CreateName();
            }
        }

        private class TypeNameSequence<TA> : NameSequence
        {
            private const string NameFormat = "{0}_{1}_{2}";
            private readonly int sequenceId;
            private readonly string typeName;
            private int counter;

            public TypeNameSequence(gipqi generator, string useTypeName = null)
            {
                sequenceId = generator.dbfzw();
                typeName = string.IsNullOrEmpty(useTypeName) ? typeof(TA).Name : useTypeName;
                counter = InitialValue;
            }

            protected override string CreateName()
            {
                var num = NextNumber();
                // Fills NameFormat in the order type name, sequence id, number.
                return licmh.cubxy(NameFormat, new object[] { typeName, sequenceId, num });
            }

            private int NextNumber()
            {
                var i = Interlocked.Increment(ref counter);
                // Interlocked.Increment wraps from int.MaxValue to int.MinValue. That wrap is
                // reported as OverflowException rather than yielding a negative number.
                if (i == int.MinValue)
                {
                    throw new OverflowException();
                }

                return i;
            }
        }
    }
}
