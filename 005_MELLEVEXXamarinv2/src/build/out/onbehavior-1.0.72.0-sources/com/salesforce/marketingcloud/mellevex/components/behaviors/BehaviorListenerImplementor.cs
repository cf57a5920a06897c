/*
 * A Java-visible listener backed by a .NET event handler. Construction creates the Java peer under
 * the mono class name. Each Java call to OnBehavior raises Handler with the stored sender and a
 * new BehaviorEventArgs, which carries behavior even when it is null.
 */
using System;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors {
	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListenerImplementor")]
	internal sealed partial class IBehaviorListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener {

		object sender;

		public IBehaviorListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0169
		public EventHandler<BehaviorEventArgs>? Handler;
		public void OnBehavior (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? behavior)
		{
			// Copying the handler to a local first means that a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new BehaviorEventArgs (behavior));
		}
#pragma warning restore 0169

		internal static bool __IsEmpty (IBehaviorListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
