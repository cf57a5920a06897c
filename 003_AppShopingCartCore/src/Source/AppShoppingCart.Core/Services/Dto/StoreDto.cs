/*
 * Empty data-transfer class in the services Dto namespace with no members.
 */
namespace AppShopingCart.Core.Services.Dto
{
    public class StoreDto
    {
    }
}
