/*
 * Groups the prompt-detection modes used for reading, automatic detection and expecting output.
 */
using System.Runtime.CompilerServices;
using ipksn.nfjch;
using ipksn.wxexm;
using ipksn.yjxyf;
using ipksn.zwojq;
using ipksn.zycyz.aquxp;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
namespace ipksn
{
	internal static class PromptDetectionDefaults
	{
		/// <summary>
		/// ReadMode and ExpectMode hold the same cast value, so they are equal, but each is a
		/// separate constant.
		/// </summary>
		public const PromptDetectionMode ReadMode = (PromptDetectionMode)2;

		public const PromptDetectionMode AutoMode = PromptDetectionMode.Auto;

		public const PromptDetectionMode ExpectMode = (PromptDetectionMode)2;
	}
}
