// Stand-in for Acr.UserDialogs (not served here): alerts, confirmations and prompts become device dialogs
// (Xamarin.Forms.Internals.DeviceDialogs) that the screen shows and answers; toasts go to DeviceDialogs.Toasts;
// loading indicators only write to the trace log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black, Gradient, Clear, None
    }

    public abstract class AbstractStandardDialogResult<T>
    {
        protected AbstractStandardDialogResult(bool ok, T value)
        {
            Ok = ok;
            Value = value;
        }

        public bool Ok { get; }

        public T Value { get; }
    }

    public class PromptResult : AbstractStandardDialogResult<string>
    {
        public PromptResult(bool ok, string text) : base(ok, text)
        {
        }

        public string Text => Value;
    }

    public class PromptTextChangedArgs
    {
        public string Value { get; set; }

        public bool IsValid { get; set; } = true;
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public Action<bool> OnAction { get; set; }
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public string Text { get; set; }
        public string Placeholder { get; set; }
        public int? MaxLength { get; set; }
        public Action<PromptResult> OnAction { get; set; }
        public Action<PromptTextChangedArgs> OnTextChanged { get; set; }
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        IDisposable Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        IDisposable Prompt(PromptConfig config);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new DeviceUserDialogs();

        // The Android head may call this as on a phone; the device dialogs need nothing from it.
        public static void Init(object activity)
        {
        }
    }

    internal class DeviceUserDialogs : IUserDialogs
    {
        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            return Open(AlertDialog(message, title, okText), null);
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            var done = new TaskCompletionSource<bool>();
            var dialog = Open(AlertDialog(message, title, okText), _ => done.TrySetResult(true));
            cancelToken?.Register(dialog.Dispose);
            return done.Task;
        }

        public IDisposable Confirm(ConfirmConfig config)
        {
            var dialog = new DeviceDialog { Title = config.Title, Message = config.Message, Buttons = new List<string> { config.CancelText, config.OkText } };
            return Open(dialog, button => config.OnAction?.Invoke(button != null && button == config.OkText));
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            var done = new TaskCompletionSource<bool>();
            var config = new ConfirmConfig { Message = message, Title = title, OnAction = ok => done.TrySetResult(ok) };
            config.OkText = okText ?? config.OkText;
            config.CancelText = cancelText ?? config.CancelText;
            var dialog = Confirm(config);
            cancelToken?.Register(dialog.Dispose);
            return done.Task;
        }

        public IDisposable Prompt(PromptConfig config)
        {
            var dialog = new DeviceDialog
            {
                Title = config.Title,
                Message = config.Message,
                Buttons = new List<string> { config.CancelText, config.OkText },
                Ok = config.OkText,
                Text = Limit(config.Text ?? string.Empty, config.MaxLength)
            };
            if (config.OnTextChanged != null)
            {
                dialog.Validate = text =>
                {
                    var args = new PromptTextChangedArgs { Value = Limit(text, config.MaxLength) };
                    config.OnTextChanged(args);
                    return args.IsValid;
                };
            }
            return Open(dialog, button => config.OnAction?.Invoke(
                new PromptResult(button != null && button == config.OkText, Limit(dialog.Text, config.MaxLength))));
        }


        /// <summary>
        /// The dismiss timer is ignored, and the returned handle has no dialog, so disposing it
        /// does nothing. In Acr.UserDialogs the toast closes after that time, and disposing the
        /// handle closes it at once.
        /// </summary>
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            DeviceDialogs.Toast(title);
            return new Dismiss();
        }

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            // Title and mask type only reach the trace, and nothing blocks input, unlike
            // Acr.UserDialogs, which shows a progress dialog until HideLoading.
            Trace.WriteLine("[UserDialogs] loading " + title);
        }

        public void HideLoading()
        {
            Trace.WriteLine("[UserDialogs] loading done");
        }

        static DeviceDialog AlertDialog(string message, string title, string okText)
        {
            return new DeviceDialog { Title = title, Message = message, Buttons = new List<string> { okText ?? "Ok" } };
        }

        static string Limit(string text, int? maxLength)
        {
            return text != null && maxLength > 0 && text.Length > maxLength ? text.Substring(0, maxLength.Value) : text;
        }

        // Shows the dialog on the main thread; its answer (the button's text, null when dismissed) goes to onAnswer there.
        static Dismiss Open(DeviceDialog dialog, Action<string> onAnswer)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var button = await DeviceDialogs.Show(dialog);
                onAnswer?.Invoke(button);
            });
            return new Dismiss { Dialog = dialog };
        }
    }

    internal class Dismiss : IDisposable
    {
        public DeviceDialog Dialog;

        public void Dispose()
        {
            if (Dialog != null)
            {
                DeviceDialogs.Answer(Dialog, null);
            }
        }
    }
}
