using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace jikdl
{
    /// <summary>
    /// TLS通信で利用するソケットインタフェース
    /// </summary>
    internal interface ITlsSocket : IDisposable, rfccg
    {
        /// <summary>
        /// デバッグ情報を受け取ったときに発生します。
        /// </summary>
        event EventHandler<TlsDebugEventArgs> DebugEventReceived;

        #region ベースソケット
        /// <summary>
        /// 基礎となるソケットクラスのインスタンスを取得します。
        /// </summary>
        Socket Socket { get; }
        #endregion

        #region このソケットを使用したセキュアでないデータ転送
        /// <summary>
        /// <see cref="Receive(System.Byte[])" />など、データ転送のためのメソッド呼び出しがブロックする時間の上限を取得または設定します。
        /// </summary>
        int Timeout { get; set; }
        #endregion

        #region ソケットの接続情報
        /// <summary>
        /// ローカルのエンドポイントを取得します。
        /// </summary>
        EndPoint LocalEndPoint { get; }
        /// <summary>
        /// リモートのエンドポイントを取得します。
        /// </summary>
        EndPoint RemoteEndPoint { get; }
        /// <summary>
        /// ローカルとリモートの情報を取得します。
        /// </summary>
        Rebex.Net.SocketInformation Information { get; }
        /// <summary>
        /// ネットワーク経由でメッセージを受信するためのトランスポート接続を確立しているかどうかを表す値を取得します。
        /// </summary>
        bool Connected { get; }
        /// <summary>
        /// 利用可能なデータのバイト数を取得します。
        /// </summary>
        int Available { get; }
        #endregion

        #region TLSの情報
        /// <summary>
        /// ネゴシエートされたプロトコル名を取得します。
        /// </summary>
        string NegotiatedProtocol { get; }

        /// <summary>
        /// TLSセッションを取得します。
        /// </summary>
        TlsSession Session { get; }

        /// <summary>
        /// 使用中の暗号を取得します。
        /// </summary>
        TlsCipher Cipher { get; }

        /// <summary>
        /// サーバー証明書チェーンを取得します。
        /// </summary>
        CertificateChain ServerCertificate { get; }

        /// <summary>
        /// クライアント証明書チェーンを取得します。
        /// </summary>
        CertificateChain ClientCertificate { get; }

        /// <summary>
        /// 通信がセキュアかどうかを取得します。
        /// </summary>
        bool IsSecure { get; }

        /// <summary>
        /// 接続のエンドを取得します。
        /// </summary>
        TlsConnectionEnd ConnectionEnd { get; }

        /// <summary>
        /// 圧縮方式を取得します。
        /// </summary>
        TlsCompressionMethod Compression { get; }

        /// <summary>
        /// TLSパラメータを取得または設定します。
        /// </summary>
        TlsParameters Parameters { get; set; }

        /// <summary>
        /// デバッグレベルを取得または設定します。
        /// </summary>
        TlsDebugLevel DebugLevel { get; set; }

        /// <summary>
        /// ログライターを取得または設定します。
        /// </summary>
        Rebex.ILogWriter LogWriter { get; set; }

        /// <summary>
        /// ソケットファクトリを取得します。
        /// </summary>
        ISocketFactory Factory { get; }

        /// <summary>
        /// サーバー名を取得または設定します。
        /// </summary>
        string ServerName { get; set; }
        #endregion

        #region ソケットの接続状態
        /// <summary>
        /// ソケットの導通状態かエラーか切断かを取得します
        /// </summary>
        /// <returns>ソケットの状態</returns>
        SocketState GetConnectionState();
        #endregion

        #region ソケットが読み込み可能データを持っていることを調べる
        /// <summary>
        /// ソケットがSelectするのに適した条件にあるかどうかを判断します
        /// </summary>
        /// <param name="microSeconds">Selectの待機時間（マイクロ秒）</param>
        /// <param name="mode">Selectタイプ</param>
        bool Poll(int microSeconds, SocketSelectMode mode);
        #endregion

        #region 感知しないソケット送受信
        /// <summary>
        /// 同期データの送信
        /// </summary>
        /// <param name="r_buffer">データを格納している配列</param>
        /// <returns>送信したバイト数</returns>
        int Send(byte[] r_buffer); // Send

        /// <summary>
        /// データの送信
        /// </summary>
        /// <param name="r_buffer">データを格納している配列</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>送信したバイト数</returns>
        int Send(byte[] r_buffer, SocketFlags r_socketFlags);  // Send

        /// <summary>
        /// データの送信
        /// </summary>
        /// <param name="r_buffer">送信するデータ情報を含む byte 型の配列</param>
        /// <param name="offset">送信するデータを含んでいる開始位置</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>送信したバイト数</returns>
        int Send(byte[] r_buffer, int offset, SocketFlags r_socketFlags);  // Send

        /// <summary>
        /// データの送信
        /// </summary>
        /// <param name="r_buffer">送信するデータを含んでいるバッファ</param>
        /// <param name="offset">送信するデータを含んでいる開始位置</param>
        /// <param name="size">送信するバイト数</param>
        /// <returns>送信したバイト数</returns>
        int Send(byte[] r_buffer, int offset, int size);   // Send

        /// <summary>
        /// 非ブロック方式でリモート ホストへデータを送信
        /// </summary>
        /// <param name="r_buffer">送信するデータを含んでいるバイト配列</param>
        /// <returns>送信されたバイト数</returns>
        int Send(ArraySegment<byte> r_buffer);

        /// <summary>
        /// 感知しないソケットの読み込み
        /// </summary>
        /// <param name="r_buffer">受け取ったデータを格納するための配列</param>
        /// <returns>受け取ったバイト数</returns>
        int Receive(byte[] r_buffer); // Receive

        /// <summary>
        /// 感知しないソケットの読み込み
        /// </summary>
        /// <param name="r_buffer">受け取ったデータを格納するための配列</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>受け取ったバイト数</returns>
        int Receive(byte[] r_buffer, SocketFlags r_socketFlags);  // Receive

        /// <summary>
        /// 感知しないソケットの読み込み
        /// </summary>
        /// <param name="r_buffer">受け取ったデータを格納するバッファ</param>
        /// <param name="offset">受信したデータの書き込みを開始する r_buffer 内の位置。</param>
        /// <param name="size">受信するバイト数。</param>
        /// <returns>受け取ったバイト数</returns>
        int Receive(byte[] r_buffer, int offset, int size);     // Receive

        /// <summary>
        /// 感知しないソケットの読み込み
        /// </summary>
        /// <param name="r_buffer">受け取ったデータを格納するバッファ</param>
        /// <param name="offset">受信したデータを格納する位置。</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>受け取ったバイト数</returns>
        int Receive(byte[] r_buffer, int offset, SocketFlags r_socketFlags);  // Receive

        /// <summary>
        /// 指定した小塊配列バッファーにデータを非ブロック方式で受信します
        /// </summary>
        /// <param name="r_buffer">受け取ったデータを格納するためのバイト配列バッファー</param>
        /// <returns>受信されたバイト数</returns>
        int Receive(ArraySegment<byte> r_buffer);
        #endregion

        #region 感知しないソケット制御
        /// <summary>
        /// 接続を受け入れます
        /// </summary>
        void Accept();    // Accept

        /// <summary>
        /// 指定したネットワーク デバイスへの接続を確立します
        /// </summary>
        void Connect();   // Connect

        /// <summary>
        /// リモート ホスト接続を終了し、ソケットを再利用します。
        /// </summary>
        void Disconnect();     // Disconnect

        /// <summary>
        /// ソケットを指定したローカル エンドポイントに関連付けます 
        /// </summary>
        /// <param name="r_localEP">関連付けるローカル エンドポイント</param>
        void Bind(EndPoint r_localEP); // Bind

        /// <summary>
        /// リモート ホストへの接続を確立します
        /// </summary>
        /// <param name="host">接続先のホストの DNS 名</param>
        /// <param name="port">接続先のホストのポート番号</param>
        void Connect(string host, int port);  // Connect

        /// <summary>
        /// リモート ホストへの非同期接続を開始します
        /// </summary>
        /// <param name="r_remoteEndPoint">リモートEndPoint</param>
        /// <param name="r_callback">操作完了時に呼び出される AsyncCallback 委任</param>
        /// <param name="state">操作の状態を示す情報を格納する 1 つのオブジェクト。コールバック デリゲートによって使用できます</param>
        IAsyncResult BeginConnect(EndPoint r_remoteEndPoint, AsyncCallback r_callback, object state); // BeginConnect

        /// <summary>
        /// リモート ホストへの非同期接続を開始します
        /// </summary>
        /// <param name="host">接続先のホストの DNS 名</param>
        /// <param name="port">接続先のホストのポート番号</param>
        /// <param name="r_callback">操作完了時に呼び出される AsyncCallback 委任</param>
        /// <param name="state">操作の状態を示す情報を格納する 1 つのオブジェクト。コールバック デリゲートによって使用できます</param>
        IAsyncResult BeginConnect(string host, int port, AsyncCallback r_callback, object state); // BeginConnect

        /// <summary>
        /// 保留中の非同期接続を終了します
        /// </summary>
        /// <param name="r_asyncResult">このインスタンスの BeginConnect メソッドを呼び出したときに作成された保留中の非同期要求を格納する IAsyncResult 参照</param>
        void EndConnect(IAsyncResult r_asyncResult); // EndConnect
        #endregion

        #region 感知するソケット送受信
        /// <summary>
        /// ソケットの通信メッセージ受信
        /// </summary>
        /// <param name="r_buffer">受け取ったデータの格納場所</param>
        /// <param name="offset">受け取ったデータの格納開始位置</param>
        /// <param name="size">受け取るバイト数</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>受信した総バイト数</returns>
        int Receive(byte[] r_buffer, int offset, int size, SocketFlags r_socketFlags);    // Receive

        /// <summary>
        /// ソケットから「非同期にデータを受け取る」
        /// </summary>
        /// <param name="r_buffer">受け取ったデータの格納場所</param>
        /// <param name="offset">受け取ったデータの格納開始位置</param>
        /// <param name="size">受け取るバイト数</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <param name="r_callback">操作が完了すると呼び出されるコールバック</param>
        /// <param name="state">非同期ステータス オブジェクト</param>
        /// <returns>指定されたオブジェクト</returns>
        IAsyncResult BeginReceive(byte[] r_buffer, int offset, int size, SocketFlags r_socketFlags, AsyncCallback r_callback, object state); // BeginReceive

        /// <summary>
        /// ソケットからの非同期データの受信
        /// </summary>
        /// <param name="r_asyncResult">このインスタンスの BeginReceive メソッドを呼び出したときに作成された保留中の非同期要求を格納する IAsyncResult 参照</param>
        /// <returns>受信したバイト数</returns>
        int EndReceive(IAsyncResult r_asyncResult);  // EndReceive

        /// <summary>
        /// 送信データ、送信バイト数を指定して送信、ブロックする
        /// </summary>
        /// <param name="r_buffer">送信するデータを含んでいるバイト配列</param>
        /// <param name="offset">送信するデータを含んでいるバイト配列上での開始位置を表すインデックス</param>
        /// <param name="size">送信するバイト数</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <returns>送信したバイト数</returns>
        int Send(byte[] r_buffer, int offset, int size, SocketFlags r_socketFlags);    // Send

        /// <summary>
        /// 送信データ、送信バイト数を指定して「非同期」に送信する
        /// </summary>
        /// <param name="r_buffer">送信するデータを含んでいるバイト配列</param>
        /// <param name="offset">送信するデータを含んでいるバイト配列上での開始位置を表すインデックス</param>
        /// <param name="size">送信するバイト数</param>
        /// <param name="r_socketFlags">送信動作を指定。SocketFlags値の組み合わせ</param>
        /// <param name="r_callback">操作が完了すると呼び出されるコールバック</param>
        /// <param name="state">非同期ステータス オブジェクト</param>
        /// <returns>指定されたオブジェクト</returns>
        IAsyncResult BeginSend(byte[] r_buffer, int offset, int size, SocketFlags r_socketFlags, AsyncCallback r_callback, object state);    // BeginSend

        /// <summary>
        /// 非同期送信を終了します
        /// </summary>
        /// <param name="r_asyncResult">このインスタンスの BeginSend メソッドを呼び出したときに作成された保留中の非同期要求を格納する IAsyncResult 参照</param>
        /// <returns>送信した総バイト数</returns>
        int EndSend(IAsyncResult r_asyncResult);  // EndSend
        #endregion

        #region 様々なソケット制御
        /// <summary>
        /// 非同期の受け入れ操作を開始します 
        /// </summary>
        /// <param name="r_callback">操作完了時に呼び出される AsyncCallback 委任</param>
        /// <param name="state">操作の状態を示す情報を格納する 1 つのオブジェクト。コールバック デリゲートによって使用できます</param>
        IAsyncResult BeginAccept(AsyncCallback r_callback, object state); // BeginAccept

        /// <summary>
        /// 非同期の受け入れ操作を終了します
        /// </summary>
        /// <param name="r_asyncResult">このインスタンスの BeginAccept メソッドを呼び出したときに作成された保留中の非同期要求を格納する IAsyncResult 参照</param>
        void EndAccept(IAsyncResult r_asyncResult);  // EndAccept

        /// <summary>
        /// ソケットのオプションを取得
        /// </summary>
        /// <param name="r_optionName">オプション名</param>
        /// <returns>ソケットのオプション値</returns>
        object GetSocketOption(object r_optionName);  // GetSocketOption

        /// <summary>
        /// ソケットからの送受信の許可を無効にする
        /// </summary>
        /// <param name="r_how">無効にする送受信の方向</param>
        void Shutdown(SocketShutdown r_how);    // Shutdown

        /// <summary>
        /// Socket のインスタンスによって使用されるすべてのリソースを解放 
        /// </summary>
        void Close();    // Close
        #endregion
    }
}
