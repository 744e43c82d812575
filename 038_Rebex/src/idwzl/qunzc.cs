using System;

namespace idwzl
{
    /// <exclude/>
    internal class qunzc<T0> : gwoun<T0>
    {
        public static gwoun<T0> ahwte
        {
            get
            {
                return instance;
            }
        }

        public bool tmiwu(T0 p0, jizbl<T0> p1)
        {
            // This strategy calls the completion object's own methods directly.
            return p1.wuccu(p0);
        }

        public void hgeia(T0 p0, jizbl<T0> p1)
        {
            p1.ymeop(p0);
        }

        public bool ogyyo(System.Collections.Generic.IEnumerable<System.Exception> p0, jizbl<T0> p1)
        {
            return p1.cohfg(p0);
        }

        public bool ajjaf(System.Exception p0, jizbl<T0> p1)
        {
            return p1.pzovk(p0);
        }

        public void jbrju(System.Collections.Generic.IEnumerable<System.Exception> p0, jizbl<T0> p1)
        {
            p1.nsubd(p0);
        }

        public void dgthj(System.Exception p0, jizbl<T0> p1)
        {
            p1.ekjzb(p0);
        }

        public bool lirnr(jizbl<T0> p0)
        {
            return p0.ypodi();
        }

        public void wksxb(jizbl<T0> p0)
        {
            p0.fesqu();
        }

        private static gwoun<T0> instance = new qunzc<T0>();
    }
}
