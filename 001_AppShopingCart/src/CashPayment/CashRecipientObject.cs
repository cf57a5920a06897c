/*
 * Wraps a cash recipient model in a reactive display object whose text properties join several
 * model fields into two-line strings. The static From factory builds a new instance each call and
 * copies the amount unchanged.
 */
using AppShopingCart.Controls;
using AppShopingCart.Core.Models;
using AppShopingCart.Messages;
using AppShopingCart.Services;
using AppShopingCart.Utils;
using FluentValidation;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Rg.Plugins.Popup.Contracts;
using System.Reactive;

namespace AppShopingCart.Views.Cash
{
    public class CashRecipientObject : BaseObject
    {
        [Reactive] public string Person { get; set; }
        [Reactive] public string Contact { get; set; }
        [Reactive] public decimal Amount { get; set; }

        public static CashRecipientObject From(CashRecipient recipient)
        {
            return new CashRecipientObject()
            {
                Person = $"{recipient.PersonalDocument} \n" +
                         $"{recipient.Name} {recipient.LastName}",
                Contact = $"{recipient.Email} \n{recipient.MobileNumber}",
                Amount = recipient.Amount,
            };
        }
    }
}
