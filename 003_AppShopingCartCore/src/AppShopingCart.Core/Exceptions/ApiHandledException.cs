/*
 * Exception type that only passes its message to the base Exception.
 */
using System;
namespace AppShopingCart.Core.Exceptions
{
    public class ApiHandledException : Exception
    {
        public ApiHandledException(string msg) : base(msg)
        {
        }
    }
}
