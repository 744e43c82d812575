/*
 * Caches one hhodz and rebuilds it through erqcq when no pair exists yet or the pair is older than
 * one minute.
 */
using System;

namespace przdo;

public class jogof
{
	private static readonly TimeSpan maxAge = TimeSpan.FromMinutes(1);

	private hhodz? pipes;

	/// <summary>
	/// Gets the current console pipes wrapper.
	/// </summary>
	public hhodz xkypu
	{
		get
		{
			hhodz? current = this.pipes;
			// The age test is strict, so a pair made at time t is still returned at exactly t plus
			// one minute and is replaced after that.
			if (current == null || current.iwpdk < DateTime.Now - maxAge)
			{
				return this.geyzr();
			}
			return current;
		}
	}

	public hhodz geyzr()
	{
		return this.pipes = hhodz.erqcq();
	}
}
