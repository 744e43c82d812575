/*
 * Holds a required stdin and stdout kicfo pair together with the local time the pair was built.
 * erqcq builds a pair from two hejtg.ypvgd calls.
 */
using System;

namespace przdo;

/// <summary>
/// Represents console pipes wrapper.
/// </summary>
public class hhodz
{
	public DateTime iwpdk => this.createdAt;

	public kicfo hbpdm => this.stdInPipe;

	public kicfo clcpf => this.stdOutPipe;

	private readonly DateTime createdAt;
	private readonly kicfo stdInPipe;
	private readonly kicfo stdOutPipe;

	public hhodz(kicfo stdInPipe, kicfo stdOutPipe)
	{
		this.stdInPipe = stdInPipe ?? throw new ArgumentNullException(nameof(stdInPipe));
		this.stdOutPipe = stdOutPipe ?? throw new ArgumentNullException(nameof(stdOutPipe));
		// jogof compares this stamp with DateTime.Now to decide when the pair is over one minute
		// old and must be rebuilt.
		this.createdAt = DateTime.Now;
	}

	public static hhodz erqcq()
	{
		return new hhodz(
			// Setup SSH stdin
			hejtg.ypvgd(global::af.av(15451)),

			// Setup SSH stdout
			hejtg.ypvgd(global::af.av(15433)));
	}
}
