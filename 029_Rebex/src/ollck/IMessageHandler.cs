using System;

namespace ollck;

/// <summary>
/// CanHandle tests whether a qsbev message applies; Handle processes it with a context.
/// </summary>
internal interface IMessageHandler : IDisposable
{
	aqkdj Handle(qsbev message, bsokv<nzjyd> context);

	bool CanHandle(qsbev message);
}
