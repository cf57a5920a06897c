/*
 * Declares the managed view of the Java in-app message manager. Each method's Register attribute
 * ties it to a Java name, a JNI signature and a handler getter in the invoker, which makes the
 * actual JNI calls.
 */
using System;

using MC = Com.Salesforce.Marketingcloud;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/InAppMessageManager")]
    public partial interface IInAppMessageManager : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The parameter is the listener interface, so either a wrapped Java listener or the
        /// event-based implementor can be passed.
        /// </summary>
        [global::Android.Runtime.Register("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler")]
        void SetInAppMessageListener(MC.Messages.Iam.IInAppMessageManagerEventListener p0);

        [global::Android.Runtime.Register("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler")]
        void SetStatusBarColor(int p0);

        [global::Android.Runtime.Register("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
        void SetTypeface(global::Android.Graphics.Typeface p0);

        [global::Android.Runtime.Register("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler")]
        void ShowMessage(string p0);

    }
}
