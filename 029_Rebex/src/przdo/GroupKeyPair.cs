/*
 * Pairs an nnlmm key pair with the ealom group it was made for, and owns the key pair, disposing
 * it with itself. KeyPair and GroupId throw after disposal. Algorithm, PrivateKey and PublicKey
 * read the stored pair directly, without that check.
 */
using System;
using System.Net.Sockets;
using mpufw;
using przdo;
using Rebex.Security.Cryptography;
using Rebex;

namespace przdo
{
	internal class GroupKeyPair : IDisposable
	{
		public GroupKeyPair(nnlmm keyPair, ealom id)
		{
			this.keyPair = keyPair;
			this.groupId = id;
			this.disposed = false;
		}

		public nnlmm KeyPair
		{
			get
			{
				this.ThrowIfDisposed();
				return this.keyPair;
			}
		}

		public ealom GroupId
		{
			get
			{
				this.ThrowIfDisposed();
				return this.groupId;
			}
		}

		public AsymmetricKeyAlgorithmId Algorithm
		{
			get
			{
				return this.keyPair.ftpvy;
			}
		}

		public krgyz<ltfaq> PrivateKey
		{
			get
			{
				return this.keyPair.ujczw;
			}
		}

		public ArrayView<byte> PublicKey
		{
			get
			{
				return this.keyPair.jcsyz;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// This runs before the disposed flag is set, so reading KeyPair here passes
				// ThrowIfDisposed.
				this.KeyPair.Dispose();
			}
		}

		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			this.Dispose(true);
			this.disposed = true;
		}

		protected virtual void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(typeof(GroupKeyPair));
			}
		}

		private readonly nnlmm keyPair;

		private readonly ealom groupId;

		private bool disposed;
	}
}
