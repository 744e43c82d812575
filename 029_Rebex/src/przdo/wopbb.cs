/*
 * Base type whose qjwik always throws InvalidOperationException, so subclasses must override it.
 */
using System;
using static gp;

namespace przdo;

internal class wopbb : bqhac
{
	private const string specificImplementationRequired = "Specific implementation required.";

	public virtual void qjwik(lqldb random)
	{
		throw new InvalidOperationException(he(58634));
	}
}
