namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Base of the SHA-2 hash classes (<see cref="SHA256Managed"/>, <see cref="SHA384Managed"/>, <see cref="SHA512Managed"/>):
	/// a <see cref="System.Security.Cryptography.HashAlgorithm"/> computed by <see cref="HashingAlgorithm"/>.
	/// </summary>
	public abstract class SHA2Managed : System.Security.Cryptography.HashAlgorithm
	{
		private readonly IHashTransform _transform;

		/// <summary>
		/// With <paramref name="allowNonFips"/> the algorithm is accepted as <see cref="HashingAlgorithm(HashingAlgorithmId, bool)"/> does.
		/// </summary>
		protected SHA2Managed(HashingAlgorithmId algorithm, bool allowNonFips)
		{
			_transform = new HashingAlgorithm(algorithm, allowNonFips).CreateTransform();
			HashSizeValue = _transform.HashSize;
		}

		public override void Initialize()
		{
			_transform.Reset();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			_transform.Process(array, ibStart, cbSize);
		}

		protected override byte[] HashFinal()
		{
			return _transform.GetHash();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_transform.Dispose();

			base.Dispose(disposing);
		}
	}
}
