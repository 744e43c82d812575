/*
 * A contract for a terminal screen. It exposes the active buffer, the scroll offsets of the
 * visible region, the current underline, colours, break state, wrap and alternate mode, and the
 * feature flags. It also gives the default and buffer bounds and the cursor column. In return it
 * accepts commands to clear or copy rectangular areas, set modes, switch buffers, apply options,
 * raise messages, react to buffer changes, handle action requests and set the cursor state.
 */
namespace wvrtm {
    using Rebex.TerminalEmulation;

    internal interface ITerminalScreen {
        iggrr ActiveBuffer {
            get;
        }

        int VisibleTop {
            get;
            set;
        }

        int VisibleLeft {
            get;
            set;
        }

        /// <summary>
        /// The fully qualified name pins this to the library's underline type.
        /// </summary>
        Rebex.TerminalEmulation.ConsoleUnderline Underline {
            get;
            set;
        }

        begro Colors {
            get;
            set;
        }

        hyvlh BreakState {
            get;
            set;
        }

        bool LineWrap {
            get;
            set;
        }

        bool AlternateMode {
            get;
            set;
        }

        FeatureFlags Features {
            get;
            set;
        }

        int DefaultRight {
            get;
        }

        int DefaultBottom {
            get;
        }

        int DefaultLeft {
            get;
        }

        int DefaultTop {
            get;
        }

        /// <summary>
        /// The buffer bounds and the default bounds are read-only; among the positions, only the
        /// visible offsets can be set.
        /// </summary>
        int BufferRight {
            get;
        }

        int BufferBottom {
            get;
        }

        int CursorColumn {
            get;
        }

        void SetMode(
            int buf,
            int mode
        );

        void SelectBuffer(
            int scrbuf,
            int mode
        );

        void ApplyOptions(
            unqkh rom
        );

        void ClearArea(
            int x,
            int y,
            int width,
            int height
        );

        /// <summary>
        /// The first four arguments give the source rectangle; col and row give where it goes.
        /// </summary>
        void CopyArea(
            int x,
            int y,
            int width,
            int height,
            int col,
            int row
        );

        void RaiseMessage(
            jzyte je
        );

        /// <summary>
        /// The implementation receives the previously active buffer, along with a flag, when the
        /// buffer changes.
        /// </summary>
        void OnBufferChanged(
            iggrr old,
            bool oneBuffer
        );

        void HandleActionRequest(
            ActionRequestEventArgs e
        );

        void SetCursorState(
            cgkel state
        );
    }

}
