#pragma warning disable 1591

namespace AppShopingCart.Droid {
	
	
	/// <summary>
	///  Declarations of all the application assets in the "Resources" directory
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
