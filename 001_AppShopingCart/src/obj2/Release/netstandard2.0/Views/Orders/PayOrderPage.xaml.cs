/*
 * Builds this page's content by loading its XAML markup onto the page instance at runtime.
 */
namespace AppShopingCart.Views.Orders
{
	public partial class PayOrderPage : global::Xamarin.Forms.ContentPage, IPage
	{
		
		private void __InitComponentRuntime()
		{
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::AppShopingCart.Views.Orders.PayOrderPage));
		}
	}
}
