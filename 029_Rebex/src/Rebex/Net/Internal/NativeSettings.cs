/*
 * Mutable managed copy of settings that ToNative copies field by field into a NativeInfo struct
 * for interop. The shorter constructors chain to the full one, supplying default kind and mode.
 */
namespace Rebex.Net.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using Rebex.Net.Interop;

    internal class NativeSettings
    {
        /// <summary>
        /// Every instance starts disabled and non-persistent, with state None, a zero context
        /// pointer and all numeric fields at zero.
        /// </summary>
        public NativeSettings(Guid id, NativeKind kind, NativeMode mode)
        {
            Id = id;
            State = NativeState.None;
            Kind = kind;
            Mode = mode;
            IsEnabled = false;
            IsPersistent = false;
            Context = IntPtr.Zero;
            Flags = 0u;
            Index = 0;
            Priority = 0u;
            Weight = 0u;
            Options = 0u;
        }

        public NativeSettings(Guid id, NativeKind kind)
            : this(id, kind, NativeMode.Default)
        {
        }

        public NativeSettings(Guid id)
            : this(id, NativeKind.Default)
        {
        }

        public NativeState State { get; set; }

        public NativeMode Mode { get; set; }

        public NativeKind Kind { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsPersistent { get; set; }

        public Guid Id { get; set; }

        public IntPtr Context { get; set; }

        public uint Flags { get; set; }

        public int Index { get; set; }

        public uint Weight { get; set; }

        public uint Options { get; set; }

        public uint Priority { get; set; }

        /// <summary>
        /// Size is the marshaled byte size of NativeInfo, not its managed size. The two bools
        /// become 1 or 0 through Convert.ToInt32.
        /// </summary>
        public NativeInfo ToNative()
        {
            NativeInfo info = new NativeInfo
            {
                Size = Marshal.SizeOf(typeof(NativeInfo)),
                IsPersistent = Convert.ToInt32(IsPersistent),
                IsEnabled = Convert.ToInt32(IsEnabled),
                Mode = Mode,
                State = State,
                Kind = Kind,
                Id = Id,
                Context = Context,
                Index = Index,
                Priority = Priority,
                Weight = Weight,
                Flags = Flags,
                Options = Options
            };
            return info;
        }
    }
}
