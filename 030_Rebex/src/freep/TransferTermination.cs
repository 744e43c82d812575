namespace freep
{
   /// <summary>
   /// Defines the ways of ending a transfer.
   /// </summary>
   internal enum TransferTermination
   {

      /// <summary>
      /// Silently aborts file transfer without
      /// any consideration about remote side capabilities.
      /// </summary>
      Abort,

      /// <summary>
      /// Silently cancels file transfer without
      /// any consideration about remote side capabilities.
      /// </summary>
      Cancel,

      /// <summary>
      /// Informs remote side about the reason of termination.
      /// </summary>
      SendError
   }
}
