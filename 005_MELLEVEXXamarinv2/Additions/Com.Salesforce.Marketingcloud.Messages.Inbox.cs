// Bindings of com.salesforce.marketingcloud.messages.inbox.InboxMessageManager: types that the binding sources of 004/005 name but no folder
// holds (the Java SDK is absent). Generated style, with only the members those sources use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox {
	[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker")]
	public partial interface IInboxMessageManager : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Each Register on an accessor binds it to a Java method. It gives the method name, the
		/// JNI signature (here ()I, an int return) and a connector naming the static handler method
		/// on IInboxMessageManagerInvoker in the MELLEVEX.Android assembly.
		/// </summary>
		int DeletedMessageCount {
			// The Register sits on the get accessor rather than the property, because the Java
			// method being bound is the getter itself.
			[Register ("getDeletedMessageCount", "()I", "GetGetDeletedMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// The signature ()Ljava/util/List; returns a java.util.List, which the binding exposes as
		/// IList&lt;InboxMessage&gt;. The ? allows a null list.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? DeletedMessages {
			[Register ("getDeletedMessages", "()Ljava/util/List;", "GetGetDeletedMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// Each count property sits beside a list property with the matching name.
		/// </summary>
		int MessageCount {
			[Register ("getMessageCount", "()I", "GetGetMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// Messages maps to getMessages. This interface holds no state, so each read goes to the
		/// Java side.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? Messages {
			[Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		int ReadMessageCount {
			[Register ("getReadMessageCount", "()I", "GetGetReadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? ReadMessages {
			[Register ("getReadMessages", "()Ljava/util/List;", "GetGetReadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		int UnreadMessageCount {
			[Register ("getUnreadMessageCount", "()I", "GetGetUnreadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// This is the last of four count/list pairs. All are read-only, since only getters are
		/// declared.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? UnreadMessages {
			[Register ("getUnreadMessages", "()Ljava/util/List;", "GetGetUnreadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// Two overloads share the Java name deleteMessage. JNI tells them apart by the parameter
		/// type in the signature: an InboxMessage object or a Java String.
		/// </summary>
		[Register ("deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void DeleteMessage (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage? p0);

		/// <summary>
		/// The String overload. A C# string is marshalled to java.lang.String, and null passes
		/// through as a null reference.
		/// </summary>
		[Register ("deleteMessage", "(Ljava/lang/String;)V", "GetDeleteMessage_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void DeleteMessage (string? p0);

		/// <summary>
		/// ()V means no arguments and no return value, so these methods give no result to check.
		/// </summary>
		[Register ("markAllMessagesDeleted", "()V", "GetMarkAllMessagesDeletedHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void MarkAllMessagesDeleted ();

		[Register ("markAllMessagesRead", "()V", "GetMarkAllMessagesReadHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void MarkAllMessagesRead ();

		/// <summary>
		/// Takes the nested Java type InboxMessageManager$InboxRefreshListener. The $ in the JNI
		/// name marks a nested interface, which the binding flattens into
		/// IInboxMessageManagerInboxRefreshListener.
		/// </summary>
		[Register ("refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V", "GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void RefreshInbox (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxRefreshListener? p0);

		/// <summary>
		/// This method and the Unregister below take the same listener type,
		/// IInboxMessageManagerInboxResponseListener, so one object can be passed to both.
		/// </summary>
		[Register ("registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void RegisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener? p0);

		/// <summary>
		/// setMessageRead mirrors deleteMessage, with one overload per parameter type under one
		/// Java name.
		/// </summary>
		[Register ("setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void SetMessageRead (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage? p0);

		/// <summary>
		/// Passing a C# string selects the (Ljava/lang/String;)V overload. A bare null literal is
		/// ambiguous between the two overloads unless it is cast.
		/// </summary>
		[Register ("setMessageRead", "(Ljava/lang/String;)V", "GetSetMessageRead_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void SetMessageRead (string? p0);

		/// <summary>
		/// The connector string ties this method to its handler in IInboxMessageManagerInvoker. A
		/// managed class implementing the interface is called from Java through that handler.
		/// </summary>
		[Register ("unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MELLEVEX.Android")]
		void UnregisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener? p0);
	}

	[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxRefreshListenerInvoker")]
	public partial interface IInboxMessageManagerInboxRefreshListener : IJavaObject, IDisposable, IJavaPeerable {
	}

	[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListenerInvoker")]
	public partial interface IInboxMessageManagerInboxResponseListener : IJavaObject, IDisposable, IJavaPeerable {
	}
}
