/*
 * Maps the detail reply for one product: the product itself, a base image string, spec groups and
 * pictures. Specs nest two levels deep: each ProductSpecDto names a group and holds
 * ProductSpecDetailsDto rows of spec, value and type. Each picture pairs a thumbnail with a larger
 * image that is read from "original" into Enlarged.
 */
using System;
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ProductReponse:BaseResponse
    {
        [JsonProperty("base_img")]
        public string BaseImageUrl { get; set; }
        [JsonProperty("product")]
        public ProductDto Product { get; set; }
        [JsonProperty("specs")]
        public ProductSpecDto[] Specs { get; set; }
        [JsonProperty("pictures")]
        public ProductPicturesDto[] Pictures { get; set; }

    }

    public class ProductSpecDto
    {
        [JsonProperty("group")]
        public string Group { get; set; }
        /// <summary>
        /// One group can hold any number of rows, and the array may also be empty.
        /// </summary>
        [JsonProperty("items")]

        public ProductSpecDetailsDto[] Items { get; set; }
    }

    public class ProductSpecDetailsDto
    {
        [JsonProperty("spec")]
        public string Spec { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
    }


    public class ProductPicturesDto
    {
        [JsonProperty("thumbnail")]
        public string Thumbnail { get; set; }
        [JsonProperty("original")]
        public string Enlarged { get; set; }
    }
}
