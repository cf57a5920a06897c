// Stand-in for MvvmCore (no source or package here): the message publisher marker that the app's services
// implement, the switch the app sets at start, and the namespaces its files import.
namespace MvvmCore.Mvvm
{
    public static class Common
    {
        public static bool DetailedExceptions { get; private set; }

        public static void SetDetailedExceptions(bool detailed)
        {
            DetailedExceptions = detailed;
        }
    }
}

namespace MvvmCore.Mvvm.Messages
{
    // Implemented once per message type; the implementer exposes its own IObservable of the messages.
    public interface IPublisher<T>
    {
    }
}

namespace MvvmCore.Mvvm.Extensions
{
    // Only imported by the app's files (namespace must exist).
    internal static class Placeholder
    {
    }
}
