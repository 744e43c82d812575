/*
 * Defines an exception deriving from yoqan and a decorator over an ileco provider whose path
 * method hands each call, along with the decorator itself, to abzuf.dsdzf.
 */
using System;

namespace zalbenor;

class DecoratorException : yoqan
{
	public DecoratorException()
	{
	}

	public DecoratorException(string message) : base(message)
	{
	}

	public DecoratorException(string? message, Exception? inner) : base(message, inner)
	{
	}
}

class HybridFsAliasPathProviderDecorator : yiwqi
{
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	public HybridFsAliasPathProviderDecorator(ileco provider, xknub context) : base(provider, context)
	{
	}

	public override string uasek
	{
		get
		{
			// wishv runs before the value is read, on every access.
			wishv();
			return kvexx.yuyjm.neret;
		}
	}

	protected override bswza lhyml(bswza path, xtsqy options)
	{
		return abzuf.dsdzf(path, options, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}
}
