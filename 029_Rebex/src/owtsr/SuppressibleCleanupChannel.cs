/*
 * Wraps another channel and passes mgrtk and dujnt straight through to it, while Dispose, hmqfl
 * and gcksr first check the switch's ehiyt flag. When the flag is set, Dispose does nothing and
 * the other two return fixed tasks from sktpq without reaching the inner channel.
 */
using System;
using System.Threading.Tasks;

namespace owtsr
{
    internal class SuppressibleCleanupChannel : bvlhi, lmhhs, peabp, IDisposable, vpsfx, qbzva
    {
        /// <summary>
        /// The inner object must also implement IDisposable, vpsfx, lmhhs and qbzva, or the casts
        /// below throw InvalidCastException when that member is called.
        /// </summary>
        private readonly bvlhi m_innerChannel;
        private readonly bbxsg m_suppressCleanupSwitch;

        public SuppressibleCleanupChannel(bvlhi innerChannel, bbxsg suppressCleanupSwitch)
        {
            if (innerChannel == null)
            {
                throw new ArgumentNullException("innerChannel");
            }
            if (suppressCleanupSwitch == null)
            {
                throw new ArgumentNullException("suppressCleanupSwitch");
            }
            this.m_innerChannel = innerChannel;
            this.m_suppressCleanupSwitch = suppressCleanupSwitch;
        }

        public void Dispose()
        {
            // The flag is read on every call rather than at construction, so changing it later
            // changes what Dispose does.
            if (this.m_suppressCleanupSwitch.ehiyt)
            {
                return;
            }
            ((IDisposable)this.m_innerChannel).Dispose();
        }

        public Task hmqfl()
        {
            if (!this.m_suppressCleanupSwitch.ehiyt)
            {
                return ((vpsfx)this.m_innerChannel).hmqfl();
            }
            return sktpq.akeik;
        }

        public Task<int> mgrtk(ArraySegment<byte> p0)
        {
            // Always forwarded, whatever the switch says.
            return ((qbzva)this.m_innerChannel).mgrtk(p0);
        }

        public Task<int> dujnt(ArraySegment<byte> p0)
        {
            return ((lmhhs)this.m_innerChannel).dujnt(p0);
        }

        public Task gcksr()
        {
            if (!this.m_suppressCleanupSwitch.ehiyt)
            {
                return ((lmhhs)this.m_innerChannel).gcksr();
            }
            return sktpq.algox;
        }
    }
}
