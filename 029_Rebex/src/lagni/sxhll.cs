/*
 * Declares a request handler that processes a request asynchronously, reports its state and builds
 * a transfer toward an endpoint, plus a delegate that takes a log, a session object id and an
 * error and returns a bool.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace lagni
{
	internal interface sxhll
	{
		Task<utywb> ProcessRequest(coqri request, bool sessionCompleted);

		quxyt GetState();

		pskyv MtpTransfer(coqri request, EndPoint destinationEndPoint, string connectInfo, string failReason);
	}

	internal delegate bool tujca(mldsi log, int sessionObjectId, Exception error);
}
