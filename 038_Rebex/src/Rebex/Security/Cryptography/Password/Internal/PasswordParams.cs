using System;
using PasswordParameterEncoding = Rebex.Security.Cryptography.Hashing.Argon2.ArgonType;

namespace Rebex.Security.Cryptography.Password.Internal
{
	/// <summary>
	/// Defines key derivation function parameters.
	/// </summary>
	internal class PasswordParams : IEquatable<PasswordParams>
	{
		/// <summary>
		/// Gets or sets number of iterations.
		/// </summary>
		/// <value>
		/// Number of iterations.
		/// </value>
		public int Iterations { get; private set; }

		/// <summary>
		/// Gets or sets degree of parallelism.
		/// </summary>
		/// <value>
		/// Degree of parallelism.
		/// </value>
		public int DegreeOfParallelism { get; private set; }

		/// <summary>
		/// Gets or sets the memory size to be used (in [KB]). 
		/// </summary>
		/// <value>
		/// The memory size to use in [KB].
		/// </value>
		public int MemorySizeInKB { get; private set; }

		/// <summary>
		/// Gets or sets the type of the key derivation function.
		/// </summary>
		/// <value>
		/// The type of the key derivation function.
		/// </value>
		public PasswordParameterEncoding Encoding { get; private set; }

		/// <summary>
		/// Gets the type of the key derivation function.
		/// </summary>
		/// <value>
		/// The type of the key derivation function.
		/// </value>
		public string Type
		{
			// Throws ArgumentOutOfRangeException for any Encoding value other than the three
			// variants. These names match the ones DecodeFunction accepts, so a variant name
			// written out can be read back.
			get
			{
				switch (this.Encoding)
				{
					case PasswordParameterEncoding.Argon2d:
						return "argon2d";
					case PasswordParameterEncoding.Argon2i:
						return "argon2i";
					case PasswordParameterEncoding.Argon2id:
						return "argon2id";
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PasswordParams" /> class.
		/// </summary>
		/// <param name="encoding">Password hash encoding type.</param>
		/// <param name="memorySize">The memory size to be used in [KB]</param>
		/// <param name="iterationcount">Number of iterations.</param>
		/// <param name="parallelism">Degree of parallelism.</param>
		public PasswordParams(PasswordParameterEncoding encoding, int memorySize, int iterationcount, int parallelism)
		{
			// No range checks are made here, so zero or negative costs are stored as given.
			this.MemorySizeInKB = memorySize;
			this.Iterations = iterationcount;
			this.DegreeOfParallelism = parallelism;
			this.Encoding = encoding;
		}

		/// <inheritdoc />
		public bool Equals(PasswordParams other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// All four fields take part in equality. Keep this list in step with GetHashCode so
			// that equal instances always hash equally.
			return this.MemorySizeInKB == other.MemorySizeInKB &&
				this.DegreeOfParallelism == other.DegreeOfParallelism &&
				this.Iterations == other.Iterations &&
				this.Encoding == other.Encoding;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// An exact type match is required, so an instance of a derived type never equals a
			// base instance.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}

			return this.Equals((PasswordParams)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Unchecked lets the multiply by 397 wrap on overflow rather than throw when the build
			// has overflow checking turned on.
			unchecked
			{
				int hashCode = this.MemorySizeInKB;
				hashCode = (hashCode * 397) ^ (int)this.Iterations;
				hashCode = (hashCode * 397) ^ (int)this.DegreeOfParallelism;
				hashCode = (hashCode * 397) ^ (int)this.Encoding;
				return hashCode;
			}
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// This prints the Encoding enum name, not the lower-case Type string.
			return string.Format("Type: {0}, Iterations: {1}, DegreeOfParallelism: {2}, MemorySizeInKB: {3}",
				this.Encoding, this.Iterations, this.DegreeOfParallelism, this.MemorySizeInKB);
		}
	}
}
