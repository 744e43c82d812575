/*
 * Decorator that wraps an inner pwdkf with options and hands each path given to rgvzu to
 * ihidc.yiiwt.
 */
using fyack;
using gxmkg;
using hhrab;
using jelah;
using sjcer;
using vwsaq;

namespace gxmkg;

internal class HybridFsAliasPathProviderDecorator : yovrn
{
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	public HybridFsAliasPathProviderDecorator(pwdkf inner, ajgec options)
		: base(inner, options)
	{
	}

	public override string uaqan
	{
		get
		{
			// pukpu runs on each read, before the value is returned.
			pukpu();
			return rgzgp.rqpgv.lgnlp;
		}
	}

	protected override nhfoi rgvzu(nhfoi path, itiep context)
	{
		// Passes this decorator along with the path and context.
		return ihidc.yiiwt(path, context, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}
}
