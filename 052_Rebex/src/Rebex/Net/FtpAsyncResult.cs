namespace Rebex.Net
{
    using System;
    using System.Reflection;
    using System.Threading;

    /**
	<summary>Implements the <see cref="System.IAsyncResult"></see> interface for asynchronous FTP methods.</summary>

	<remarks>
	<para><b>FtpAsyncResult</b> implements the <see cref="System.IAsyncResult"></see> interface for asynchronous methods.
	The called method is looked up by reflection and run on a separate thread. Its result or error is returned
	by <see cref="Finish"></see>.</para>
	<para>FtpAsyncResult is not intended for direct use, it is used as the returned value by asynchronous methods.</para></remarks>
	**/
    internal class FtpAsyncResult : IAsyncResult
    {
        /**
		<summary>Class constructor.</summary>
		<param name="obj">Called method's object.</param>
		<param name="method">Called method.</param>
		<param name="userCallback">AsyncCallback method to call when the result is ready.</param>
		<param name="stateObject">Object to be used as user state.</param>
		<param name="parameters">Called method parameters.</param>
		<remarks>This constructor is called by an asynchronous method to create and initialize an FtpAsyncResult
		and to prepare the thread that calls the actual method.</remarks>
	**/
        public FtpAsyncResult( object obj, string method, AsyncCallback userCallback, object stateObject, params object[] parameters )
        {
            // Parameter types come from the runtime types of the arguments, so a null argument
            // throws here and an argument of a derived type can miss an overload declared with the
            // base type.
            Type[] types;
            int i;

            this._obj = obj;
            this._userCallback = userCallback;
            this._stateObject = stateObject;
            this._params = parameters;

            types = new Type[ _params.Length ];
            for ( i = 0; i < _params.Length; i++ )
                types[ i ] = _params[ i ].GetType();

            _method = method;
            // Only public instance methods whose parameter types match exactly are found; a name
            // with no matching overload ends in the exception below rather than in a failure on
            // the worker thread.
            _methodInfo = _obj.GetType().GetMethod( _method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, types, null );

            if ( null == _methodInfo )
                throw new InvalidOperationException( FtpResource.GetString( "Ftp.InvalidAsyncCall" ));

            // The thread is created but not started here; whoever returns this object starts it
            // through the Thread property.
            _thread = new Thread( new ThreadStart( this.Start ));
        }

        /**
		<summary>Called by thread-starting delegate.</summary>
		<remarks>Calls the actual method on the thread.</remarks>
	**/
        private void Start()
        {
            // Every outcome of the call ends in the finally block, so waiters are always released
            // and the callback always runs, even when the method throws.
            try
            {
                _result = _methodInfo.Invoke( _obj, _params );
            }
            catch ( TargetInvocationException ex )
            {
                _error = ex.InnerException;
            }
            catch ( Exception ex )
            {
                _error = ex;
            }
            finally
            {
                AsyncCallback callback;
                // Completion is marked and the event set under the lock; the callback is taken and
                // cleared there too, so it runs at most once.
                lock ( _sync )
                {
                    _completed = true;
                    _resetEvent.Set();

                    callback = _userCallback;
                    _userCallback = null;
                }

                // The callback runs outside the lock, so it can call Finish without blocking on
                // _sync.
                if ( callback != null )
                    callback( this );
            }
        }

        /**
		<summary>Finish asynchronous call and returns its result or throws an exception.</summary>
		<param name="obj">The object on which the Begin* methods was called (the end method must be called on the same object).</param>
		<param name="method">Name of the asynchronous function that created this FtpAsyncResult instance.</param>
		<exception cref="FtpException">An error was reported when sending or receiving data.</exception>
		<exception cref="ArgumentException">The object and/or method does not match the BeginRead method.</exception>
		<returns>The value returned by the inner method.</returns>
		<remarks>This method is called after Begin* asynchronous method is called. The method will return
		the result of the inner <b>'sync'</b> method. If there's any exception thrown in the inner sync
		method, it will be rethrown by the Finish method.</remarks>
	**/
        public object Finish( object obj, string method )
        {
            object result;
            Exception ex;

            // Finish must be called with the same object and Begin method name that created this
            // result.
            if ( this._method != method || this._obj != obj )
                throw new ArgumentException( FtpResource.GetString( "Ftp.Async.InvalidEndCall", method ) );

            // The check and the set of _closed happen under one lock, so a second Finish call gets
            // the exception below and never reaches the already closed event.
            lock ( _sync )
            {
                if ( _closed )
                    throw new InvalidOperationException( FtpResource.GetString( "Ftp.Async.EndAlreadyCalled" ) );

                _closed = true;
            }

            // Blocks until Start has stored its result or error; the event is then closed, so
            // AsyncWaitHandle returns null after Finish.
            _resetEvent.WaitOne();
            _resetEvent.Close();
            _resetEvent = null;

            result = _result;
            ex = _error;

            // References are dropped so a finished result does not keep parameters, result or
            // error alive.
            _stateObject = null;
            _result = null;
            _params = null;
            _error = null;

            if ( ex != null )
            {
                // An aborted worker thread is reported as FtpAbortException; an FtpException is
                // rethrown as a new FtpException built from it; any other error is wrapped with
                // status AsyncError.
                if ( ex is ThreadAbortException )
                    throw new FtpAbortException( ex );

                if ( ex is FtpException )
                    throw new FtpException( (FtpException)ex );

                throw new FtpException( FtpResource.GetString( "Ftp.Async.InnerException" ), ex, FtpExceptionStatus.AsyncError );
            }

            return result;
        }

        /**
		<summary>Gets the user-defined object that qualifies or contains information about an asynchronous operation.</summary>
		<value>An object that contains state information for this asynchronous operation.</value>
		<remarks>This function is required by the <see cref="System.IAsyncResult"></see> interface.</remarks>
	**/
        public object AsyncState
        {
            get { return _stateObject; }
        }

        /**
		<summary>Gets a <see cref="System.Threading.WaitHandle"></see> that is used to wait for an asynchronous operation to complete.</summary>
		<value>A <see cref="System.Threading.WaitHandle"></see> that is used to wait for an asynchronous operation to complete.</value>
		<remarks>This function is required by the <see cref="System.IAsyncResult"></see> interface.</remarks>
	**/
        public WaitHandle AsyncWaitHandle
        {
            get { return _resetEvent; }
        }

        /**
		<summary>Gets a value indicating whether the asynchronous operation completed synchronously.</summary>
		<value>Always <b>false</b>.</value>
		<remarks>This function is required by the <see cref="System.IAsyncResult"></see> interface.</remarks>
	**/
        public bool CompletedSynchronously
        {
            get { return false; }
        }

        /**
		<summary>Gets a value indicating whether the asynchronous operation has completed.</summary>
		<value>True if the operation is complete; otherwise, false.</value>
		<remarks>This function is required by the <see cref="System.IAsyncResult"></see> interface.</remarks>
	**/
        public bool IsCompleted
        {
            get { return _completed; }
        }

        /**
		<summary>Gets the thread that calls the actual method.</summary>
	**/
        public Thread Thread
        {
            get { return _thread; }
        }

        private object _obj;
        private string _method;
        private MethodInfo _methodInfo;
        private object[] _params;
        private AsyncCallback _userCallback;
        private object _stateObject;
        /// <summary>
        /// _completed is volatile so IsCompleted reads the value set on the worker thread without
        /// taking the lock.
        /// </summary>
        private object _result = null;
        private Exception _error = null;
        private Thread _thread = null;
        private ManualResetEvent _resetEvent = new ManualResetEvent( false );
        private volatile bool _completed = false;
        private volatile bool _closed = false;
        private object _sync = new object();
    }
}
