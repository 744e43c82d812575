/*
 * Three int-backed stream roles: input, output and monitoring.
 */
namespace Rebex.IO.Compression.Streams
{
	internal enum NBR : int
	{
		Input,
		Output,
		Monitoring
	}
}
