/*
 * Prints each caption after a fixed prefix to the console. ShowError returns false, and
 * ShowRecoverableError returns false unless interactive, otherwise ftdmi.lzyps's result.
 */
using System;

namespace przdo;

public class MinimalOutput: qnsdb
{
	protected bool Interactive { get; set; }

	public MinimalOutput(bool interactive = true)
	{
		Interactive = interactive;
	}

	public bool ShowError(string caption)
	{
		Console.WriteLine(global::af.av(12764) + caption);
		return false;
	}

	public bool ShowRecoverableError(string caption)
	{
		Console.WriteLine(global::af.av(12764) + caption);
		if (!Interactive)
			return false;

		return ftdmi.lzyps(global::af.av(12740));
	}
}
