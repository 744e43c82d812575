namespace ioqcn
{
	using System;

	/// <summary>
	/// Represents an identifier of an item and its change key in EWS.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class RecurringEventId
	{
		/// <summary>
		/// Both encodings are computed once in the constructor and kept together, so the getters
		/// never convert.
		/// </summary>
		private readonly string idValue;

		private readonly string changeKeyValue;

		private readonly string base64Id;

		private readonly string base64ChangeKey;

		/// <summary>
		/// Id of the item in its dash-terminated form.
		/// </summary>
		public string Id => idValue;

		/// <summary>
		/// Change key of the item in its dash-terminated form.
		/// </summary>
		public string ChangeKey => changeKeyValue;

		/// <summary>
		/// Id of the item in Base64 form.
		/// </summary>
		public string Base64Id => base64Id;

		/// <summary>
		/// Change key of the item in Base64 form.
		/// </summary>
		public string Base64ChangeKey => base64ChangeKey;

		/// <summary>
		/// Initializes a new instance of the <see cref="RecurringEventId"/> class.
		/// </summary>
		internal RecurringEventId(string id, string changeKey)
		{
			// Null, empty and a lone "-" are rejected; a lone dash would trim to nothing in the
			// dash form.
			if (id == null)
				throw new ArgumentNullException("id");

			if (id.Length == 0)
				throw new ArgumentException("ID cannot be empty.", "id");

			if (id.Equals("-", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("ID does not have a valid value.", "id");

			// A null change key is allowed; empty or "-" are not.
			if (changeKey != null)
			{
				if (changeKey.Length == 0)
					throw new ArgumentException("Change key cannot be empty.", "changeKey");

				if (changeKey.Equals("-", StringComparison.OrdinalIgnoreCase))
					throw new ArgumentException("Change key does not have a valid value.", "changeKey");
			}

			// A trailing dash marks the dash-terminated form; anything else counts as Base64.
			bool idIsEncoded = !id.EndsWith("-", StringComparison.OrdinalIgnoreCase);
			// With no change key, it takes the id's encoding so the mismatch check below passes.
			bool keyIsEncoded = changeKey != null ? !changeKey.EndsWith("-", StringComparison.OrdinalIgnoreCase) : idIsEncoded;

			// Mixed encodings are rejected because each value is converted the same way.
			if (idIsEncoded != keyIsEncoded)
				throw new ArgumentException("ID and Change key value mismatched.");

			if (idIsEncoded)
			{
				// id and change key are in Base64 form
				base64Id = id;
				// May be null when no change key was given.
				base64ChangeKey = changeKey;

				// Throws FormatException if the id is not valid Base64.
				byte[] idBytes = Convert.FromBase64String(id);
				byte[] changeKeyBytes = null;
				if (changeKey != null)
					changeKeyBytes = Convert.FromBase64String(changeKey);

				// Appends the dash so the stored form matches the dash-terminated form.
				idValue = rwrgu.fxytp("{0}-", rwrgu.xasne(idBytes));
				// Runs only with a change key, so changeKeyValue stays null without one.
				if (changeKeyBytes != null)
					changeKeyValue = rwrgu.fxytp("{0}-",
						rwrgu.xasne(changeKeyBytes, rwrgu.lgiqz.qxefn));
			}
			else
			{
				// id and change key are in dash-terminated form
				idValue = id;
				// May be null when no change key was given.
				changeKeyValue = changeKey;

				// Only trailing dashes are trimmed before the conversion.
				byte[] idBytes = rwrgu.bvsww(id.TrimEnd('-'), rwrgu.lgiqz.qxefn);
				base64Id = Convert.ToBase64String(idBytes);

				if (changeKey != null)
				{
					byte[] changeKeyBytes = rwrgu.bvsww(changeKey.TrimEnd('-'), rwrgu.lgiqz.qxefn);
					// If the conversion returns null, Base64ChangeKey stays null.
					if (changeKeyBytes != null)
						base64ChangeKey = Convert.ToBase64String(changeKeyBytes);
				}
			}
		}

		/// <summary>
		/// Returns the element ID.
		/// </summary>
		public override String ToString()
		{
			// Returns the dash-terminated form, even when Base64 was given.
			return idValue;
		}
	}
}
