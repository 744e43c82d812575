/*
 * Pairs a byte vector with a VectorSize, and the constructor rejects a mismatch. For example, with
 * size 12, vector.jccfr must be 12. A default value has IsInitialized false. AssertInitialized
 * exists only in DEBUG builds, because the Conditional attribute removes its calls elsewhere.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using mpufw;
using przdo;

namespace przdo
{
	internal struct InitializationVector : IEquatable<InitializationVector>
	{
		public InitializationVector(grzng<byte> vector, VectorSize size)
		{
			if (vector.jccfr != size.Value)
			{
				throw new ArgumentException(gp.he(42056));
			}
			this.vector = vector;
			this.size = size;
			this.isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return this.isInitialized;
			}
		}

		public grzng<byte> Vector
		{
			get
			{
				return this.vector;
			}
		}

		public VectorSize Size
		{
			get
			{
				return this.size;
			}
		}

		[Conditional("DEBUG")]
		public void AssertInitialized()
		{
			if (!this.IsInitialized)
			{
				ytzsi.xzxib<InitializationVector>();
			}
		}

		/// <summary>
		/// Returns the vector without any initialization check.
		/// </summary>
		public static implicit operator grzng<byte>(InitializationVector iv)
		{
			return iv.Vector;
		}

		public bool Equals(InitializationVector other)
		{
			return this.vector.Equals(other.vector) && this.size.Equals(other.size);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is InitializationVector && this.Equals((InitializationVector)obj);
		}

		public override int GetHashCode()
		{
			// Multiplying by 397 before the XOR keeps swapped vector and size hash codes from
			// giving the same result.
			return this.vector.GetHashCode() * 397 ^ this.size.GetHashCode();
		}

		[CompilerGenerated]
		private grzng<byte> vector;

		[CompilerGenerated]
		private readonly VectorSize size;

		[CompilerGenerated]
		private bool isInitialized;
	}
}
