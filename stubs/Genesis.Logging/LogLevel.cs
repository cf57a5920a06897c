// Stand-in for Genesis.Logging (not served here): the app's files import its namespaces and name only LogLevel.
namespace Genesis.Logging
{
    public enum LogLevel
    {
        Debug, Info, Warn, Error, Fatal
    }
}

namespace Genesis.Logging.Abstractions
{
    // Only imported by the app's files (namespace must exist).
    internal static class Placeholder
    {
    }
}
