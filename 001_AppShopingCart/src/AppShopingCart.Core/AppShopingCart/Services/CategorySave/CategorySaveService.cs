/*
 * Publishes category-save messages to subscribers through two Rx subjects that are created once in
 * the constructor and exposed only as observables. UpdateCategorySaveList pushes a message into
 * the save-list subject. Any exception raised while that message is delivered is shown through the
 * dialog service instead of reaching the caller.
 */
using AppShopingCart.Services.CategorySave.Helpers;
using AppShopingCart.Services.Category;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using AppShopingCart.Services.Messages;
using Acr.UserDialogs;
using AppShopingCart.Extensions;
using MvvmCore.Mvvm.Extensions;

namespace AppShopingCart.Services.CategorySave
{
    public class CategorySaveService : ICategorySaveService
    {
        public IObservable<CategorySaveListMessage> GetMessage() => _categorySaveListSubject;

        public IObservable<ListenSaveCategoriesMessage> GetMessageList() => _categoriesListSubject;

        private readonly ICategoryRepository _repository;
        private readonly IUserDialogs _userDialogs;

        /// <summary>
        /// Subject keeps no history, so an observer that subscribes after a message was pushed
        /// never receives that message.
        /// </summary>
        private Subject<CategorySaveListMessage> _categorySaveListSubject;
        private Subject<ListenSaveCategoriesMessage> _categoriesListSubject;

        public CategorySaveService(
            ICategoryRepository repository,
            IUserDialogs userDialogs)
        {
            _repository = repository;

            _userDialogs = userDialogs;

            _categorySaveListSubject = new Subject<CategorySaveListMessage>();

            _categoriesListSubject = new Subject<ListenSaveCategoriesMessage>();
        }

        public void UpdateCategorySaveList(CategorySaveListMessage message)
        {
            try
            {
                // OnNext runs each current subscriber synchronously, so an exception thrown inside
                // a subscriber surfaces here and is caught below.
                _categorySaveListSubject.OnNext(message);
            }
            catch (Exception ex)
            {
                // The exception is passed to the dialog extension and not rethrown, so callers of
                // UpdateCategorySaveList never see a delivery failure.
                _userDialogs.ExceptionEAlert(ex);
            }
        }
    }
}
