using System;

namespace ypucw
{
    /// <summary>
    /// PromptEvent arguments.
    /// </summary>
    public class sirgi : EventArgs
    {
        private readonly string rhehg;
        private readonly string atoyb;
        private Nullable<bool> dxmvv;
        private xljyz rqywz;

        /// <summary>
        /// Gets the prompt's name.
        /// </summary>
        public string ffeln
        {
            get { return rhehg; }
        }

        /// <summary>
        /// Gets the prompt's instructions.
        /// </summary>
        public string vscpn
        {
            get { return atoyb; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the prompt response should not be visible.
        /// </summary>
        public bool rlnit
        {
            // Both unset and false read as false; only ccffh tells them apart.
            get { return dxmvv == true; }
            set { dxmvv = value; }
        }

        internal bool ccffh
        {
            // True only after qknha has cleared the preference and nothing has set it again.
            get { return !dxmvv.HasValue; }
        }

        /// <summary>
        /// Resets the visibility preference to unset.
        /// </summary>
        public void qknha()
        {
            dxmvv = null;
        }

        /// <summary>
        /// List of prompt items - name-instruction pairs.
        /// </summary>
        public xljyz pvxwo
        {
            get { return rqywz; }
        }

        internal sirgi(string name, string instructions, string[] p2, bool[] p3)
        {
            // Starts as an explicit false rather than unset, so ccffh is false until qknha is
            // called.
            this.dxmvv = new Nullable<bool>(false);
            rhehg = name;
            atoyb = instructions;
            rqywz = new xljyz(p2, p3);
        }
    }
}
