/*
 * Holds one order's summary values for display, using ReactiveUI.Fody's [Reactive] attribute on
 * the settable properties, plus five command references. The commands can only be supplied through
 * the second constructor.
 */
using System;
using ReactiveUI.Fody.Helpers;
using System.Windows.Input;

using ICommand = System.Windows.Input.ICommand;

namespace AppShopingCart.Home
{
    public class OrderSummaryItem : BaseObject
    {
        [Reactive] public string OrderId { get; set; }
        [Reactive] public string Number { get; set; }
        [Reactive] public string Timeslot { get; set; }
        /// <summary>
        /// Recomputed on each read. Timeslot alone is shown when the upper-cased ShippingRate
        /// equals Timeslot exactly: "express" with Timeslot "EXPRESS" gives "EXPRESS". "Standard"
        /// with "9-12" gives "Standard : 9-12". A null ShippingRate throws here.
        /// </summary>
        public string ShippingRateDetails => ShippingRate.ToUpper().Equals(Timeslot) ? Timeslot : $"{ShippingRate} : {Timeslot}";
        [Reactive] public string Status { get; set; }
        [Reactive] public string ShippingRate { get; set; }
        [Reactive] public string OrderDate { get; set; }
        [Reactive] public decimal Amount { get; set; }
        [Reactive] public bool AllowCancel { get; set; }
        [Reactive] public bool AllowModify { get; set; }
        [Reactive] public bool BuyAgain { get; set; }
        [Reactive] public bool AllowTracking { get; set; }
        [Reactive] public bool IsBilled { get; set; }
        [Reactive] public bool IsCompleted { get; set; }
        [Reactive] public bool Paymented { get; set; }
        /// <summary>
        /// Only code in the same assembly can set Balance.
        /// </summary>
        [Reactive] public decimal Balance { get; internal set; }
        public ICommand AddToCartCommand { get; private set; }
        public ICommand ViewDeliveryCommand { get; private set; }
        public ICommand ViewVariationCommand { get; private set; }
        public ICommand ViewPayOrderCommand { get; private set; }
        public ICommand ModifyCommand { get; private set; }

        /// <summary>
        /// Leaves all five command properties null.
        /// </summary>
        public OrderSummaryItem() { }

        /// <summary>
        /// The third argument becomes ModifyCommand and the fourth becomes ViewVariationCommand,
        /// which is not the order in which the properties are declared.
        /// </summary>
        public OrderSummaryItem(ICommand addCommand, ICommand deliveryCommand, ICommand modifyCommand,
             ICommand variationCommand, ICommand viewPayOrderCommand)
        {
            AddToCartCommand = addCommand;
            ViewDeliveryCommand = deliveryCommand;
            ModifyCommand = modifyCommand;
            ViewVariationCommand = variationCommand;
            ViewPayOrderCommand = viewPayOrderCommand;
        }
    }
}
