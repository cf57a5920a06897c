/*
 * Adds no fields; callers get only BaseResponse's shared status flags.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    class AccountResponse : BaseResponse
    {
    }
}
