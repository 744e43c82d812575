/*
 * Abstract ldkoa subclass; each concrete subclass must supply an nmasb through GetResult.
 */
using Rebex.Common;
using Rebex.Net;

namespace pghaz
{
    internal abstract class Pop3SmtpChannel : ldkoa
    {
        public abstract nmasb GetResult();

        /// <summary>
        /// Passes both arguments unchanged to the ldkoa constructor.
        /// </summary>
        public Pop3SmtpChannel(eigfc reader, wwhbz base64Writer) : base(reader, base64Writer)
        {
        }
    }
}
