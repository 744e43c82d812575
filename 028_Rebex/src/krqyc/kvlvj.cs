using System;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace krqyc
{
	/// <summary>
	/// Counterpart of ftexl for the server's public value, under its own type id. The array is kept
	/// by reference.
	/// </summary>
	internal class kvlvj : nauuh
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
        /// Creates a new message instance for specified public value.
        /// </summary>
        public kvlvj(byte[] serverValue)
			: base(slale.plviw)
        {
            publicValue = serverValue;
        }

        /// <summary>
        /// Reads an instance from the supplied <see cref="fzgkq" />.
        /// </summary>
        /// <param name="reader"></param>
        public kvlvj(fzgkq reader)
			: base(slale.plviw)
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


        public byte[] nctgg
		{
			get { return publicValue; }
		}
	}
}
