namespace uhxpl;

using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

/// <summary>
/// Custom message digest implementation adapter.
/// </summary>
/// <remarks>
/// Contains a HashFunction (custom digest implementation) and exposes it as a <see cref="HashAlgorithm" />.
/// </remarks>
class HashAlgorithmAdapter : HashAlgorithm {

	/// <summary>
	/// Owned by this adapter and released in Dispose; null afterwards marks the adapter as
	/// disposed.
	/// </summary>
	msqrw hashFunction;
	/// <summary>
	/// Set by HashFinal so that further data is refused until Initialize resets the function.
	/// </summary>
	bool finalized;

	/// <summary>
	/// Initializes a new instance of the <see cref="HashAlgorithmAdapter" /> class.
	/// </summary>
	internal HashAlgorithmAdapter(HashingAlgorithmId algorithm) {
		hashFunction = msqrw.trxho(algorithm);
		// HashSize must be taken from the wrapped function before first use, because HashAlgorithm
		// reports it to callers.
		this.HashSizeValue = this.hashFunction.HashSize;

		// Initialize resets the wrapped function, so a fresh adapter starts from an empty state.
		Initialize();
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="SHA256HashAlgorithmAdapter" /> class.
	/// </summary>
	public static HashAlgorithmAdapter CreateSha256() {
		return new SHA256HashAlgorithmAdapter();
	}

	/// <summary>
	/// Initializes an implementation of <see cref="HashAlgorithm" />.
	/// </summary>
	public override void Initialize() {
		// A null function means Dispose already ran; every entry point checks this first.
		if (hashFunction == null) {
			throw new ObjectDisposedException(null, ay.bs(451));
		}

		// Clearing the flag here lets the same instance be reused after a hash has been finalized.
		finalized = false;

		this.hashFunction.dsoyu();
	}

	/// <summary>
	/// Routes data written to the object into the hash function for computing the hash.
	/// </summary>
	/// <param name="array">The input data.</param>
	/// <param name="ibStart">The offset into the byte array from which to begin using data.</param>
	/// <param name="cbSize">The number of bytes in the byte array to use as data.</param>
	protected override void HashCore(byte[] array, int ibStart, int cbSize) {
		if (hashFunction == null) {
			throw new ObjectDisposedException(null, ay.bs(451));
		}
		// Data arriving after HashFinal is rejected rather than silently mixed into a finished
		// state.
		if (finalized) {
			throw new CryptographicException(ay.bs(54));
		}

		this.hashFunction.yinbo(array, ibStart, cbSize);
	}


	/// <summary>
	/// Finalizes the computing of a hash value from the data written to the object.
	/// </summary>
	/// <returns>The computed hash value.</returns>
	protected override byte[] HashFinal() {
		if (hashFunction == null) {
			throw new ObjectDisposedException(null, ay.bs(451));
		}

		// The flag is set before finalizing, so it stays set even if the wrapped call throws.
		finalized = true;

		return this.hashFunction.ivigg();
	}

	/// <summary>
	/// Releases the unmanaged resources used by the hash algorithm.
	/// </summary>
	/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
	protected override void Dispose(bool disposing) {
		// Only the managed wrapped function is released, and only on an explicit Dispose.
		if (!disposing) {
			return;
		}

		this.hashFunction?.Dispose();
		// Clearing the field makes later calls throw ObjectDisposedException and a second Dispose
		// a no-op.
		this.hashFunction = null;
	}
}

/// <summary>
/// SHA-256 message digest adapter.
/// </summary>
class SHA256HashAlgorithmAdapter : HashAlgorithmAdapter {

	public SHA256HashAlgorithmAdapter() : base(HashingAlgorithmId.SHA256) {
	}

	public static SHA256HashAlgorithmAdapter CreateAdapter() {
		return new SHA256HashAlgorithmAdapter();
	}
}

/// <summary>
/// SHA-384 message digest adapter.
/// </summary>
class SHA384HashAlgorithmAdapter : HashAlgorithmAdapter {

	public SHA384HashAlgorithmAdapter() : base(HashingAlgorithmId.SHA384) {
	}

	public static SHA384HashAlgorithmAdapter CreateAdapter() {
		return new SHA384HashAlgorithmAdapter();
	}
}

/// <summary>
/// SHA-512 message digest adapter.
/// </summary>
class SHA512HashAlgorithmAdapter : HashAlgorithmAdapter {

	public SHA512HashAlgorithmAdapter() : base(HashingAlgorithmId.SHA512) {
	}

	public static SHA512HashAlgorithmAdapter CreateAdapter() {
		return new SHA512HashAlgorithmAdapter();
	}
}
