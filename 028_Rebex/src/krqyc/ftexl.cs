using System;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace krqyc
{
	/// <summary>
	/// Carries one public value from the client side of the key exchange. The array is kept by
	/// reference, not copied. It shares its type id with qpoju.
	/// </summary>
	internal class ftexl : nauuh
    {
        private byte[] publicValue;


		/// <summary>
		/// Writes message body to the specified <see cref="fzgkq" />.
		/// </summary>
		/// <param name="writer"></param>
		protected override void jcdgf(fzgkq writer)
        {
			writer.xhqfb(publicValue);
        }

        /// <summary>
        /// Creates a new message instance for specified public client value.
        /// </summary>
        public ftexl(byte[] clientValue) : base(slale.mutru)
        {
            publicValue = clientValue;
        }

        /// <summary>
        /// Reads an instance from the supplied <see cref="fzgkq" />.
        /// </summary>
        /// <param name="reader"></param>
        public ftexl(fzgkq reader) : base(slale.mutru)
        {
            try
			{
				// Any read failure becomes an SshException, with the original exception attached
				// as inner.
				publicValue = reader.ttwpw();
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
        }


        public byte[] cpmhj
		{
			get { return publicValue; }
		}
	}
}
