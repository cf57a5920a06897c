/*
 * Two shared cache key strings; each key's value is the same text as its field name.
 */
namespace AppShopingCart.Core
{
    public static class CacheKeys
    {
        public static readonly string UserKey = "UserKey";
        public static readonly string GondolasKey = "GondolasKey";
    }
}
