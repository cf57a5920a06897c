/*
 * Wraps one time slot for display, copying its range and location slot id and formatting the given
 * date as day-name, day, month-name and year.
 */
using AppShopingCart.Core.Models.Setting;
using ReactiveUI.Fody.Helpers;
using System;

namespace AppShopingCart.Shop
{
    public class TimeSlotItemObject : BaseObject
    {
        [Reactive] public string DisplayTime { get; set; }
        [Reactive] public string DisplayDate { get; set; }
        [Reactive] public string Id { get; set; }

        public TimeSlotItemObject(TimeSlot ts, DateTime date)
        {
            DisplayTime = ts.TimeslotRange;
            // Day and month names come from the current culture, because no format provider is
            // passed.
            DisplayDate = date.ToString("dddd, dd MMMM yyyy");
            Id = ts.LocationslotId;
        }
    }
}
