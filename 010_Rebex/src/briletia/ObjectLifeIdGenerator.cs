using System;
using System.Collections.Concurrent;
using System.Threading;

namespace briletia;

/// <summary>
/// Generator of lifecycle id string instance of any type.
/// <para>
/// Generated string has format of <c>TypeName_LifeId_In-TypeId</c>, where <c>LifeId</c> and <c>In-TypeId</c> are unsigned integers.
/// </para>
/// </summary>
internal class ObjectLifeIdGenerator : wmrcw
{
    /// <summary>
    /// Generic abstract class for unique identifier generator with a foundation for inherited concrete generator
    /// </summary>
    private abstract class IdGeneratorBase
    {
        /// <summary>
        /// Generates the final unique identifier.
        /// </summary>
        /// <returns>Unique identifier.</returns>
        protected abstract string GenerateCore();

        /// <summary>
        /// Generates the final unique identifier.
        /// </summary>
        /// <returns>Unique identifier.</returns>
        public string Generate()
        {
            return GenerateCore();
        }
    }

    /// <summary>
    /// Unique identifier generator for non-static instances of a generic type
    /// </summary>
    /// <typeparam name="T">Type of the non-static inspected instance</typeparam>
    private class TypeIdGenerator<T> : IdGeneratorBase
    {
        private readonly int lifeId;

        private readonly string typeName;

        private int objectIdCounter;

        public TypeIdGenerator(ObjectLifeIdGenerator generator, string useTypeName = null)
        {
            // Each generator takes its life id once at creation, so every type seen gets a
            // distinct life id, counting from one.
            lifeId = generator.NextLifeId();
            typeName = (string.IsNullOrEmpty(useTypeName) ? typeof(T).Name : useTypeName);
            // The first generated object id is one, because the counter is incremented before use.
            objectIdCounter = 0;
        }

        /// <summary>
        /// Generates the final unique identifier.
        /// </summary>
        /// <returns>Unique identifier.</returns>
        protected override string GenerateCore()
        {
            int objectId = NextObjectId();
            // The type name, life id and object id are combined here; for example the third object
            // of the second type seen gets life id 2 and object id 3.
            return abihk.qrmqj(global::k.z(17427), typeName, lifeId, objectId);
        }

        private int NextObjectId()
        {
            int objectId = Interlocked.Increment(ref objectIdCounter);
            // Interlocked.Increment wraps from int.MaxValue to int.MinValue, so this detects
            // exhausting the ids of one type instead of repeating or going negative.
            if (objectId == int.MinValue)
            {
                throw new OverflowException();
            }
            return objectId;
        }
    }

    private const int InitialLifeId = 0;

    private readonly ConcurrentDictionary<Type, IdGeneratorBase> generators;

    private int lifeIdCounter;

    /// <inheritDoc />
    public ObjectLifeIdGenerator()
    {
        lifeIdCounter = InitialLifeId;
        generators = new ConcurrentDictionary<Type, IdGeneratorBase>();
    }

    /// <summary>
    /// Gets unique identifier of <paramref name="inspected" />.
    /// </summary>
    /// <typeparam name="TA">The generic type of inspected instance.</typeparam>
    /// <param name="inspected">Inspected instance.</param>
    /// <returns>Unique identifier of <paramref name="inspected" />.</returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="inspected" /> is <c>null</c>
    /// </exception>
    public string lgtzq<TA>(TA inspected)
    {
        object inspectedObject = inspected;
        // Boxing to object lets one null check cover reference types and nullable value types
        // alike.
        if (inspectedObject == null)
        {
            throw new ArgumentNullException(global::k.z(17415));
        }
        // The runtime type is the key, so instances passed through different static types still
        // share one sequence.
        Type inspectedType = inspected.GetType();
        IdGeneratorBase generator;
        generators.TryGetValue(inspectedType, out generator);
        if (generator == null)
        {
            generator = new TypeIdGenerator<TA>(this, inspectedType.Name);
            // Two threads may both build a generator here; GetOrAdd keeps only the first, but the
            // losing thread still uses its own, which has already taken a life id.
            generators.GetOrAdd(inspectedType, generator);
        }
        return generator.Generate();
    }

    /// <summary>
    /// Generates the next number in a sequence
    /// </summary>
    /// <returns>New object life id</returns>
    protected int NextLifeId()
    {
        // Interlocked keeps life ids distinct when generators are created concurrently.
        return Interlocked.Increment(ref lifeIdCounter);
    }
}
