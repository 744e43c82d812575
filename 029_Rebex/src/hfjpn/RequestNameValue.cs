/*
 * Pairs a name and a value, both kykca<byte> and set only in the constructor, and exposes two
 * static kykca<byte> values cast from fields of yvihu.
 */
using System;


namespace hfjpn
{
	internal class RequestNameValue
	{
		public RequestNameValue(kykca<byte> name, kykca<byte> value)
		{
			// A name whose krpbd is true is rejected; the value gets no such check.
			if (name.krpbd)
			{
				throw new ArgumentNullException("reqName");
			}
			this.Name = name;
			this.Value = value;
		}

		private kykca<byte> name;

		private kykca<byte> value;

		public kykca<byte> Name
		{
			get
			{
				return this.name;
			}
			private set
			{
				this.name = value;
			}
		}

		public kykca<byte> Value
		{
			get
			{
				return this.value;
			}
			private set
			{
				this.value = value;
			}
		}

		/// <summary>
		/// The cast runs on every read.
		/// </summary>
		public static kykca<byte> PredefinedFirst
		{
			get
			{
				return (kykca<byte>)yvihu.lxjjx;
			}
		}

		public static kykca<byte> PredefinedSecond
		{
			get
			{
				return (kykca<byte>)yvihu.exrya;
			}
		}
	}
}
