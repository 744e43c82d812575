using System;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
	/// <summary>
	/// Encapsulation of common used members pertaining to TLS overall data flow.
	/// It consists of sender, receiver (TLS "socket", if we have in mind the Berkeley sockets)
	/// and the <see cref="IHandshakeController"/> that makes the negotiation.
	/// Whole TLS connection (<see cref="Tls13"/> instance) is, in fact, composed of three units.
	/// </summary>
	internal class TlsDataFlowEntryNodes : IAsyncDisposable, IDisposable
	{
		#region Fields

		/// <summary>
		/// Dispose indicator.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Reference to mandatory sender unit.
		/// </summary>
		private readonly ISendChannel _sender;

		/// <summary>
		/// Reference to mandatory receiver unit.
		/// </summary>
		private readonly ITlsReceiveChannel _receiver;

		/// <summary>
		/// Reference to mandatory controller of the TLS handshake.
		/// </summary>
		private readonly IHandshakeController _handshakeController;

		/// <summary>
		/// Reference to optional data structure that must be disposed
		/// after this class is disposed.
		/// </summary>
		private readonly IDisposable _ownedDisposable;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs an instance based on provided values.
		/// </summary>
		/// <param name="sender">Mandatory "sender unit".</param>
		/// <param name="receiver">Mandatory "receiver unit" or "TLS socket".</param>
		/// <param name="handshakeController">Mandatory "handshake and control unit".</param>
		/// <param name="ownedDisposable">Optional dispoable that must be disposed after this class
		/// is disposed.</param>
		public TlsDataFlowEntryNodes(
			ISendChannel sender,
			ITlsReceiveChannel receiver,
			IHandshakeController handshakeController,
			IDisposable ownedDisposable = null)
		{
			// Sender, receiver and handshake controller are all required because disposal awaits
			// each of them unconditionally; only the owned disposable may be null.
			if (sender == null)
			{
				throw new ArgumentNullException(nameof(sender));
			}

			if (receiver == null)
			{
				throw new ArgumentNullException(nameof(receiver));
			}

			if (handshakeController == null)
			{
				throw new ArgumentNullException(nameof(handshakeController));
			}

			_sender = sender;
			_receiver = receiver;
			_handshakeController = handshakeController;
			_ownedDisposable = ownedDisposable;
			// The flag starts false and is set only at the very end of disposal, so the properties
			// keep working while the units are being shut down.
			_disposed = false;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets a mandatory "sender unit".
		/// </summary>
		public ISendChannel Sender
		{
			// Every accessor checks disposal first, so once disposal has finished any access
			// throws instead of handing out a disposed unit.
			get
			{
				ThrowIfDisposed();
				return _sender;
			}
		}

		/// <summary>
		/// Gets a mandatory "receiver unit" or "TLS socket".
		/// </summary>
		public ITlsReceiveChannel Receiver
		{
			get
			{
				ThrowIfDisposed();
				return _receiver;
			}
		}

		/// <summary>
		/// Gets a mandatory "handshake and control unit".
		/// </summary>
		public IHandshakeController HandshakeController
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeController;
			}
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Performs an asynchronous dispose pattern.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			await DoDisposeAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Performs and dispose pattern.
		/// </summary>
		public void Dispose()
		{
			// The synchronous path blocks on the asynchronous one, so both run the same ordered
			// shutdown; a failure surfaces wrapped in an AggregateException.
			DisposeAsync().AsTask().Wait();
		}

		/// <summary>
		/// Performs core disposing.
		/// </summary>
		protected virtual async Task DoDisposeAsync()
		{
			// Units shut down in a fixed order: sender, then receiver, then handshake controller.
			// If one throws, the later units are not disposed and the flag stays false.
			await _sender.DisposeAsync().ConfigureAwait(false);
			await _receiver.DisposeAsync().ConfigureAwait(false);
			await _handshakeController.DisposeAsync().ConfigureAwait(false);

			// The owned disposable goes last, after every unit is down, so nothing still running
			// can use it.
			_ownedDisposable?.Dispose();
			// Disposal sets no guard before starting, so calling it again disposes all units a
			// second time.
			_disposed = true;
		}

		/// <summary>
		/// Checks whether this class is not disposed, i.e. the attempt is made to perform an operation
		/// on disposed object.
		/// </summary>
		/// <exception cref="ObjectDisposedException">This class is disposed.</exception>
		protected virtual void ThrowIfDisposed()
		{
			if (_disposed)
			{
				Tls13Tools.ThrowDisposedException(GetType());
			}
		}

		#endregion
	}
}
