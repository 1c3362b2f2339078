/*
 * Declares NLog's enums, the layout and file appender interfaces, and the delegates for logger and
 * configuration change notices. It holds no logic, only the values and signatures that layouts,
 * condition parsing, configuration, file appenders and async wrappers share. The enums are spread
 * over several namespaces so that each sits beside the code that uses it, and some of them are
 * internal to the library.
 */
using System;

namespace NLog
{
    public enum FilterResult
    {
        Neutral = 0,
        Log = 1,
        Ignore = 2,
        LogFinal = 3,
        IgnoreFinal = 4,
    }

    /// <summary>
    /// A layout turns a LogEventInfo into text, can be precalculated for an event, reports whether
    /// it is volatile and how much stack trace it needs, and has Initialize and Close calls around
    /// its use.
    /// </summary>
    public interface ILayout
    {
        string GetFormattedMessage(LogEventInfo logEvent);
        int NeedsStackTrace();
        bool IsVolatile();
        void Precalculate(LogEventInfo logEvent);
        void Initialize();
        void Close();
        void PopulateLayouts(LayoutCollection layouts);
    }

    public interface ILayoutWithHeaderAndFooter
    {
        ILayout Layout { get; set; }
        ILayout Header { get; set; }
        ILayout Footer { get; set; }
    }

    public delegate void LoggerReconfiguredDelegate(Logger logger);
    public delegate void LoggingConfigurationChanged(NLog.Config.LoggingConfiguration oldConfig, NLog.Config.LoggingConfiguration newConfig);
    public delegate void LoggingConfigurationReloaded(bool succeeded, Exception ex);
}

namespace NLog.Conditions
{
    internal enum ConditionRelationalOperator
    {
        Equal = 0,
        NotEqual = 1,
        Less = 2,
        Greater = 3,
        LessOrEqual = 4,
        GreaterOrEqual = 5,
    }

    internal enum ConditionTokenType
    {
        EOF = 0,
        BOF = 1,
        Number = 2,
        String = 3,
        Keyword = 4,
        Whitespace = 5,
        /// <summary>
        /// FirstPunct (6) and LastPunct (20) mark a range rather than real tokens: every operator
        /// and punctuation kind from LT (7) to Or (19) lies strictly between them.
        /// </summary>
        FirstPunct = 6,
        LT = 7,
        GT = 8,
        LE = 9,
        GE = 10,
        EQ = 11,
        NE = 12,
        LeftParen = 13,
        RightParen = 14,
        Dot = 15,
        Comma = 16,
        Not = 17,
        And = 18,
        Or = 19,
        LastPunct = 20,
        Invalid = 21,
    }
}

namespace NLog.Config
{
    public enum RuntimeFramework
    {
        Any = 0,
        DotNetCompactFramework = 1,
        DotNetFramework = 2,
        Mono = 3,
        Unknown = 4,
    }

    public enum RuntimeOS
    {
        Any = 0,
        Unix = 1,
        WindowsCE = 2,
        Windows = 3,
        WindowsNT = 4,
        Unknown = 5,
    }
}

namespace NLog.Internal.FileAppenders
{
    /// <summary>
    /// These are the read-only settings handed to IFileAppenderFactory.Open for each file. They
    /// cover the number of attempts and the delay for concurrent writes, whether to create
    /// directories, whether deletes are enabled, the buffer size and the Win32 attributes.
    /// </summary>
    internal interface ICreateFileParameters
    {
        int ConcurrentWriteAttemptDelay { get; }
        int ConcurrentWriteAttempts { get; }
        bool ConcurrentWrites { get; }
        bool CreateDirs { get; }
        bool EnableFileDelete { get; }
        int BufferSize { get; }
        NLog.Internal.Win32.Win32FileAttributes FileAttributes { get; }
    }

    internal interface IFileAppenderFactory
    {
        BaseFileAppender Open(string fileName, ICreateFileParameters parameters);
    }
}

namespace NLog.Internal.Win32
{
    /// <summary>
    /// The values are the Win32 file attribute and flag bits, so members combine with |.
    /// </summary>
    [Flags]
    public enum Win32FileAttributes
    {
        Readonly = 0x00000001,
        Hidden = 0x00000002,
        System = 0x00000004,
        Archive = 0x00000020,
        Device = 0x00000040,
        Normal = 0x00000080,
        Temporary = 0x00000100,
        SparseFile = 0x00000200,
        ReparsePoint = 0x00000400,
        Compressed = 0x00000800,
        NotContentIndexed = 0x00002000,
        Encrypted = 0x00004000,
        /// <summary>
        /// 0x80000000 is larger than int.MaxValue, so the unchecked cast stores it as the negative
        /// int with only the top bit set, and it still combines with the other bits as usual.
        /// </summary>
        WriteThrough = unchecked((int)0x80000000),
        NoBuffering = 0x20000000,
        DeleteOnClose = 0x04000000,
        PosixSemantics = 0x01000000,
    }
}

namespace NLog.LayoutRenderers
{
    public enum StackTraceFormat
    {
        Raw = 0,
        Flat = 1,
        DetailedFlat = 2,
    }
}

namespace NLog.Layouts
{
    public enum CsvQuotingMode
    {
        All = 0,
        Nothing = 1,
        Auto = 2,
    }
}

namespace NLog.Targets.Wrappers
{
    public enum AsyncTargetWrapperOverflowAction
    {
        Grow = 0,
        Discard = 1,
        Block = 2,
    }
}
