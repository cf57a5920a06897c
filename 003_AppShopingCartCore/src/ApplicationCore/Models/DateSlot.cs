/*
 * A date option that can't be changed: Text and DateId are get-only and set once from the DTO.
 */
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Setting
{
    public class DateSlot
    {
        public string Text { get; }
        public string DateId { get; }

        public DateSlot(DateSlotDto dto)
        {
            this.Text = dto.Text;
            this.DateId = dto.DateId;
        }
    }
}
