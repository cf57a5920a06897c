/*
 * Declares a response that adds nothing to BaseResponse, so only the base fields get read.
 */
namespace AppShopingCart.Core.Services.Response
{
    public class AccountCancelationResposne : BaseResponse
    {

    }
}
