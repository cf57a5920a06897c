#pragma warning disable 1591

namespace AppShopingCart.Droid {
	
	
	/// <summary>
	///  Declarations of all the application assets in the "Resources" directory
	/// </summary>
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
