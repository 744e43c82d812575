namespace swhhl
{
    internal interface IDataChannel
    {
        bool IsConnected { get; }
        bool IsAvailable { get; }

        void SendText(string p0);
        /// <summary>
        /// The two ints come after the byte array, letting a part of one buffer be sent.
        /// </summary>
        void SendData(byte[] p0, int p1, int p2);
        void Poll(int p0);
        void Close();
    }
}
