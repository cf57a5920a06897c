/*
 * A pickup or delivery time option built from TimeSlotDto, with availability, slot id and time
 * range.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Setting
{
    public class TimeSlot
    {
        public bool Available { get; set; }
        public string LocationslotId { get; set; }
        public string TimeslotRange { get; set; }
        public string DateSlot { get; set; }

        /// <summary>
        /// The parameterless constructor leaves every field at its default, so Available starts
        /// false.
        /// </summary>
        public TimeSlot() { }

        public TimeSlot(TimeSlotDto dto) : this()
        {
            // Only exactly 1 counts as available; 0, 2 or -1 all give false.
            this.Available = dto.Available == 1;
            this.LocationslotId = dto.LocationslotId;
            this.TimeslotRange = dto.TimeslotRange;
        }
    }
}
