/*
 * Pairs the date options under "dateslot" with time options under "timeslot"; DateSlotDto keeps
 * the date id as a string alongside its display text.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{

    public class DateSlotDto
    {
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("dateid")]
        public string DateId { get; set; }
    }
    public class DateSlotResponse : BaseResponse
    {
        [JsonProperty("dateslot")]
        public DateSlotDto[] DateSlots { get; set; }

        [JsonProperty("timeslot")]
        public TimeSlotDto[] TimeSlots { get; set; }
    }
}
