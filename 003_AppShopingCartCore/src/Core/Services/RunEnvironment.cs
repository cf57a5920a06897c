/*
 * Names the three run environments: Development, QA and Production.
 */
namespace AppShopingCart.Core.Services
{
    public enum  RunEnvironment
    {
        Development, QA, Production
    }
}
