/*
 * Maps a "data" list of predictions, and each ProductPrediction exposes only the "product" string,
 * which is read into Name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response

{
    public class ProductPredictionResponse : BaseResponse
    {
        [JsonProperty("data")]
        public List<ProductPrediction> Data { get; set; }
    }

    public class ProductPrediction
    {
        [JsonProperty("product")]
        public string Name { get; set; }
    }
}
