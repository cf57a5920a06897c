/*
 * Declares the service as a publisher of both category-save message types, plus one method for
 * pushing a save-list message.
 */
using AppShopingCart.Services.CategorySave.Helpers;
using AppShopingCart.Services.Messages;
using MvvmCore.Mvvm.Messages;
using System.Reactive.Subjects;

namespace AppShopingCart.Services.CategorySave
{
    public interface ICategorySaveService: IPublisher<CategorySaveListMessage>, IPublisher<ListenSaveCategoriesMessage>
    {
        void UpdateCategorySaveList(CategorySaveListMessage message);
    }
}
