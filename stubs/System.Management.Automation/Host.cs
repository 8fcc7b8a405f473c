// Stand-in for PowerShell's host interface: PSHost, its user interface and raw user interface, and
// the small types of the raw UI. The SDK's runner gives a runspace a host whose raw UI is
// AdapterPSHostRawUserInterface; the stand-in runs no script, so it calls none of these members.

using System.Globalization;

namespace System.Management.Automation.Host
{
    /// <summary>
    /// PowerShell's PSHost also has abstract EnterNestedPrompt, ExitNestedPrompt,
    /// NotifyBeginApplication, NotifyEndApplication and SetShouldExit, which this stub leaves out.
    /// </summary>
    public abstract class PSHost
    {
        public abstract string Name { get; }

        public abstract Version Version { get; }

        public abstract Guid InstanceId { get; }

        public abstract PSHostUserInterface UI { get; }

        public abstract CultureInfo CurrentCulture { get; }

        public abstract CultureInfo CurrentUICulture { get; }
    }

    public abstract class PSHostUserInterface
    {
        public abstract PSHostRawUserInterface RawUI { get; }

        public abstract string ReadLine();

        public abstract void Write(string value);

        public abstract void WriteLine(string value);

        public abstract void WriteErrorLine(string value);

        public abstract void WriteWarningLine(string message);

        public abstract void WriteVerboseLine(string message);

        public abstract void WriteDebugLine(string message);
    }

    public abstract class PSHostRawUserInterface
    {
        public abstract ConsoleColor BackgroundColor { get; set; }

        public abstract ConsoleColor ForegroundColor { get; set; }

        public abstract Size BufferSize { get; set; }

        public abstract Coordinates CursorPosition { get; set; }

        public abstract int CursorSize { get; set; }

        public abstract bool KeyAvailable { get; }

        public abstract Size MaxPhysicalWindowSize { get; }

        public abstract Size MaxWindowSize { get; }

        public abstract Coordinates WindowPosition { get; set; }

        public abstract Size WindowSize { get; set; }

        public abstract string WindowTitle { get; set; }

        public abstract void FlushInputBuffer();

        public abstract BufferCell[,] GetBufferContents(Rectangle rectangle);

        public abstract KeyInfo ReadKey(ReadKeyOptions options);

        public abstract void ScrollBufferContents(Rectangle source, Coordinates destination, Rectangle clip, BufferCell fill);

        public abstract void SetBufferContents(Rectangle rectangle, BufferCell fill);

        public abstract void SetBufferContents(Coordinates origin, BufferCell[,] contents);
    }

    public struct Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    /// <summary>
    /// Empty in this stub, as are BufferCell, Rectangle, KeyInfo and ReadKeyOptions; PowerShell's
    /// versions carry members such as X and Y.
    /// </summary>
    public struct Coordinates
    {
    }

    public struct BufferCell
    {
    }

    public struct Rectangle
    {
    }

    public struct KeyInfo
    {
    }

    [Flags]
    public enum ReadKeyOptions
    {
    }
}
