/*
 * The date and time choices for pickup. It is built either from sequences the caller already has
 * or from a DateSlotResponse whose DTOs are mapped to models.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Models.Setting
{
    public class PickupSchedule
    {
        public IEnumerable<DateSlot> DateSlots { get; }

        public IEnumerable<TimeSlot> TimeSlots { get; }

        /// <summary>
        /// Stores the sequences as given, without copying. A lazy sequence runs again on every
        /// enumeration, and a null argument stays null.
        /// </summary>
        public PickupSchedule(
            IEnumerable<DateSlot> dateSlots,
            IEnumerable<TimeSlot> timeSlots)
        {
            this.DateSlots = dateSlots;
            this.TimeSlots = timeSlots;
        }

        /// <summary>
        /// Safe() is applied to each DTO sequence before mapping. ToArray runs the mapping once, so
        /// later enumerations reuse the same DateSlot and TimeSlot objects.
        /// </summary>
        public PickupSchedule(DateSlotResponse response)
        {
            this.DateSlots = response.DateSlots.Safe()
                                               .Select(a => new DateSlot(a))
                                               .ToArray();
            this.TimeSlots = response.TimeSlots.Safe()
                                               .Select(c => new TimeSlot(c))
                                               .ToArray();
        }
    }
}
