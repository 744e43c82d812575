using System;
using System.Linq;
using Rebex;

namespace gnyis
{
	/// <summary>
	/// Represents unique item identification (Id and ChangeKey).
	/// </summary>
	internal class ItemIdParts
	{
		private readonly string readableId;
		private readonly string readableChangeKey;
		private readonly string base64Id;
		private readonly string base64ChangeKey;

		public string ReadableId
		{
			get { return this.readableId; }
		}
		public string ReadableChangeKey
		{
			get { return this.readableChangeKey; }
		}
		public string Base64Id
		{
			get { return this.base64Id; }
		}
		public string Base64ChangeKey
		{
			get { return this.base64ChangeKey; }
		}

		/// <summary>
		/// Creates instance of ItemIdParts from Base64 or human readable Id and ChangeKey.
		/// </summary>
		/// <param name="id">Item Id.</param>
		/// <param name="changeKey">Item ChangeKey. Can be null.</param>
		internal ItemIdParts(string id, string changeKey)
		{
			if (id == null)
			{
				throw new ArgumentNullException("id");
			}

			if (id.Length == 0)
			{
				throw new ArgumentException("ID cannot be empty.", "id");
			}

			if (id.Equals("-", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("ID does not have a valid value.", "id");
			}

			if (changeKey != null)
			{
				if (changeKey.Length == 0)
				{
					throw new ArgumentException("Change key cannot be empty.", "changeKey");
				}

				if (changeKey.Equals("-", StringComparison.OrdinalIgnoreCase))
				{
					throw new ArgumentException("Change key does not have a valid value.", "changeKey");
				}
			}

			// A readable form is marked by a trailing dash, so any value without one is taken as
			// Base64.
			bool isBase64 = !id.EndsWith("-", StringComparison.OrdinalIgnoreCase);
			// A null change key takes the id's form, so it never causes a mismatch.
			bool changeKeyIsBase64 = (changeKey != null) ? !changeKey.EndsWith("-", StringComparison.OrdinalIgnoreCase) : isBase64;
			// Both values must use the same form; mixing them throws before any conversion.
			if (isBase64 != changeKeyIsBase64)
			{
				throw new ArgumentException("ID and Change key value mismatched.");
			}

			if (isBase64)
			{
				// Base64

				this.base64Id = id;
				this.base64ChangeKey = changeKey;

				// Throws FormatException when the id has no trailing dash and is not valid Base64.
				byte[] idBytes = Convert.FromBase64String(id);
				byte[] changeKeyBytes = null;
				if (changeKey != null)
				{
					changeKeyBytes = Convert.FromBase64String(changeKey);
				}

				this.readableId = gliwq.golsa("{0}-", gliwq.gyyhi(idBytes, gliwq.jxeru.bvqrh));
				// Runs only when a change key was given, so the readable change key stays null
				// otherwise.
				if (changeKeyBytes != null)
				{
					this.readableChangeKey = gliwq.golsa("{0}-",
						gliwq.gyyhi(changeKeyBytes, gliwq.jxeru.bvqrh));
				}
			}
			else
			{
				// Human readable

				this.readableId = id;
				this.readableChangeKey = changeKey;

				byte[] idBytes = gliwq.uuipw(id.TrimEnd('-'), gliwq.jxeru.bvqrh);
				this.base64Id = Convert.ToBase64String(idBytes);
				if (changeKey != null)
				{
					byte[] changeKeyBytes = gliwq.uuipw(changeKey.TrimEnd('-'), gliwq.jxeru.bvqrh);
					// When the helper yields null, the Base64 change key stays null while the
					// readable one is kept.
					if (changeKeyBytes != null)
					{
						this.base64ChangeKey = Convert.ToBase64String(changeKeyBytes);
					}
				}
			}
		}

		/// <summary>
		/// Returns the human readable string representation of this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.string" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return this.readableId;
		}
	}
}
