/*
 * Pairs a name with a data byte sequence, both settable only inside the class, and construction
 * rejects any name whose kcgxr flag is set.
 */
using System;

namespace ubalp
{
	internal class edtby
	{
		#region Fields and Properties

		public pvlyr<byte> ybjup { get; private set; }

		public pvlyr<byte> axeip { get; private set; }

		public static pvlyr<byte> rtgqq => tqvxi.iafux;

		public static pvlyr<byte> qzxtf => tqvxi.xtzzc;

        #endregion

        #region Construction and Initialization

        public edtby( pvlyr<byte> name, pvlyr<byte> data )
		{
			if ( name.kcgxr )
			{
				throw new ArgumentNullException(go.hd(51073));
			}

            this.ybjup = name;
			// Unlike name, data is stored with no check.
			this.axeip = data;
		}

		#endregion
    }
}
