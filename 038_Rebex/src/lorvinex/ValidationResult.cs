namespace lorvinex
{
	/// <summary>
	/// Represents the result of a validation.
	/// </summary>
	public class ValidationResult
	{
		private ValidationStatus status;
		private ChainValidationFlags chainFlags;

		/// <summary>
		/// Gets the validation status.
		/// </summary>
		public ValidationStatus Status
		{
			get
			{
				return status;
			}
		}

		/// <summary>
		/// Gets the accumulated chain flags.
		/// </summary>
		public ChainValidationFlags ChainFlags
		{
			get
			{
				return chainFlags;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the validation succeeded.
		/// </summary>
		public bool Valid
		{
			get
			{
				// Success only when no status bit is set; the status values combine as flags.
				return status == 0;
			}
		}

		internal void AddStatus(ValidationStatus value)
		{
			status |= value;
		}

		internal void Merge(ValidationResult other)
		{
			status |= other.status;
			chainFlags |= other.chainFlags;
		}

		internal void AddChainStatus(ChainElementStatus element)
		{
			// The cast through long combines the flag values even though the two flag types
			// differ.
			chainFlags = (ChainValidationFlags)((long)chainFlags | (long)element.Flags);

			if (!element.IsValid)
			{
				// An invalid chain element without a specific status still marks the whole result
				// invalid.
				status |= ValidationStatus.UnknownError;
			}
		}

		internal ValidationResult()
		{
		}
	}
}
