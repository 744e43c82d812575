/*
 * Disposable contract exposing two endpoints, a string, a settable object and log writer, a weosl
 * array, two timestamps, and an event that carries a wrapped Exception.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.IO;

namespace wvwnv
{
	internal interface wcxjn : IDisposable
	{
		int xtzex { get; }

		object rygkf { get; set; }

		object gcnbf { get; }

		EndPoint agdaq { get; }

		string qislx { get; }

		EndPoint dlxnn { get; }

		Rebex.ILogWriter lghcq { get; set; }

		weosl[] hcezd();

		void gvgyo();

		void qkoam();

		event EventHandler<ghtne<Exception>> ozxpk;

		meztm lddde { get; }

		DateTime htico { get; }

		DateTime isbum { get; }
	}
}
