/*
 * Maps the "timeslot" array of TimeSlotDto entries onto BaseResponse.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class TimeSlotResponse : BaseResponse
    {
        [JsonProperty("timeslot")]
        public TimeSlotDto[] TimeSlot { get; set; }
    }
}
