/*
 * Collects integrity-check warnings and errors as text and reduces them to one status: any error
 * gives Failure, otherwise any warning gives Warning, and empty lists give Success. ToString
 * prints only the status when both lists are empty. Otherwise it prints the status, a colon and a
 * new line, then every warning followed by every error, one per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult/*'/>
	public class ZipIntegrityCheckResult
	{
		IList<string> warnings;
		IList<string> errors;
		/// <summary>
		/// Both lists start empty, so a new result reports Success until something is added.
		/// </summary>
		internal ZipIntegrityCheckResult()
		{
			Warnings = new List<string>();  Errors = new List<string>();
		}

		/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult.HasNoErrorsOrWarnings/*'/>
		public bool HasNoErrorsOrWarnings { get { return Errors.Count == 0 && Warnings.Count == 0; } }

		/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult.Status/*'/>
		public ArchiveIntegrityCheckStatus Status
		{
			get
			{
				if (Errors.Count > 0)
					return ArchiveIntegrityCheckStatus.Failure;
				if (Warnings.Count > 0)
					return ArchiveIntegrityCheckStatus.Warning;
				return ArchiveIntegrityCheckStatus.Success;
			}
		}

		/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult.Warnings/*'/>
		internal IList<string> Warnings { get { return warnings; } private set { warnings = value; } }

		/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult.Errors/*'/>
		internal IList<string> Errors { get { return errors; } private set { errors = value; } }

		/// <include file='docs.xml' path='fzip/FzipIntegrityCheckResult.ToString/*'/>
		public override string ToString()
		{
			return HasNoErrorsOrWarnings ? Status.ToString() : 
				StringUtil.Format("{0}:{1}{2}", Status, Environment.NewLine, 
				string.Join(Environment.NewLine, Warnings.Concat(Errors)));
		}
	}
}
