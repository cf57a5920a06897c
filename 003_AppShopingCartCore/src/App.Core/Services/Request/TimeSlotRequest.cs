/*
 * Request body pairing a timeslot range with a location slot id, both strings.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class TimeSlotRequest
    {
        [JsonProperty("timeslot_range")]
        public string TimeslotRange { get; set; }

        [JsonProperty("locationslotid")]
        public string LocationslotId { get; set; }


    }
}
