/*
 * Turns a ConfirmationOrderDto into a display model, copying fields, deriving a pending-balance
 * flag and one address string, and holding a caller-supplied pay command.
 */
using AppShopingCart.Core.Services.Response;
using System.Windows.Input;

namespace AppShopingCart.Core.Models.Order
{
	public class ConfirmationOrder
	{
		public string OrderKey { get; set; }

		public string Codigo { get; set; }

		public string Timeslot { get; set; }

		public string ShippingRate { get; set; }

		public string ShippingRateType { get; set; }

		public string DeliveryDate { get; set; }

		public decimal Balance { get; set; }

		public bool HasPendingBalance { get; set; }

		public string FormattedAddress { get; set; }

		public ICommand ViewPayOrderCommand { get; set; }

		public ConfirmationOrder(ConfirmationOrderDto dto, ICommand viewPayOrderCommand)
		{
			this.ViewPayOrderCommand = viewPayOrderCommand;
			this.OrderKey = dto.OrderKey;
			this.Codigo = dto.Codigo;
			// Only an Aprobado of exactly 0 marks a pending balance; 1 or any other value does
			// not.
			this.HasPendingBalance = (dto.Aprobado == 0);
			this.Balance = dto.Balance;
			// Type "P" shows the location name and address; any other type, null included, joins
			// the four shipping parts with spaces.
			this.FormattedAddress = "P".Equals(dto.ShippingRateType) 
				? dto.Location + " " + dto.LocationAddress
				: dto.ShippingAddress + " " + dto.ShippingAddress2 + " " + dto.ShippingSector + " " + dto.ShippingState;
			this.Timeslot = dto.Timeslot;
			this.ShippingRate = dto.ShippingRate;
			this.ShippingRateType = dto.ShippingRateType;
		}
	}
}
