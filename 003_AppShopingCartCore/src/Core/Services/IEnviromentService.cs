/*
 * Contract for looking up the server URL, the site URL and the environment name, each as a string.
 */
namespace AppShopingCart.Core.Services
{
    public interface IEnvironmentService
    {
        string GetServerUrl();
        string GetEnvironment();
        string GetSiteUrl();
    }
}
