/*
 * Declares the .NET face of a Java module configuration. It has read-only getters for an
 * application id, a ModuleIdentifier and an integer version. Its Init call takes an Android
 * Context, the MelleVexComponents and a module-ready listener.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/Config", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfigInvoker")]
    public partial interface IConfig : IJavaObject, IDisposable, IJavaPeerable
    {

        string? ModuleApplicationId {
            [Register ("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfigInvoker, MELLEVEX.Android")] get;
        }

        ModuleIdentifier? ModuleIdentifier {
            [Register ("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfigInvoker, MELLEVEX.Android")] get;
        }

        /// <summary>
        /// The version comes back as a plain JNI int, so unlike the other two properties it is
        /// never null.
        /// </summary>
        int Version {
            [Register ("getVersion", "()I", "GetGetVersionHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfigInvoker, MELLEVEX.Android")] get;
        }


        /// <summary>
        /// The listener is typed as the base IModuleReadyListener, so a CDP or push listener from
        /// the derived interfaces can be passed here.
        /// </summary>
        [Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfigInvoker, MELLEVEX.Android")]
        void Init(Context? context, MelleVexComponents? components, IModuleReadyListener? listener);

    }
}
