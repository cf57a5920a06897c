// Namespaces that the app's files import (using directives) but that hold none of the types they use.
namespace AppShopingCart.Constants
{
}

namespace AppShopingCart.Controls.CardsLayout.Base
{
}

namespace AppShopingCart.Core.Aplication.CQRS.Query.Enums
{
}

namespace AppShopingCart.Core.Aplication.CQRS.Query.Handler
{
}

namespace AppShopingCart.Core.Aplication.CQRS.Query.ViewModel
{
}

namespace AppShopingCart.Core.Auth
{
}

namespace AppShopingCart.Core.Business
{
}

namespace AppShopingCart.Core.Enums
{
}

namespace AppShopingCart.Core.Helpers
{
}

namespace AppShopingCart.Core.Messages
{
}

namespace AppShopingCart.Core.Models.Auth
{
}

namespace AppShopingCart.Core.Models.Catalog
{
}

namespace AppShopingCart.Core.Models.Commons
{
}

namespace AppShopingCart.Core.Models.Exceptions
{
}

namespace AppShopingCart.Core.Models.Loyalty
{
}

namespace AppShopingCart.Core.OneSignal
{
}

namespace AppShopingCart.Core.Settings
{
}

namespace AppShopingCart.Core.Shared
{
}

namespace AppShopingCart.Core.Validators
{
}

namespace AppShopingCart.Core.ViewModels.Account
{
}

namespace AppShopingCart.Core.ViewModels.Order
{
}

namespace AppShopingCart.Data
{
}

namespace AppShopingCart.Extensions
{
}

namespace AppShopingCart.Filter
{
}

namespace AppShopingCart.Host
{
}

namespace AppShopingCart.Messages.Contracts
{
}

namespace AppShopingCart.Models.Enums
{
}

namespace AppShopingCart.Pages.Account
{
}

namespace AppShopingCart.Resources.Strings
{
}

namespace AppShopingCart.Services.Sessions
{
}

namespace AppShopingCart.Services.Storage
{
}

namespace AppShopingCart.Shop.Resources.Icons
{
}

namespace AppShopingCart.Tools.Map
{
}

namespace AppShopingCart.UI.ViewModels.Cash
{
}

namespace AppShopingCart.Utilities
{
}

namespace AppShopingCart.Utils.Navigation.PopupNavigation
{
}

namespace AppShopingCart.Utils.ViewUtils
{
}

namespace AppShopingCart.ViewModel
{
}

namespace AppShopingCart.ViewModels.Cash
{
}

namespace AppShopingCart.ViewModels.Popups
{
}

namespace AppShopingCart.ViewModels.Register
{
}

namespace AppShopingCart.ViewModels.Shop
{
}

namespace AppShopingCart.ViewModels.Stores
{
}

namespace AppShopingCart.Views.Environments
{
}

namespace AppShopingCart.Views.Modal
{
}

namespace AppShopingCart.Views.Order
{
}

namespace AppShopingCart.Models
{
    // Named only by using-aliases of the code-built SelectShippingRatePage.
    public class DeliveryAddressResponse
    {
    }

    /// <summary>
    /// An empty class like DeliveryAddressResponse above: it declares no members and carries no
    /// data, so code that names it gets only what every object has.
    /// </summary>
    public class LocationModel
    {
    }
}
