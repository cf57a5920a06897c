/*
 * Exception for missing authentication whose message falls back to a shared constant text.
 */
using AppShoppingCart.Models;
using System;

namespace AppShopingCart.Core.Exceptions
{
    public class AuthenticationRequiredException : Exception
    {
        /// <summary>
        /// Only a null msg takes the default text; an empty string is kept as given.
        /// </summary>
        public AuthenticationRequiredException(string msg) : base(msg ?? Constants.MessageForUnAuthenticated)
        {
        }

        public AuthenticationRequiredException() : base(Constants.MessageForUnAuthenticated)
        {
        }
    }
}
