/*
 * Hands out names unique per runtime type of the object passed in, formatted
 * "{TypeName}_{id}_{index}". Each type gets one generator whose id comes from the shared counter,
 * and each generator counts its own index; both start at 1. Example: a first Foo object gets
 * "Foo_1_1", the next "Foo_1_2", then a Bar gets "Bar_2_1".
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using System.Collections.Concurrent;
	using System.Threading;

	internal class LTN : GDN
	{
		private const int InitialValue = 0;

		private readonly ConcurrentDictionary<Type, NameGenerator> generators;

		private int counter;

		public LTN()
		{
			counter = InitialValue;
			generators = new ConcurrentDictionary<Type, NameGenerator>();
		}

		public string Q<T>(T implementor)
		{
			if (implementor == null){
				throw new ArgumentNullException("implementor");
			}
			Type type = implementor.GetType();
			NameGenerator generator;
			// Keyed by implementor.GetType() rather than T, so subclasses get their own prefix and
			// id.
			generators.TryGetValue(type, out generator);
			if (generator == null){
				generator = new TypeNameGenerator<T>(this, type.Name);
				generators.GetOrAdd(type, generator);
			}
			return generator.NextName();
		}

		protected int L()
		{
			int value = Interlocked.Increment(ref counter);
			return value;
		}

		private abstract class NameGenerator
		{
			protected abstract string CreateName();

			protected NameGenerator()
			{
			}

			public string NextName()
			{
				return CreateName();
			}
		}

		private class TypeNameGenerator<T> : NameGenerator
		{
			private const string NameFormat = "{0}_{1}_{2}";

			private readonly int id;

			private readonly string prefix;

			private int counter;

			public TypeNameGenerator(LTN owner, string name = null)
			{
				this.id = owner.L();
				this.prefix = (string.IsNullOrEmpty(name) ? typeof(T).Name : name);
				counter = 0;
			}

			protected override string CreateName()
			{
				int index = NextIndex();
				string name = string.Format(NameFormat, prefix, id, index);
				return name;
			}

			private int NextIndex()
			{
				int index = Interlocked.Increment(ref counter);
				// Increment wraps to int.MinValue after int.MaxValue names, and that wrap is
				// reported as OverflowException.
				if (index == int.MinValue){
					throw new OverflowException();
				}
				return index;
			}
		}
	}
}
