/*
 * An asynchronously disposable interface exposing two EndPoints, two DateTimes, a settable object
 * and a settable zxbmo, a jysbz value, a Task and an Exception, plus an event carrying
 * kqtbi<Exception> arguments.
 */
using System;
using System.Threading.Tasks;

namespace egurq
{
	internal interface hedim : IAsyncDisposable
	{
		int zaugk { get; }

		object grxpm { get; set; }

		object vyyyz { get; }

		System.Net.EndPoint lddpp { get; }

		string lozxk { get; }

		System.Net.EndPoint yxhiq { get; }

		zxbmo myzqy { get; set; }

		uzxxn[] xvgmy();

		Task xzdsn();

		Task feytt();

		event EventHandler<kqtbi<Exception>> hjzns;

		jysbz ewddq { get; }

		DateTime kvghl { get; }

		DateTime jtrir { get; }

		Task wiubr { get; }

		Exception ovoxd { get; }
	}
}
