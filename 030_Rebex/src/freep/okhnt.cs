using Rebex.TerminalEmulation;


namespace freep
{
   /// <summary>
   /// Identifies class that caches terminal output.
   /// </summary>
   internal interface IOutputCache
   {
      /* PUBLIC PROPERTIES */

      /// <summary>
      /// Provides access to cached terminal output.
      /// </summary>
      nhsuy Output { get; }

      /// <summary>
      /// Whether the cache stores incoming data.
      /// </summary>

      bool Enabled { get; set; }

   }

   /// <summary>
   /// Accepts data that is sent to the terminal.
   /// </summary>
   internal interface ITerminalSink
   {
      /* PUBLIC METHODS */

      void Send(jtnsx data);
   }
}
