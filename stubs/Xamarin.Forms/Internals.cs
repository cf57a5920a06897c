// Stand-in for Xamarin.Forms (not served here): the device-UI pieces the host screen and the other stand-ins share
// (dialogs shown above everything, toasts, the app's main queue). Not part of the real library's surface.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Xamarin.Forms.Maps")]

namespace Xamarin.Forms.Internals
{
    public class DeviceDialog
    {
        public string Title;
        public string Message;
        public IList<string> Buttons = new List<string>();
        public string Text;                 // non-null for a prompt: the text typed so far
        public Func<string, bool> Validate; // prompts: called on each typed text; false disables the OK button
        public string Ok;                   // prompts: the OK button's text
        public TaskCompletionSource<string> Result;  // answered with the tapped button's text (null = dismissed)
    }

    public static class DeviceDialogs
    {
        static readonly object _lock = new object();

        // Shown above everything, last = top. Lock on the list when reading it from another thread.
        public static List<DeviceDialog> Open { get; } = new List<DeviceDialog>();

        // Messages the screen shows once, then clears.
        public static List<string> Toasts { get; } = new List<string>();

        public static Task<string> Show(DeviceDialog dialog)
        {
            if (dialog.Result == null)
            {
                dialog.Result = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            lock (Open)
            {
                Open.Add(dialog);
            }
            return dialog.Result.Task;
        }

        public static void Answer(DeviceDialog dialog, string button, string text = null)
        {
            lock (Open)
            {
                if (!Open.Remove(dialog))
                {
                    return;
                }
            }
            if (text != null)
            {
                dialog.Text = text;
            }
            dialog.Result.TrySetResult(button);
        }

        public static void Toast(string message)
        {
            lock (Toasts)
            {
                Toasts.Add(message);
            }
        }
    }

    // The app's main thread queue: the host installs it as SynchronizationContext.Current of its main thread and pumps it.
    public sealed class MainQueue : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback callback, object state)> _queue = new Queue<(SendOrPostCallback, object)>();

        public static MainQueue Instance { get; } = new MainQueue();

        // The thread that pumps the queue (set by the first RunPending); null until then.
        public Thread MainThread { get; set; }

        public int Pending
        {
            get
            {
                lock (_queue)
                {
                    return _queue.Count;
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_queue)
            {
                _queue.Enqueue((d, state));
                Monitor.PulseAll(_queue);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (MainThread == null || Thread.CurrentThread == MainThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                Post(s =>
                {
                    try
                    {
                        d(s);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, state);
                done.Wait();
                if (error != null)
                {
                    throw error;
                }
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        // Runs what is queued (including what those items queue); false when nothing was queued.
        public bool RunPending()
        {
            if (MainThread == null)
            {
                MainThread = Thread.CurrentThread;
            }
            bool ran = false;
            while (true)
            {
                (SendOrPostCallback callback, object state) item;
                lock (_queue)
                {
                    if (_queue.Count == 0)
                    {
                        return ran;
                    }
                    item = _queue.Dequeue();
                }
                ran = true;
                item.callback(item.state);
            }
        }

        // Blocks until something is queued or the timeout passes; true when something is queued.
        public bool WaitForWork(TimeSpan timeout)
        {
            lock (_queue)
            {
                return _queue.Count > 0 || Monitor.Wait(_queue, timeout) && _queue.Count > 0;
            }
        }
    }
}
