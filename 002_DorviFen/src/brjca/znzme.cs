using System.IO.Pipes;

namespace brjca
{
    /// <summary>
    /// Groups a spawned process host with the pipe that feeds its input and the draterior that
    /// carries its output.
    /// </summary>
    public class znzme
    {
        /// <summary>Process host</summary>
        private readonly krcgr host;
        /// <summary>input pipe</summary>
        private readonly PipeStream input;
        /// <summary>Output channel draterior</summary>
        private readonly osege output;
        public znzme(krcgr processHost, PipeStream stdinWriteStream, osege outChannelConntector) {
           
            // The values are stored exactly as given; no argument is checked for null.
            host = processHost; input = stdinWriteStream; output = outChannelConntector;
        }
        /// <summary>Process host</summary>
        public krcgr hfffb => this.host;
        /// <summary>input pipe</summary>
        public PipeStream ijdbp => this.input;
       /// <summary>Output channel draterior</summary>
        public osege iqulo => this.output;
    }
}
