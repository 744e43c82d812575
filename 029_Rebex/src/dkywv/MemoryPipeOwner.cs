using System;

namespace dkywv;

/// <summary>
/// Represents the owner (creator) of a <see cref="T:Rebex.IO.Memory.MemoryPipe" />.
/// </summary>
/// <seealso cref="T:Rebex.IO.Memory.MemoryPipeParticipant" />
/// <seealso cref="T:Rebex.IO.Memory.MemoryPipe" />
internal struct MemoryPipeOwner : IEquatable<MemoryPipeOwner> {
	/// <summary>
	/// Gets the name of the owner.
	/// </summary>
	public string Name { readonly get; private set; }

	/// <summary>
	/// Initializes a new <see cref="MemoryPipeOwner" /> instance with the given name.
	/// </summary>
	/// <param name="p0">The owner name. Must not be <see langword="null" /> or empty.</param>
	/// <exception cref="T:System.ArgumentException">
	/// <paramref name="p0" /> is <see langword="null" /> or empty.
	/// </exception>
	public MemoryPipeOwner(string p0) {
		// A struct constructor must fully assign the instance before the Name setter runs, so the
		// value is first reset to its default.
		this = default(MemoryPipeOwner);
		if (string.IsNullOrEmpty(p0)) {
			throw new ArgumentException("name");
		}
		Name = p0;
	}

	/// <summary>
	/// Determines whether the specified <see cref="MemoryPipeOwner" /> is equal to the current
	/// <see cref="MemoryPipeOwner" />.
	/// </summary>
	/// <param name="other">The object to compare with the current object.</param>
	/// <returns>
	/// <see langword="true" /> if the specified object is equal to the current object; otherwise, <see langword="false" />.
	/// </returns>
	public bool Equals(MemoryPipeOwner other) {
		// Static string.Equals compares ordinally and case-sensitively, and treats two null names
		// as equal, so two default owners compare equal.
		return string.Equals(Name, other.Name);
	}

	/// <summary>
	/// Determines whether the specified System.Object is equal to the current <see cref="MemoryPipeOwner" />.
	/// </summary>
	/// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="MemoryPipeOwner" />.</param>
	/// <returns>
	/// <see langword="true" /> if the specified <see cref="T:System.Object" /> is equal to the current object;
	/// otherwise, <see langword="false" />.
	/// </returns>
	public override bool Equals(object obj) {
		if (obj == null) {
			return false;
		}
		// Null and objects of any other type return false, and the unboxing cast runs only after
		// the type check passes.
		return obj is MemoryPipeOwner && Equals((MemoryPipeOwner)obj);
	}

	/// <summary>
	/// Serves as a hash function for a particular type.
	/// </summary>
	/// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
	public override int GetHashCode() {
		// Hashes the same Name used by Equals, so equal owners always hash alike.
		return Name == null ? 0 : Name.GetHashCode();
	}

	/// <summary>
	/// Determines whether the specified instances are equal.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>Returns <see langword="true" /> if both instances have the same name.</returns>
	public static bool operator ==(MemoryPipeOwner left, MemoryPipeOwner right) {
		// Both operators delegate to Equals, keeping ==, != and Equals consistent.
		return left.Equals(right);
	}

	/// <summary>
	/// Determines whether the specified instances are not equal.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>
	/// Returns <see langword="true" /> if the instances have different names; otherwise returns <see langword="false" />.
	/// </returns>
	public static bool operator !=(MemoryPipeOwner left, MemoryPipeOwner right) {
		return !left.Equals(right);
	}

	/// <summary>
	/// Returns the <see cref="T:System.String" /> that represents the current <see cref="MemoryPipeOwner" />.
	/// </summary>
	/// <returns>A <see cref="T:System.String" /> that represents the current <see cref="MemoryPipeOwner" />.</returns>
	public override string ToString() {
		return pxeqe.ibwcl("Name: {0}", (object)Name);
	}

	/// <summary>
	/// Performs an implicit conversion from <see cref="MemoryPipeOwner" /> to <see cref="T:System.String" />.
	/// </summary>
	/// <param name="this">The receiver.</param>
	/// <returns>The result of the conversion.</returns>
	public static implicit operator string(MemoryPipeOwner @this) {
		// A constructed owner always yields a non-empty name; a default owner yields null.
		return @this.Name;
	}
}
