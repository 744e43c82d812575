/*
 * Produces successive names per runtime type. The first Format call for a type creates a generator
 * with a fresh id from yfqcb and stores it by type. Each call then yields the type name, generator
 * id and a per-generator sequence number, formatted with NameFormat. Both counters use Interlocked
 * increments starting from zero, so the first generator gets id 1 and its first name uses sequence
 * 1.
 */
using System;
using System.Threading;

namespace swhhl {
    internal class xftbq : cmfxm {
        private int lastGeneratorId;

        private abstract class NameGenerator {
            protected abstract string CreateName();

            public string NextName() {
                return CreateName();
            }
        }

        private class TypeNameGenerator<T0> : NameGenerator {
            private const string NameFormat = "{0}_{1}_{2}";
            private readonly int generatorId;
            private readonly string baseName;
            private int counter;

            public TypeNameGenerator(xftbq owner, string name = null) {
                generatorId = owner.yfqcb();
                baseName = string.IsNullOrEmpty(name) ? typeof(T0).Name : name;
                counter = 0;
            }

            protected override string CreateName() {
                int sequence = NextCounter();
                return uaoox.xvgle(NameFormat, baseName, generatorId, sequence);
            }

            private int NextCounter() {
                int value = Interlocked.Increment(ref counter);
                // Interlocked.Increment wraps from int.MaxValue to int.MinValue, so this check
                // stops sequence numbers from going negative.
                if (value == int.MinValue) {
                    throw new OverflowException();
                }
                return value;
            }
        }

        private readonly bynag<Type, NameGenerator> generatorsByType;

        public xftbq() {
            lastGeneratorId = 0;
            generatorsByType = new bynag<Type, NameGenerator>();
        }

        public string Format<TA>(TA implementor) {
            if (implementor == null) {
                throw new ArgumentNullException("implementor");
            }
            NameGenerator generator;
            Type type = implementor.GetType();
            generatorsByType.TryGetValue(type, out generator);
            if (generator == null) {
                // type.Name is passed explicitly, so the base name comes from the runtime type
                // rather than TA.
                generator = new TypeNameGenerator<TA>(this, type.Name);
                generatorsByType.djesx(type, generator);
            }
            return generator.NextName();
        }

        protected int yfqcb() {
            return Interlocked.Increment(ref lastGeneratorId);
        }
    }
}
