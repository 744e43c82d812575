/*
 * Holds a key material buffer and a MAC key material buffer, both fixed at construction, and
 * exposes two static buffers cast from ugjqz fields.
 */
using System;

namespace kkyzm
{
	internal class KeyMaterialPair
	{
		public KeyMaterialPair(lsifz<byte> keyMaterial, lsifz<byte> macKeyMaterial)
		{
			// Only the key material is checked; the MAC key material is stored as given.
			if (keyMaterial.nmoix)
			{
				throw new ArgumentNullException(go.hd(46396));
			}
			this.KeyMaterial = keyMaterial;
			this.MacKeyMaterial = macKeyMaterial;
		}
		public lsifz<byte> KeyMaterial
		{
			get
			{
				return this.keyMaterial;
			}
			private set
			{
				this.keyMaterial = value;
			}
		}
		public lsifz<byte> MacKeyMaterial
		{
			get
			{
				return this.macKeyMaterial;
			}
			private set
			{
				this.macKeyMaterial = value;
			}
		}
		public static lsifz<byte> DefaultValue
		{
			get
			{
				// The cast runs on every read of this property.
				return (lsifz<byte>)ugjqz.pnnoc;
			}
		}
		public static lsifz<byte> AlternateValue
		{
			get
			{
				return (lsifz<byte>)ugjqz.xgrzq;
			}
		}
		private lsifz<byte> keyMaterial;
		private lsifz<byte> macKeyMaterial;
	}
}
