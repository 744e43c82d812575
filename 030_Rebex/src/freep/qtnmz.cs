namespace freep
{
   /// <summary>
   /// Provides common file transfer error message descriptions.
   /// </summary>
   internal static class TransferMessages
   {
      /// <summary>
      /// Attempt to manipulate with sender/receiver when already finished.
      /// </summary>
      public const string AlreadyFinished = "File transfer is already finished.";

      /// <summary>
      /// Transmission was canceled.
      /// </summary>
      public const string Cancelled = "The file transfer was cancelled.";

      /// <summary>
      /// Remote sender closed the connection.
      /// </summary>
      public const string SenderClosed = "Remote sender closed the connection.";

      /// <summary>
      /// Remote receiver closed the connection.
      /// </summary>
      public const string ReceiverClosed = "Remote receiver closed the connection.";
   }

   /// <summary>
   /// Receives the full set of scrollbar values in one call, so the scrollbar can be updated in one
   /// step.
   /// </summary>
   internal interface IScrollbarUpdater
   {
      /* PUBLIC METHODS */

      void UpdateScrollbar(int value, int minimum, int maximum, int smallChange, int largeChange);

   }
}
