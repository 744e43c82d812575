/*
 * Holds a pair of cgmul<byte> values that are set only in the constructor, with static defaults
 * converted from fpcvi fields.
 */
using System;

namespace apkfc
{
	internal class BinaryValuePair
	{
		private cgmul<byte> primaryValue;

		private cgmul<byte> secondaryValue;

		public cgmul<byte> Primary
		{
			get
			{
				return this.primaryValue;
			}
			private set
			{
				this.primaryValue = value;
			}
		}

		public cgmul<byte> Secondary
		{
			get
			{
				return this.secondaryValue;
			}
			private set
			{
				this.secondaryValue = value;
			}
		}

		public static cgmul<byte> DefaultPrimary
		{
			get
			{
				return (cgmul<byte>)fpcvi.ifrzc;
			}
		}

		public static cgmul<byte> DefaultSecondary
		{
			get
			{
				return (cgmul<byte>)fpcvi.pdmpn;
			}
		}

		/// <summary>
		/// Throws ArgumentNullException when the primary value's nuqyg flag is set, while the
		/// secondary value is stored without any check.
		/// </summary>
		public BinaryValuePair(cgmul<byte> primary, cgmul<byte> secondary)
		{
			if (primary.nuqyg)
			{
				throw new ArgumentNullException(go.hd(59652));
			}
			this.Primary = primary;
			this.Secondary = secondary;
		}
	}
}
