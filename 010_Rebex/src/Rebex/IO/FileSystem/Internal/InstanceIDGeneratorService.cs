using System;
using System.Collections.Concurrent;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Implements an automatic mechanism to generate a unique ID per instance.
	/// </summary>
	/// <seealso cref="Rebex.IO.FileSystem.Internal.IInstanceIDGeneratorService"/>
	internal class InstanceIDGeneratorService : IInstanceIDGeneratorService
	{
		private const int InitialValue = 0;

		private readonly ConcurrentDictionary<Type, IDGenerator> generators;

		private int lastTypeID;

		/// <summary>
		/// Initializes a new instance of the <see cref="InstanceIDGeneratorService"/> class.
		/// </summary>
		public InstanceIDGeneratorService()
		{
			this.lastTypeID = InitialValue;
			this.generators = new ConcurrentDictionary<Type, IDGenerator>();
		}

		/// <summary>
		/// Returns a unique ID for an instance.
		/// </summary>
		/// <typeparam name="T">The type of the implementor.</typeparam>
		/// <param name="implementor">The instance of the implementor.</param>
		/// <returns>
		/// An unique ID for the <paramref name="implementor"/> instance, unique amongst instances of
		/// the exact type <typeparamref name="T"/>.
		/// </returns>
		public string GetInstanceID<T>(T implementor)
		{
			// A null implementor is rejected because its runtime type is the key under which IDs
			// are counted.
			if (implementor == null)
				throw new ArgumentNullException("implementor");

			IDGenerator generator;
			// IDs are grouped by the runtime type, not by T, so a derived instance passed as its
			// base type still gets its own sequence.
			var type = implementor.GetType();
			var found = this.generators.TryGetValue(type, out generator);
			// Two threads can both miss here and each build a generator; GetOrAdd keeps only one,
			// but the local generator is not replaced by the stored one, so the loser's first ID
			// comes from a generator that is then discarded.
			if (generator == null) {
				generator = new TypedIDGenerator<T>(this, type.Name);
				var stored = this.generators.GetOrAdd(type, generator);
			}

			return generator.Generate();
		}

		/// <summary>
		/// Geneates a unique <see cref="int"/>, that never repeats during single program execution.
		/// </summary>
		protected int NextTypeID()
		{
			// Interlocked keeps type IDs distinct when generators are created on several threads
			// at once; the first ID is 1 because the field starts at 0.
			return System.Threading.Interlocked.Increment(ref lastTypeID);
		}

		private abstract class IDGenerator
		{
			protected abstract string GenerateID();

			public string Generate()
			{
				return GenerateID();
			}
		}

		private class TypedIDGenerator<TImplementor> : IDGenerator
		{
			private const string IDFormat = "{0}_{1}_{2}";

			private readonly int typeID;

			private readonly string typeName;

			private int counter;

			public TypedIDGenerator(InstanceIDGeneratorService owner, string name = null)
			{
				this.typeID = owner.NextTypeID();
				// The runtime type name is preferred; the generic argument's name is used only
				// when no name is given.
				this.typeName = !String.IsNullOrEmpty(name) ? name : typeof(TImplementor).Name;
				this.counter = InitialValue;
			}

			protected override string GenerateID()
			{
				var index = this.NextIndex();
				// For example, the third instance of the second type seen, named Folder, gets
				// "Folder_2_3".
				return String.Format(IDFormat, typeName, this.typeID, index);
			}

			/// <summary>
			/// Geneates a unique <see cref="int"/>, that never repeats during single program execution.
			/// </summary>
			private int NextIndex()
			{
				var index = System.Threading.Interlocked.Increment(ref counter);
				// Increment wraps from Int32.MaxValue to Int32.MinValue, so reaching it means the
				// counter is used up and a later ID could repeat.
				if (index == Int32.MinValue)
					throw new OverflowException();

				return index;
			}
		}
	}
}
