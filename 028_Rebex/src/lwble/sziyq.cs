/*
 * Declares a bool flag, the jccnd source nrgcn, and kbwsr, which builds an mfahg from a sobix and
 * an EndPoint.
 */
using System.Net;

namespace lwble
{
	internal interface sziyq {
		bool tcmbm { get; }
		
		jccnd nrgcn();

		mfahg kbwsr(sobix source, EndPoint messageSource, string otherGossipType, string weaveExtent);
	}
}
