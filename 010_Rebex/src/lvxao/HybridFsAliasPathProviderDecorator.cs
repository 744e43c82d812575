/*
 * Defines a serializable exception derived from the Rebex file system exception, and a wcdtq
 * decorator that gets the ddtlx value from a shared static after calling lhovh and hands aqzfe
 * work to ngknj.vbasw.
 */
#nullable enable
using System;


namespace lvxao
{
	[Serializable]
	internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		public HybridFileSystemException()
		{
		}

		public HybridFileSystemException(string? message) : base(message)
		{
		}

		public HybridFileSystemException(string? message, System.Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// This constructor rebuilds the exception during deserialization, which a [Serializable]
		/// exception type needs.
		/// </summary>
		protected HybridFileSystemException(System.Runtime.Serialization.SerializationInfo? info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	// An alias path provider decorator which hybridizes access to virtual FS content
	// by Hybrid File system
	internal class HybridFsAliasPathProviderDecorator : wcdtq
	{
		const string ProviderName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(hdaxo innerProvider, zrfmu context) : base(innerProvider, context)
		{
		}

		public override string ddtlx
		{
			get
			{
				// lhovh runs on every read, before the value is returned.
				lhovh();
				return uyggb.avupl.qfxks;
			}
		}

		/// <summary>
		/// Passing this gives ngknj.vbasw the decorator together with the inner handle and path.
		/// </summary>
		protected override upadx aqzfe(upadx innerHandle, jwbro path) => ngknj.vbasw(innerHandle, path, this);

		public override string ToString() => ProviderName;
	}
}
