/*
 * Checks how ValidateResponse turns the BaseResponse envelope into exceptions. Error gives an
 * ApiHandledException carrying the message without markup. AuthRequired outranks Error.
 * ignoreErrors lets both pass. A null response is a silent no-connection case only when
 * throwInternetError is false.
 */
using System;
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Response;
using Xunit;

namespace AppShopingCart.Tests.Core
{
    // How the response envelope becomes the exceptions that every job's view model reacts to.
    public class ResponseRulesTests
    {
        [Fact]
        public void ErrorBecomesApiHandledExceptionWithoutHtml()
        {
            var response = new BaseResponse { Error = true, Message = "<b>Clave</b> incorrecta" };

            var error = Assert.Throws<ApiHandledException>(() => response.ValidateResponse());

            // The tags are dropped but their text and the space after them stay, so "<b>Clave</b>
            // incorrecta" reads "Clave incorrecta".
            Assert.Equal("Clave incorrecta", error.Message);
        }

        [Fact]
        public void AuthRequiredWinsOverErrorAndFallsBackToTheAppMessage()
        {
            var response = new BaseResponse { AuthRequired = true, Error = true };

            var error = Assert.Throws<AuthenticationRequiredException>(() => response.ValidateResponse());

            // No Message is set, so the exception falls back to the app's constant text.
            Assert.Equal(AppShoppingCart.Models.Constants.MessageForUnAuthenticated, error.Message);
        }

        [Fact]
        public void IgnoredErrorsPassAndAGoodResponsePasses()
        {
            new BaseResponse { Error = true, AuthRequired = true }.ValidateResponse(ignoreErrors: true);
            new BaseResponse { Found = true }.ValidateResponse();
        }

        [Fact]
        public void MissingResponseIsSilentNoConnectionOnlyForTheCatalogue()
        {
            BaseResponse response = null;

            // With throwInternetError false, the null response gives a no-connection exception
            // whose ShowMessage is false; with the default it gives some other exception type.
            Assert.False(Assert.Throws<NotConnectedToInternetException>(() => response.ValidateResponse(throwInternetError: false)).ShowMessage);
            Assert.IsNotType<NotConnectedToInternetException>(Assert.ThrowsAny<Exception>(() => response.ValidateResponse()));
        }
    }
}
