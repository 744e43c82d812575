/*
 * Specializes yiiif for type T0 by routing the byte data that rsvmr receives through the generic
 * static dgxja.
 */
namespace telretro
{
    internal class biojq<T0> : yiiif where T0 : xtcve
	{
        public biojq(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : base(agentType, limit)
		{
        }

        internal override yiiif.xpjfz rsvmr(qhsvu<byte> data)
		{
            // The inherited fields roaqz and wkeea are passed along unchanged with the data.
            return yiiif.dgxja<T0>(data, this.roaqz, this.wkeea);
        }
    }
}
