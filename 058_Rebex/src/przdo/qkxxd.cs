using System;
using Rebex.SftpServer.Processes;

namespace przdo;

/// <summary>
/// The process argument model.
/// </summary>
public class qkxxd
{
	/// <summary>
	/// Gets the executable filePath.
	/// </summary>
	public required string dsdyj { get; init; }

	/// <summary>
	/// Gets the arguments (with tokens).
	/// </summary>
	public string etvif { get; init; }

	/// <summary>
	/// Gets the injector (token replacer).
	/// </summary>
	public Action<kqhmj> ddwjh { get; init; }

	/// <summary>
	/// Gets the user (optional).
	/// </summary>
	public ztepb vekse { get; init; }

	/// <summary>
	/// Gets the process start strategy.
	/// </summary>
	public ProcessStartStrategy einnl { get; init; }
}
