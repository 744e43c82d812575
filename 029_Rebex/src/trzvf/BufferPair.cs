/*
 * Holds a primary and a secondary byte snxdu for reading, checking only the primary when built,
 * and offers two static presets cast from whavm fields.
 */
namespace trzvf
{
	internal class BufferPair
	{
		public BufferPair(snxdu<byte> primary, snxdu<byte> secondary)
		{
			// Only the primary is checked; a secondary with yqcxu set is stored as is.
			if (primary.yqcxu)
			{
				throw new System.ArgumentNullException(global::go.hd(62096));
			}
			this.Primary = primary;
			this.Secondary = secondary;
		}
		/// <summary>
		/// The private setters mean only this class can replace either value after construction.
		/// </summary>
		public snxdu<byte> Primary
		{
			get
			{
				return this.primary;
			}
			private set
			{
				this.primary = value;
			}
		}
		public snxdu<byte> Secondary
		{
			get
			{
				return this.secondary;
			}
			private set
			{
				this.secondary = value;
			}
		}
		public static snxdu<byte> PresetPrimary
		{
			get
			{
				return (snxdu<byte>)whavm.wljda;
			}
		}
		public static snxdu<byte> PresetSecondary
		{
			get
			{
				return (snxdu<byte>)whavm.ofaay;
			}
		}
		private snxdu<byte> primary;
		private snxdu<byte> secondary;
	}
}
