/*
 * Binds the base parser tqgzm to one message type: the constructor forwards owner and capacity
 * (default 200), and iefzk sends each byte buffer to jaake for TMessage.
 */
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Web;

namespace qkgxu
{
	internal class TypedMessageParser<TMessage> : tqgzm where TMessage : nkmse
	{
		public TypedMessageParser(pfurc owner, int capacity = 200) : base(owner, capacity)
		{
		}

		internal override tqgzm.skzfm iefzk(yycjl<byte> data)
		{
			// Passes the inherited nuqsf and lbiqe along with data.
			return tqgzm.jaake<TMessage>(data, nuqsf, lbiqe);
		}
	}
}
