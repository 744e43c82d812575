namespace Rebex.Net.Tls13.DataFlow
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using global::Rebex.Net.Tls13.CryptoServices;
	using global::Rebex.Net.Tls13.CryptoServices.KeySchedule;
	using global::Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
	using global::Rebex.Net.Tls13.RecordProtocol;
	using global::Rebex.Net.Tls13.Utils;
	using global::Rebex.Tasks;
	using global::Rebex.Utils;
	using global::Rebex.Utils.Functional;

	using DataFlowDataRequest = global::Rebex.Net.DataFlow.DataRequest;
	using DataRequestType = global::Rebex.Net.DataFlow.DataRequestType;

	internal class SendDataRequest : DataFlowDataRequest, IChannelDataSendMessage
	{
		public SendDataRequest(
			SendDataInfo sendDataInfo,
			int connectionId,
			long requestId,
			Optional<KeyScheduleResultBase> keySchedule,
			PreventInliningTaskCompletionSource<int> tcs,
			CancellationToken cancellationToken,
			CancellationTokenSource dataFlowCts,
			int timeoutInMs)
			: base(
				DataRequestType.Send,
				sendDataInfo.RawData,
				tcs,
				connectionId,
				requestId,
				cancellationToken,
				dataFlowCts,
				timeoutInMs)
		{
			this.Reinit(
				sendDataInfo,
				connectionId,
				requestId,
				keySchedule,
				tcs,
				cancellationToken,
				dataFlowCts,
				timeoutInMs,
				null); // pool
		}

		protected SendDataRequest()
		{
		}

		public ContentType ContentType => this.SendDataInfo.ContentType;
		public Optional<object> Content => this.SendDataInfo.Content;

		public Optional<TlsAeadEncryptor> Encryptor { get; private set; }
		public IWriteRecordCounter WriteRecordCounter { get; private set; }
		public ArrayView<byte> SystemBuffer { get; private set; }

		public SendDataInfo SendDataInfo { get; private set; }
		private Optional<KeyScheduleResultBase> _keySchedule;

		private Pool<SendDataRequest> _pool;

		/// <summary>
		/// Each new key schedule class instance (e.g. after local key change) creates its own copy of secrets.
		///
		/// To correctly dispose all of them, this code path assumes responsibility for later disposing them explicitly.
		///
		/// This method will be called after last request of the same session is finished.
		/// </summary>
		public virtual void TryDestroyOldSecrets()
		{
			var ksrOpt = _keySchedule;
			if (ksrOpt.IsNone)
			{
				return;
			}

			// UnsafeGetValue is reached only after the IsNone check above, so a value is always
			// present here.
			var ksr = ksrOpt.UnsafeGetValue();
			// Returning on an already disposed schedule lets this run more than once per request
			// without a second dispose.
			if (ksr.IsDisposed)
			{
				return;
			}

			// Only the owning request calls EnableDispose before Dispose; for any other request
			// the Dispose call is made on the schedule as it stands.
			if (_isSecretsOwner)
			{
				ksr = ksr.EnableDispose();
			}

			ksr.Dispose();
		}

		public virtual SendDataRequest WithSystemBuffer(ArrayView<byte> buffer)
		{
			this.SystemBuffer = buffer;
			return this;
		}

		/// <summary>
		/// Calling this method should assure no one else (e.g. ReleaseDataRequestCollection)
		/// disposes the same secrets as this request.
		///
		/// Assumption: Request gets current key and secrets, even though key might be changed later.
		///             There is an assert in ProcessQueueItem() after each state machine processing step.
		/// </summary>
		private volatile bool _isSecretsOwner;

		public virtual void MarkAsSecretsOwner()
		{
			_isSecretsOwner = true;
		}

		public void Reinit(
			SendDataInfo sendDataInfo,
			int connectionId,
			long requestId,
			Optional<KeyScheduleResultBase> keySchedule,
			PreventInliningTaskCompletionSource<int> tcs,
			CancellationToken cancellationToken,
			CancellationTokenSource dataFlowCts,
			int timeoutInMs,
			Pool<SendDataRequest> pool)
		{
			this.Reinit(
				DataRequestType.Send,
				sendDataInfo.RawData,
				tcs,
				connectionId,
				requestId,
				cancellationToken,
				dataFlowCts,
				timeoutInMs);

			// This check runs after the base Reinit has already read sendDataInfo.RawData, so a
			// null argument fails there first.
			if (sendDataInfo == null)
			{
				throw new ArgumentNullException(nameof(sendDataInfo));
			}

			this.SendDataInfo = sendDataInfo;
			this._keySchedule = keySchedule;

			if (keySchedule.IsSome)
			{
				var ksr = keySchedule.UnsafeGetValue();
				this.Encryptor = ksr.Encryptor;
				this.WriteRecordCounter = ksr.RecordCounter;
			}
			else
			{
				// These parameters are used only in Handshake, SentRecords and RecordCounter, so can be left null.
				this.Encryptor = Optional<TlsAeadEncryptor>.None;
				this.WriteRecordCounter = RecordCounter.Null;
			}

			// Ownership is reset on every reinit, so a pooled instance never carries a previous
			// request's ownership into its next use.
			this._isSecretsOwner = false;
			this._pool = pool;
		}

		protected override void DoReleaseSystemResources()
		{
			// Secrets are destroyed before the feature toggle check, so this happens whether or
			// not the array view pool is in use.
			this.TryDestroyOldSecrets();

			if (!Tls13FeatureToggles.UseArrayViewPool)
			{
				return;
			}

			if (this.ContentType == ContentType.Handshake)
			{
				if (this.SendDataInfo.Content.IsSome)
				{
					// There's no way how to get owners, later when recompute is called,
					// so this call should dispose the owned copies.
					(this.SendDataInfo.Content.UnsafeGetValue() as HandshakeMessageKeyScheduleResultPair).Dispose();
				}
			}

			// The buffer is released to the pool first and the field is cleared afterwards, so the
			// request no longer refers to a buffer that may be handed out again.
			SystemBuffer.Release();
			this.DisownSystemBuffers();
		}

		protected override void DoDisownSystemBuffers()
		{
			this.SystemBuffer = ArrayView<byte>.Empty;
		}

		Task IChannelMessage.ProcessMessage(ITlsDataFlowChannel tlsDataFlowChannel)
		{
			return tlsDataFlowChannel.HandleMessageAsync((IChannelDataSendMessage)this);
		}

		#region IChannelDataSendMessage Members

		SendDataRequest IChannelDataSendMessage.Request => this;
		/// <summary>
		/// The reported byte count is the whole user buffer, not the number of bytes written into
		/// records.
		/// </summary>
		int IChannelDataSendMessage.BytesSent => this.UserBuffer.Count;

		#endregion

		/// <summary>
		/// Builds an instance with no state; Reinit must be called before it is used.
		/// </summary>
		public static SendDataRequest CreateUnitializedInstance()
		{
			return new SendDataRequest();
		}
	}
}
