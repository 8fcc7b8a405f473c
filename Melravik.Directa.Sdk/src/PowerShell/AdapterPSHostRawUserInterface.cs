/*
 * Gives a PowerShell host a fixed raw UI with no display behind it. Both colors read as black and
 * ignore assignments, the buffer reports a constant size, and FlushInputBuffer does nothing. Every
 * other member throws NotImplementedException, so anything that queries the cursor, window, title
 * or keyboard, or reads or writes buffer cells, fails under this host.
 */
using System;
using System.Management.Automation.Host;
using System.Management.Automation;
using System.Security;

namespace Melravik.Directa.Sdk.PowerShell
{
	/// <summary>
	/// Provides access to the raw user interface. This class is normally
    /// derived from <code>PSHostRawUserInterface</code> and customized to
    /// the specific host.
	/// </summary>
	public class AdapterPSHostRawUserInterface : PSHostRawUserInterface
	{

        /// <summary>
        /// Always black; the empty setter accepts and drops any color, so scripts that assign one
        /// carry on.
        /// </summary>
        public override System.ConsoleColor BackgroundColor
        {
            get
            {
                return ConsoleColor.Black;
            }
            set
            {
            }
        }

        /// <summary>
        /// Reports 300 columns by 200 rows (Size takes width, then height) to anything that sizes
        /// its output to the buffer; assigning a size throws.
        /// </summary>
        public override System.Management.Automation.Host.Size BufferSize
        {
            get
            {
                return new Size(300,200);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Cursor position is not tracked; reading or setting it throws NotImplementedException.
        /// </summary>
        public override System.Management.Automation.Host.Coordinates CursorPosition
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override int CursorSize
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// No input is buffered, so there is nothing to flush.
        /// </summary>
        public override void FlushInputBuffer()
        {
        }

        /// <summary>
        /// Same as BackgroundColor: reads black and drops assignments, so foreground and background
        /// always report the same color.
        /// </summary>
        public override System.ConsoleColor ForegroundColor
        {
            get
            {
                return ConsoleColor.Black;
            }
            set
            {
            }
        }

        public override System.Management.Automation.Host.BufferCell[,] GetBufferContents(System.Management.Automation.Host.Rectangle rectangle)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Keyboard polling isn't supported, and ReadKey below throws as well, so interactive key
        /// prompts can't be served by this host.
        /// </summary>
        public override bool KeyAvailable
        {
            get { throw new NotImplementedException(); }
        }

        public override System.Management.Automation.Host.Size MaxPhysicalWindowSize
        {
            get { throw new NotImplementedException(); }
        }

        public override System.Management.Automation.Host.Size MaxWindowSize
        {
            get { throw new NotImplementedException(); }
        }

        public override System.Management.Automation.Host.KeyInfo ReadKey(System.Management.Automation.Host.ReadKeyOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// All the buffer cell operations here throw; no cell buffer is kept behind the size that
        /// BufferSize reports.
        /// </summary>
        public override void ScrollBufferContents(System.Management.Automation.Host.Rectangle source, System.Management.Automation.Host.Coordinates destination, System.Management.Automation.Host.Rectangle clip, System.Management.Automation.Host.BufferCell fill)
        {
            throw new NotImplementedException();
        }

        public override void SetBufferContents(System.Management.Automation.Host.Rectangle rectangle, System.Management.Automation.Host.BufferCell fill)
        {
            throw new NotImplementedException();
        }

        public override void SetBufferContents(System.Management.Automation.Host.Coordinates origin, System.Management.Automation.Host.BufferCell[,] contents)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Window geometry and the title are not available; each getter and setter throws.
        /// </summary>
        public override System.Management.Automation.Host.Coordinates WindowPosition
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override System.Management.Automation.Host.Size WindowSize
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override string WindowTitle
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
