/*
 * Builds compiled, reflection-free bindings from this page's controls to properties of
 * QuanemexCashViewModel. CreateViewModelBinding does the shared work: it wraps a getter and an
 * optional setter in null checks and names the one property whose change should refresh the
 * target. Each Create…Binding factory only supplies lambdas and a property name. These factories
 * carry no state and can be called in any order.
 */
using System;
using System.Reactive;

using ReactiveUI;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AppShopingCart.Views.Cash
{
    public partial class QuanemexCashPage : ContentPage
    {
        /// <summary>
        /// The getter reads the property, the setter (or null) writes it back, and propertyName is
        /// the change notification the binding watches on the view model.
        /// </summary>
        private static TypedBinding<QuanemexCashViewModel, TProperty> CreateViewModelBinding<TProperty>(
            Func<QuanemexCashViewModel, TProperty> getter,
            Action<QuanemexCashViewModel, TProperty> setter,
            string propertyName)
        {
            // This stays null when no setter is given, so the binding cannot write back to the
            // view model.
            Action<QuanemexCashViewModel, TProperty> guardedSetter = null;
            if (setter != null)
            {
                guardedSetter = (viewModel, value) =>
                {
                    // Writes are dropped while no view model is present, for example before
                    // BindingContext is set, instead of failing on a null receiver.
                    if (viewModel != null)
                        setter(viewModel, value);
                };
            }

            // The getter returns (value, true), or (default, false) when the view model is null,
            // which tells the binding that no value is available. The single handler uses the view
            // model itself as the object to watch, paired with propertyName.
            return new TypedBinding<QuanemexCashViewModel, TProperty>(
                viewModel => viewModel != null ? (getter(viewModel), true) : (default(TProperty), false),
                guardedSetter,
                new[]
                {
                    new Tuple<Func<QuanemexCashViewModel, object>, string>(viewModel => viewModel, propertyName)
                });
        }

        // Recipient form
        private static BindingBase CreatePersonalDocumentBinding()
        {
            // Using nameof keeps the watched name in step with the property if it is renamed.
            return CreateViewModelBinding(viewModel => viewModel.PersonalDocument, (viewModel, value) => viewModel.PersonalDocument = value, nameof(QuanemexCashViewModel.PersonalDocument));
        }

        private static BindingBase CreateNameBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.Name, (viewModel, value) => viewModel.Name = value, nameof(QuanemexCashViewModel.Name));
        }

        private static BindingBase CreateLastNameBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.LastName, (viewModel, value) => viewModel.LastName = value, nameof(QuanemexCashViewModel.LastName));
        }

        private static BindingBase CreateMobileNumberBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.MobileNumber, (viewModel, value) => viewModel.MobileNumber = value, nameof(QuanemexCashViewModel.MobileNumber));
        }

        private static BindingBase CreateEmailBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.Email, (viewModel, value) => viewModel.Email = value, nameof(QuanemexCashViewModel.Email));
        }

        private static BindingBase CreateAmountBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.Amount, (viewModel, value) => viewModel.Amount = value, nameof(QuanemexCashViewModel.Amount));
        }

        private static BindingBase CreateMessageBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.Message, (viewModel, value) => viewModel.Message = value, nameof(QuanemexCashViewModel.Message));
        }

        private static BindingBase CreateIsFavoriteBinding()
        {
            return CreateViewModelBinding(viewModel => viewModel.IsFavorite, (viewModel, value) => viewModel.IsFavorite = value, nameof(QuanemexCashViewModel.IsFavorite));
        }

        private static BindingBase CreateAddToCartCommandBinding()
        {
            // Binds the command so the control invokes the view model's current AddToCartCommand.
            return CreateViewModelBinding<ReactiveCommand<Unit, Unit>>(viewModel => viewModel.AddToCartCommand, (viewModel, value) => viewModel.AddToCartCommand = value, nameof(QuanemexCashViewModel.AddToCartCommand));
        }

        // Saved recipients and cart
        private static BindingBase CreateHasRecipientsBinding()
        {
            // Passing a null setter makes HasRecipients read-only, so it updates from the view
            // model but is never written by the control.
            return CreateViewModelBinding<bool>(viewModel => viewModel.HasRecipients, null, nameof(QuanemexCashViewModel.HasRecipients));
        }

        private static BindingBase CreateItemsBinding()
        {
            // Because Items has a setter, assigning a new collection from the target replaces the
            // whole collection on the view model.
            return CreateViewModelBinding<CustomObservableCollection<CashRecipientObject>>(viewModel => viewModel.Items, (viewModel, value) => viewModel.Items = value, nameof(QuanemexCashViewModel.Items));
        }

        private static BindingBase CreateGoToCartCommandBinding()
        {
            // Works like the add-to-cart binding, targeting GoToCartCommand.
            return CreateViewModelBinding<ReactiveCommand<Unit, Unit>>(viewModel => viewModel.GoToCartCommand, (viewModel, value) => viewModel.GoToCartCommand = value, nameof(QuanemexCashViewModel.GoToCartCommand));
        }
    }
}
