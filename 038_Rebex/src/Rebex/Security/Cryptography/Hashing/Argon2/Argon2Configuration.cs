namespace Rebex.Security.Cryptography.Hashing.Argon2
{
    /// <summary>
    /// Represents parameters for Argon2(d/i/id) algorithm.
    /// </summary>
    internal class Argon2Configuration
    {
        /// <summary>
        /// Constructor with mandatory parameters.
        /// </summary>
        /// <param name="type">Argon2 type to be used (d/i/id).</param>
        /// <param name="memorySizeInKB">Amount of memory requested in KB.</param>
        /// <param name="iterations">Number of computational passes.</param>
        /// <param name="degreeOfParallelism">Degree of parallelism (i.e. number of threads).</param>
        public Argon2Configuration(ArgonType type, int memorySizeInKB, int iterations, int degreeOfParallelism)
        {
            // Values are stored as given with no range checks; the hashing core receives them
            // unchanged.
            MemorySizeInKB = memorySizeInKB;
            Iterations = iterations;
            DegreeOfParallelism = degreeOfParallelism;
            Type = type;
        }

        /// <summary>
        /// Memory size to be consumed.
        /// </summary>
        public int MemorySizeInKB { get; private set; }

        /// <summary>
        /// Number of iterations.
        /// </summary>
        public int Iterations { get; private set; }

        /// <summary>
        /// Degree of parallelism (number of threads).
        /// </summary>
        public int DegreeOfParallelism { get; private set; }

        /// <summary>
        /// Argon2 type to be used.
        /// </summary>
        public ArgonType Type { get; private set; }

        /// <inheritdoc />
        public override string ToString()
            => StringUtil.Format("Type: {0}, Iterations: {1}, DegreeOfParallelism: {2}, MemorySizeInKB: {3}", new object[] { Type, Iterations, DegreeOfParallelism, MemorySizeInKB });
    }
}
