// Stand-in for PowerShell's error types: the ones the SDK throws (ApplicationFailedException) and
// reads (RuntimeException, IContainsErrorRecord, ErrorRecord.InvocationInfo.PositionMessage).

namespace System.Management.Automation
{
    public interface IContainsErrorRecord
    {
        ErrorRecord ErrorRecord { get; }
    }

    public class RuntimeException : SystemException, IContainsErrorRecord
    {
        public RuntimeException(string message)
            : base(message)
        {
        }

        public ErrorRecord ErrorRecord
        {
            get { return new ErrorRecord(new InvocationInfo()); }
        }
    }

    public class ApplicationFailedException : RuntimeException
    {
        public ApplicationFailedException(string message)
            : base(message)
        {
        }
    }

    public class ErrorRecord
    {
        internal ErrorRecord(InvocationInfo invocationInfo)
        {
            InvocationInfo = invocationInfo;
        }

        public InvocationInfo InvocationInfo { get; }
    }

    public class InvocationInfo
    {
        /// <summary>
        /// Where in a script the error arose. No script runs on the stand-in, so this is empty.
        /// </summary>
        public string PositionMessage
        {
            get { return string.Empty; }
        }
    }
}
