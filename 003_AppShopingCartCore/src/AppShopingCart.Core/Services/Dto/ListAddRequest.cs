/*
 * Carries a single name, sent to JSON as "name", and has to be built with that name because there
 * is no parameterless constructor.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request 
{
    public class ListAddRequest
    {
        public ListAddRequest(string name)
        {
            Name = name;
        }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
