/*
 * Raw user interface for a PowerShell host with no real console. It reports black for both
 * foreground and background colour and a fixed 300 by 200 buffer, and it accepts a buffer flush
 * and colour changes without any effect. Scripts that query these values get constant answers
 * rather than console state.
 */
using System;
using System.Management.Automation.Host;

namespace Melravik.FrontOffice.Sdk.PowerShell
{
    internal class AdapterPSHostRawUserInterface : PSHostRawUserInterface
    {
        /// <summary>
        /// The setter discards the value, so a script that sets BackgroundColor reads Black back.
        /// </summary>
        public override ConsoleColor BackgroundColor
        {
            get { return ConsoleColor.Black; }
            set { }
        }

        /// <summary>
        /// Width 300 and height 200 are constants; nothing is measured from a console.
        /// </summary>
        public override Size BufferSize
        {
            get
            {
                return new Size(300, 200);
            }
            set { throw new NotImplementedException(); }
        }

        public override Coordinates CursorPosition
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public override int CursorSize
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// There is no input buffer to clear, so the call does nothing.
        /// </summary>
        public override void FlushInputBuffer()
        {
        }

        /// <summary>
        /// Like BackgroundColor, the setter ignores its value and the getter stays Black, so
        /// foreground and background always report the same colour.
        /// </summary>
        public override ConsoleColor ForegroundColor
        {
            get { return ConsoleColor.Black; }
            set { }
        }

        public override BufferCell[,] GetBufferContents(Rectangle rectangle)
        {
            throw new NotImplementedException();
        }

        public override bool KeyAvailable
        {
            get { throw new NotImplementedException(); }
        }

        public override Size MaxPhysicalWindowSize
        {
            get { throw new NotImplementedException(); }
        }

        public override Size MaxWindowSize
        {
            get { throw new NotImplementedException(); }
        }

        public override KeyInfo ReadKey(ReadKeyOptions options)
        {
            throw new NotImplementedException();
        }

        public override void ScrollBufferContents(Rectangle source, Coordinates destination, Rectangle clip, BufferCell fill)
        {
            throw new NotImplementedException();
        }

        public override void SetBufferContents(Rectangle rectangle, BufferCell fill)
        {
            throw new NotImplementedException();
        }

        public override void SetBufferContents(Coordinates origin, BufferCell[,] contents)
        {
            throw new NotImplementedException();
        }

        public override Coordinates WindowPosition
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public override Size WindowSize
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public override string WindowTitle
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
    }
}
