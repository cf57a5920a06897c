/*
 * Extension methods that turn a BaseResponse into an exception when it reports a failure, so a
 * service call can validate its reply in one line. Both check a null reply first, then
 * AuthRequired, then Error, and the first match wins.
 */
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Extensions
{
    public static class ResponseExtension
    {
        public static void ValidateResponse(this BaseResponse response, bool ignoreErrors = false, bool throwInternetError = true)
        {
            if (ignoreErrors)
                return;

            // With throwInternetError false, a null reply is reported as a connectivity failure;
            // with the default true it falls through to the generic exception below.
            if (response == null && !throwInternetError)
                throw new NotConnectedToInternetException(false);

            if (response == null)
                throw new System.Exception("ValidateResponse() Received null Response object.");

            if (response.AuthRequired)
                throw new AuthenticationRequiredException(response.Message);

            if (response.Error)
                throw new ApiHandledException(response.Message.StripHTML());
        }

        public static BaseResponse ValidateAndReturnResponse(this BaseResponse response, bool ignoreErrors = false)
        {
            if (ignoreErrors)
                return response;

            if (response == null)
                throw new System.Exception("ValidateResponse() Received null Response object.");

            if (response.AuthRequired)
                throw new AuthenticationRequiredException(response.Message);

            // Unlike ValidateResponse, the message is passed on without StripHTML.
            if (response.Error)
                throw new ApiHandledException(response.Message);

            return response;
        }
    }
}
