/*
 * Resolves app services from Splat's global Locator.Current. It offers an instance accessor for
 * the bus and generic lookups, plus static shortcuts for caching, session, environment and cart
 * services, so each call reflects whatever is registered at that moment.
 */
using AppShopingCart.Core.Services;
using Splat;

namespace AppShopingCart
{
    public class LocatorService : ILocatorService
    {
        /// <summary>
        /// Nothing is cached: every read goes back through GetService.
        /// </summary>
        public Services.Interfaces.IBus Bus => this.GetService<Services.Interfaces.IBus>();

        /// <summary>
        /// A null contract asks Splat for the default registration of T.
        /// </summary>
        public T GetService<T>(string contract = null)
        {
            return Locator.Current.GetService<T>(contract);
        }

        /// <summary>
        /// Does the same lookup as GetService, but is static, so callers need no LocatorService
        /// instance.
        /// </summary>
        public static T GetViewModel<T>(string contract = null)
        {
            return Locator.Current.GetService<T>(contract);
        }

        public static ICachingService GetCaching()
        {
            return Locator.Current.GetService<ICachingService>();
        }

        public static ISessionService GetSession()
        {
            return Locator.Current.GetService<ISessionService>();
        }

        public static IEnvironmentService GetEnvironment()
        {
            return Locator.Current.GetService<IEnvironmentService>();
        }

        public static IKart GetCart()
        {
            return Locator.Current.GetService<IKart>();
        }
    }
}
