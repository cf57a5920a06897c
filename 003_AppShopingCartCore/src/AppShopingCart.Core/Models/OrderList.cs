/*
 * A set of order summaries with a separate count and total amount. Nothing here keeps
 * NumberOfOrders equal to Orders.Count.
 */
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Order
{
	public class OrderList
	{
		public int NumberOfOrders { get; set; }

		public decimal Amount { get; set; }

		public IList<OrderSummary> Orders { get; set; }
	}
}
