/*
 * Holds a fixed set of Marketing Cloud settings. The constructor is private, so Config is the only
 * way to get an instance. Its properties are get-only and are set once in the constructor.
 */
using System;
namespace AppShopingCart
{
    public class MarketingCloudConfiguration
    {
        public string ApplicationId { get; }
        public string AccessToken { get; }
        public string SenderId { get; }
        public string ServerUrl { get; }

        MarketingCloudConfiguration(
            string applicationId,
            string accessToken,
            string senderId,
            string serverUrl)
        {
            ApplicationId = applicationId;
            AccessToken = accessToken;
            SenderId = senderId;
            ServerUrl = serverUrl;
        }

        /// <summary>
        /// Builds a new object on every read, so two reads are never the same reference.
        /// </summary>
        public static MarketingCloudConfiguration Config =>
            new MarketingCloudConfiguration(
                @"YOUR_APPLICATION_ID",
                @"YOUR_ACCESS_TOKEN",
                @"YOUR_SENDER_ID",
                @"https://tenant.device.marketingcloud.example/");
    }
}
