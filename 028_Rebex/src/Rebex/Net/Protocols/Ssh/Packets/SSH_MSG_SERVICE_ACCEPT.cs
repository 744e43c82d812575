/*
 * Carries one service-name string, read from a buffer or given directly, and written back by the
 * override; read failures are rethrown wrapped with the inner exception.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class QDM : KEA
	{
		private readonly string _serviceName;

		protected override void DA(Rebex.IO.PX buf)
		{
			buf.UD(_serviceName);
		}

		public QDM(Rebex.IO.PX buf) : base(YDM.R)
		{
			try
			{
				_serviceName = buf.ZD();
			}
			catch (Exception ex)
			{
				throw new AFM(false, ODM.D, cf.cu(28454), ex);
			}
		}

		public QDM(string serviceName) : base(YDM.R)
		{
			_serviceName = serviceName;
		}

		public string RA => _serviceName;
	}
}
