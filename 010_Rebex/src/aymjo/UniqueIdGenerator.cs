namespace aymjo
{
    using System;
    using System.Collections.Concurrent;

    /// <summary>
    /// Helper for generation of application unique ids (in scope of current process).
    /// </summary>
    internal class UniqueIdGenerator : UniqueIdentifierGenerator
    {
        /// <summary>
        /// Initial dictionary size constant; the dictionary below is created with default capacity.
        /// </summary>
        private const int InitialDictSize = 0;

        private readonly ConcurrentDictionary<Type, IdGenerator> _generators;
        private int _appId;

        #region Ctor
        /// <summary>
        /// Constructs <see cref="UniqueIdGenerator"/> instance.
        /// </summary>
        public UniqueIdGenerator()
        {
            _appId = 0;
            _generators = new ConcurrentDictionary<Type, IdGenerator>();
        }

        #endregion

        #region Public
        /// <summary>
        /// Gets unique id for specified type instance.
        /// </summary>
        /// <param name="implementor">
        /// The instance of the type T.
        /// </param>
        /// <typeparam name="TA"></typeparam>
        /// <returns>
        /// Unique identifier.
        /// </returns>
        public string GetUniqueId<TA>(TA implementor)
        {
            object res2 = implementor;
            if (res2 == null)
            {
                throw new ArgumentNullException("implementor");
            }

            Type type = implementor.GetType();
            // Generators are keyed by the runtime type, so subclasses passed as a base type TA get
            // their own generator.
            _generators.TryGetValue(type, out IdGenerator provider);
            if (provider is null)
            {
                // Two threads may both build a generator here; GetOrAdd keeps the first stored
                // one, but this thread then uses its own unstored generator, so its ids can repeat
                // another sequence's numbers with a different app id.
                provider = new AppIdGen<TA>(this, type.Name);
                _generators.GetOrAdd(type, provider);
            }

            return provider.GeneratorSpecificId();
        }

        #endregion

        #region Protected
        /// <summary>
        /// Gets application unique ever increasing application identifier.
        /// </summary>
        /// <returns>
        /// Application id.
        /// </returns>
        protected int GetAppId()
        {
            // Interlocked makes each generator get a distinct app id across threads; the first one
            // is 1.
            return System.Threading.Interlocked.Increment(ref _appId);
        }
        #endregion

        #region Generators
        /// <summary>
        /// Base of the per-type id generators.
        /// </summary>
        private abstract class IdGenerator
        {
            protected abstract string GenerateId();

            public string GeneratorSpecificId()
            {
                return GenerateId();
            }
        }

        /// <summary>
        /// Generates ids in the form "name_appId_number".
        /// </summary>
        private class AppIdGen<T> : IdGenerator
        {
            private const string IdFormat = "{0}_{1}_{2}";

            private readonly int _generatorAppId;
            private readonly string _name;
            private int _counter;

            public AppIdGen(UniqueIdGenerator owner, string name = null)
            {
                _generatorAppId = owner.GetAppId();
                // A null or empty name falls back to the generic type argument's name.
                _name = string.IsNullOrEmpty(name) ? typeof(T).Name : name;
                _counter = 0;
            }

            protected override string GenerateId()
            {
                int number = NextNumber();
                // Example: the third id of a generator for type "Foo" with app id 2 is "Foo_2_3".
                return StringUtil.Format(IdFormat, _name, _generatorAppId, number);
            }

            private int NextNumber()
            {
                int number = System.Threading.Interlocked.Increment(ref _counter);
                // Incrementing past int.MaxValue wraps to int.MinValue, which is reported as
                // overflow instead of reusing numbers.
                if (number == int.MinValue)
                {
                    throw new OverflowException();
                }

                return number;
            }
        }
        #endregion
    }
}
