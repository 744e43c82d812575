/*
 * Hooks three node events of a wrapped phndy provider and throws FileSystemIsReadOnlyException
 * from them for any node whose tmefs is non-null. A change is let through when cdcra.dibzq also
 * accepts the node. The subscriptions made in the constructor are undone in vnhnd.
 */
using System;

namespace lahqk {
    /// <summary>
    /// Rejects changes, creations and moves of nodes that are not mount points.
    /// </summary>
    internal class fzfui :
                       xgwrv {
        #region Public constants

        /// <summary>
        /// Could not change mount point (link)  - {0}.
        /// </summary>
        public const string gqisi = "Could not change mount point (link)  - {0}.";
        
        #endregion Public constants
        
        #region Constructors

        public fzfui (phndy vfsProvider)
        : base( vfsProvider ) {
            // The handlers are attached during construction, so every event raised on the provider
            // afterwards reaches them.
            vfsProvider.njgbz += this.OnNodeChanging;
            vfsProvider.vyobk += this.OnNodeCreating;
            vfsProvider.kjdqj += this.OnNodeMoving;
        }

        #endregion

        #region Public members

        public override phndy kmmdm(phndy provider) {
            pozpy();

            // The new instance subscribes to the given provider through its own constructor.
            return new fzfui( provider );
        }

        #endregion Public members

        #region Protected members

        protected override void vnhnd(bool disposing) {
            if( disposing ) {
                // Each handler detached here matches one attached in the constructor. A handler
                // left attached would keep this object reachable from the provider.
                this.vylps.njgbz -= this.OnNodeChanging;
                this.vylps.kjdqj -= this.OnNodeMoving;
                this.vylps.vyobk -= this.OnNodeCreating;
            }

            base.vnhnd( disposing );
        }
        #endregion Protected members

        #region Private members

        private void OnNodeMoving( object sender,ryngn< System.Tuple< bonih,bonih > > e) {
            // Only Item1 of the pair is checked; Item2 is not tested for moves.
            this.EnsureWritable( e.qwtxe.Item1 );
        }

        private void OnNodeCreating( object sender, ryngn< System.Tuple< string, bonih > > e) {
            this.EnsureWritable( e.qwtxe.Item2 );
        }

        private void OnNodeChanging( object sender, ryngn< bonih > e) {
            bonih f = e.qwtxe;

            if( f.tmefs != null && cdcra.dibzq( f ) ) {
                return;
            }

            this.EnsureWritable( f );
        }

		private void EnsureWritable(bonih node) {			
			if(node.tmefs != null) {
				throw new Rebex.IO.FileSystem.FileSystemIsReadOnlyException( ctsyo.drbdd( gqisi, new object[] { node.ymzxe.aktoz } )  );
			}
		}

        #endregion Private members
    }
}
