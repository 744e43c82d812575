/*
 * Holds two figwy paths that are checked when the object is built and can only be set there.
 * ToString formats both paths into one string.
 */
namespace grcdc
{
	internal class hcofs
	{
		private figwy firstPath;

		private figwy secondPath;

		public figwy lxmlk
		{
			get
			{
				return firstPath;
			}
			private set
			{
				firstPath = value;
			}
		}

		public figwy rbbjb
		{
			get
			{
				return secondPath;
			}
			private set
			{
				secondPath = value;
			}
		}

		public hcofs(figwy first, figwy second)
		{
			// Each argument is rejected with ArgumentException when figwy.rmpsd is true for it,
			// and the first path is checked before the second.
			if (figwy.rmpsd(first))
				throw new global::System.ArgumentException(global::k.z(445));
			if (figwy.rmpsd(second))
				throw new global::System.ArgumentException(global::k.z(3507));
			lxmlk = first;
			rbbjb = second;
		}

		public override string ToString()
		{
			return global::grcdc.xtexa.jtszp(global::k.z(436), (object)lxmlk, (object)rbbjb);
		}
	}
}
