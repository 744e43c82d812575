/*
 * Declares a disposable contract with two EndPoints, a settable uebdc, a wqhwk value from msvnf,
 * two DateTime values and a ycvwz array from ihwcr; sziyq.kbwsr takes one as its source, and its
 * owner should call Dispose when done.
 */
using rkmwx;
using System;
using System.Net;
using System.Net.Sockets;

namespace lwble
{
	internal interface sobix : IDisposable {
		int yvybo { get; }

		object ztyfy { get; set; }

		object kplkc { get; }

		EndPoint zovdo { get; }

		string wjfmk { get; }

		EndPoint gayha { get; }

		uebdc wlvyx { get; set; }

		ycvwz[] ihwcr();

		void lwmdq();

		void yldfn();

		event EventHandler<ivjxo<Exception>> oalvy;

		wqhwk msvnf { get; }

		DateTime hvhok { get; }

		DateTime ycomt { get; }
	}
}
