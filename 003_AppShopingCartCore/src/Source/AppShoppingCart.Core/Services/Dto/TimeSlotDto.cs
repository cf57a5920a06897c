/*
 * Json.NET maps one time slot: an integer available value, its id and its range text.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class TimeSlotDto
    {
        [JsonProperty("available")]
        public int Available { get; set; }
        /// <summary>
        /// Reads the all-lowercase locationslotid key.
        /// </summary>
        [JsonProperty("locationslotid")]
        public string LocationslotId { get; set; }
        [JsonProperty("timeslot_range")]
        public string TimeslotRange { get; set; }
    }
}
