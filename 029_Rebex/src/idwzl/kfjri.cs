/*
 * Serializes TLS parameters in a fixed order: yjhaz is written through hrjyz first, then innrp
 * writes itself to the same writer.
 */
using System;
using idwzl;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class kfjri : asaoq
	{
		private readonly TlsParameters parameters;

		public kfjri(TlsParameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			this.parameters = parameters;
		}

		public override void jpytb(ycfog writer)
		{
			writer.hrjyz(parameters.yjhaz);
			parameters.innrp.jpytb(writer);
		}
	}
}
