/*
 * Defines a serializable file-system exception type with the usual constructors, and a decorator
 * that wraps an inner yqjjh with settings. The decorator hands path handling in waybg to
 * erkgm.gsapj and reports a fixed name from ToString.
 */
using System;
using iozeq;
using ojexk;

namespace ojexk
{
	[Serializable]
	internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		public HybridFileSystemException()
		{
		}

		public HybridFileSystemException(string message)
			: base(message)
		{
		}

		public HybridFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Serialization constructor, used when the exception is rebuilt from SerializationInfo.
		/// </summary>
		protected HybridFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}

namespace ojexk
{
	internal class HybridFsAliasPathProviderDecorator : hmklm
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(yqjjh inner, bugqh settings)
			: base(inner, settings)
		{
		}

		public override string stune
		{
			get
			{
				qktqh();
				return cvbpb.nzitf.pcmbw;
			}
		}

		protected override tcqft waybg(tcqft path, gexbj context)
		{
			// Passes this decorator along, so gsapj gets both the path and this instance.
			return erkgm.gsapj(path, context, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
