/*
 * Declares an empty response type that, unlike the other responses here, does not derive from
 * BaseResponse.
 */
namespace AppShopingCart.Core.Services.Response
{
    public class AccountDefaultsResponse
    {
    }
}
