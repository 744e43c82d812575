/*
 * Reuses a registered identity for an account and key, creating and registering one if absent, and
 * writes it as an empty XML element.
 */
namespace ccwsx
{
	internal class SharedIdentity : ugydj
	{
		
		public static SharedIdentity GetOrCreate(string key, string accountKey)
		{
			// The lookup key joins account and key with a slash, so account "a" and key "b" give
			// "a/b".
			SharedIdentity sk = igtto.afuul<SharedIdentity>(accountKey + '/' + key);
			if (sk == null)
			{
				sk = new SharedIdentity(key, accountKey);
				// Registering the new instance lets later calls with the same pair find it.
				igtto.fzwoy(sk);
			}
			return sk;
		}
		public SharedIdentity(string principal, string primarySmtpAddress) : base(principal, primarySmtpAddress)
		{
		}

		public void WriteXml(System.Xml.XmlWriter writer, mpfyi version)
		{
			if (udodl != null)
			{
				// udodl is the element prefix and azrfd its namespace; nothing is written when
				// udodl is null.
				writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
			}
			if (udodl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
