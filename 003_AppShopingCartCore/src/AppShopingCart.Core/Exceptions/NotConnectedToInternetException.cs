/*
 * Exception without custom message text, carrying only a display flag fixed at construction.
 */
using System;

namespace AppShopingCart.Core.Exceptions
{
    public class NotConnectedToInternetException : Exception
    {
        public bool ShowMessage { get; }

        public NotConnectedToInternetException(bool showMessage)
        {
            ShowMessage = showMessage;
        }
    }
}
