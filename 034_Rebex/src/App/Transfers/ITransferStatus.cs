/*
 * Read-only view of one transfer's outcome: source and target paths, error kind, exception and
 * message.
 */
using System;

namespace App.Transfers
{
	internal interface ITransferStatus
	{
		string SourcePath
		{
			get;
		}

		string TargetPath
		{
			get;
		}

		ErrorKind ErrorKind
		{
			get;
		}

		Exception Error
		{
			get;
		}

		string Message
		{
			get;
		}
	}
}
