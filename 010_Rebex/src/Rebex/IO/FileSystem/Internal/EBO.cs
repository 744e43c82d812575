using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    internal class EBO : TT, NT, IEnumerable<NT>, IEnumerable
    {

        #region CONSTANTS

        /// <summary>
        /// This is the message for every DetachedNodeException thrown below. Being a public const,
        /// its text is copied into any code compiled against it.
        /// </summary>
        public const String ON = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";
        #endregion

        #region FIELDS

        /// <summary>
        /// This is the only state in the class. Since a single instance exists, a value set through
        /// Context by one caller is seen by every other holder of HW.
        /// </summary>
        object _context;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// The constructor is private, so no code outside the class can create a second instance,
        /// and _instance stays the only one.
        /// </summary>
        private EBO()
        {

        }

        #endregion

        #region SINGLETON

        /// <summary>
        /// A static readonly field is created once, during type initialization, so HW hands out the
        /// same reference on every call.
        /// </summary>
        private static readonly EBO _instance = new EBO();

        public static EBO HW
        {
            get { return EBO._instance; }
        }
        #endregion

        #region INTERFACE

        /// <summary>
        /// This throws when the enumerator is requested, not when it is advanced, so a foreach over
        /// a detached node fails before its first item.
        /// </summary>
        public IEnumerator<NT> GetEnumerator()
        {
            throw new DetachedNodeException(ON);
        }

        /// <summary>
        /// The non-generic path throws the same exception, so code that enumerates through the
        /// plain IEnumerable interface fails the same way.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new DetachedNodeException(ON);
        }

        public DT FileSystemProvider
        {
            get { throw new DetachedNodeException(ON); }
        }

        public string DX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public string NX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public string TX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public NJ XX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public NodeType OX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public NT ParentNode
        {
            get { throw new DetachedNodeException(ON); }
        }

        public bool WX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public bool IsRootDirectory
        {
            get { throw new DetachedNodeException(ON); }
        }

        public bool JX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public bool LX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public long Length
        {
            get { throw new DetachedNodeException(ON); }
        }

        public NodeAttributes Attributes
        {
            get { throw new DetachedNodeException(ON); }
        }

        public NodeTimeInfo AX
        {
            get { throw new DetachedNodeException(ON); }
        }

        public bool IsDeleted
        {
            get { throw new DetachedNodeException(ON); }
        }

        /// <summary>
        /// This is the only member that neither throws nor depends on a parent. The getter returns
        /// null until a value is set.
        /// </summary>
        public Object Context
        {
            get
            {
                return this._context;
            }

            set
            {
                this._context = value;
            }
        }

        public MN ExtendedProperties
        {
            get { throw new DetachedNodeException(ON); }
        }

        /// <summary>
        /// This contains no yield, so it is not an iterator: the exception is raised at the call
        /// itself, not deferred until the result is enumerated. The same holds for the filtered
        /// overload, YX and QX.
        /// </summary>
        public IEnumerable<NT> VX()
        {
            throw new DetachedNodeException(ON);
        }

        public IEnumerable<NT> VX(NodeType filter)
        {
            throw new DetachedNodeException(ON);
        }

        public NodeContent KX(NodeContentParameters parameters)
        {
            throw new DetachedNodeException(ON);
        }

        public NT RX()
        {
            throw new DetachedNodeException(ON);
        }

        public NT HX()
        {
            throw new DetachedNodeException(ON);
        }

        public NT UX(string name)
        {
            throw new DetachedNodeException(ON);
        }

        public NT BX(NT parentNode)
        {
            throw new DetachedNodeException(ON);
        }

        public NT CX(NT targetPath)
        {
            throw new DetachedNodeException(ON);
        }

        public NT GX(NodeContent content)
        {
            throw new DetachedNodeException(ON);
        }

        public NT PX(NodeAttributes attributes)
        {
            throw new DetachedNodeException(ON);
        }

        public NT EX(NodeTimeInfo timeInfo)
        {
            throw new DetachedNodeException(ON);
        }

        public bool FX()
        {
            throw new DetachedNodeException(ON);
        }

        public NT MX(TT root)
        {
            throw new DetachedNodeException(ON);
        }

        /// <summary>
        /// The callback is never invoked; the exception comes before any use of it.
        /// </summary>
        public bool ZX(Func<NT, bool> callback)
        {
            throw new DetachedNodeException(ON);
        }

        public IEnumerable<TT> YX()
        {
            throw new DetachedNodeException(ON);
        }

        public IEnumerable<XT> QX()
        {
            throw new DetachedNodeException(ON);
        }

        public NT IX(NT parentNode)
        {
            throw new DetachedNodeException(ON);
        }

        public DT SX()
        {
            throw new DetachedNodeException(ON);
        }
        #endregion
    }
}
