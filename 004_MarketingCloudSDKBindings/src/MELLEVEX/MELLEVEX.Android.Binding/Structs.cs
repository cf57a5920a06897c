/*
 * Wraps a Java inbox message object and its nested Media object as managed peers, so C# code can
 * read their fields and ask Java for modified copies through JNI. Each public method names a Java
 * method by a "name.signature" string and passes it to a small private helper. The helper invokes
 * that method nonvirtually on the wrapped Java instance through the static _members table. It then
 * converts the returned local reference into a string, boolean, Date, string dictionary or Media
 * peer. The Copy methods turn managed arguments into JNI local references, call Java's copy method
 * and release those references in a finally block. The only constructors wrap an existing Java
 * reference, so instances come from Java rather than being built in C#.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Messages.Inbox;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
    /// <summary>
    /// Binds this managed type to the registered Java class. DoNotGenerateAcw stops the build from
    /// generating a Java callable wrapper, because the Java class already exists and is only
    /// wrapped here.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/inbox/InboxMessage", DoNotGenerateAcw = true)]
    public sealed class InboxMessage : Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI class reference and method IDs for the Java class. Every helper looks
        /// methods up here by their "name.signature" string, so each string must match a Java
        /// method exactly or the call fails at run time instead of at compile time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/inbox/InboxMessage", typeof(InboxMessage));

        /// <summary>
        /// Exposes the raw JNI class handle held by _members to other code in this assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports this class's Java class handle and managed type to
        /// the Java.Lang.Object base. Because the class is sealed, both always describe
        /// InboxMessage itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. transfer tells the base class whether it now owns that
        /// reference or must leave it to the caller.
        /// </summary>
        internal InboxMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls a no-argument Java method that returns a String. Passing null for the argument
        /// pointer is valid because the signature takes no arguments. GetString with
        /// TransferLocalRef reads the text and frees the returned local reference, so the handle
        /// must not be used afterwards. A Java null comes back as a null string.
        /// </summary>
        unsafe string CallString(string id)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// A Java boolean comes back by value, so there is no reference to release.
        /// </summary>
        unsafe bool CallBoolean(string id)
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(id, this, null);
        }

        /// <summary>
        /// GetObject wraps the returned local reference in a Date peer and takes ownership of it. A
        /// null Java result gives null.
        /// </summary>
        unsafe Java.Util.Date CallDate(string id)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null);
            return Java.Lang.Object.GetObject<Java.Util.Date>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Wraps the returned java.util.Map as an IDictionary&lt;string, string&gt; and takes over
        /// the local reference in the same way as the other object helpers.
        /// </summary>
        unsafe IDictionary<string, string> CallMap(string id)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null);
            return JavaDictionary<string, string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same pattern as CallDate, but the result is wrapped as the nested Media peer.
        /// </summary>
        unsafe InboxMessage.Media CallMedia(string id)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null);
            return Java.Lang.Object.GetObject<InboxMessage.Media>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Puts the single boolean into a one-slot stack buffer. That buffer only needs to live for
        /// the duration of this call, since JNI reads the argument values during the invocation.
        /// </summary>
        unsafe void CallVoidWithBoolean(string id, bool value)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(id, this, args);
        }

        /// <summary>
        /// This lowercase overload takes a boolean and returns nothing. It calls the Java method
        /// registered as "-deleted" with signature (Z)V, which is a different method from the ()Z
        /// one bound by Deleted below.
        /// </summary>
        [Register("-deleted", "(Z)V", "")]
        public unsafe void deleted(bool p0)
        {
            CallVoidWithBoolean("-deleted.(Z)V", p0);
        }

        /// <summary>
        /// Each _deprecated_* accessor calls a Java method whose registered name starts with
        /// "-deprecated_". The Obsolete attribute makes the C# compiler warn at every use.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("-deprecated_alert", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_alert()
        {
            return CallString("-deprecated_alert.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_custom", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_custom()
        {
            return CallString("-deprecated_custom.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_customKeys", "()Ljava/util/Map;", "")]
        public unsafe IDictionary<string, string> _deprecated_customKeys()
        {
            return CallMap("-deprecated_customKeys.()Ljava/util/Map;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_deleted", "()Z", "")]
        public unsafe bool _deprecated_deleted()
        {
            return CallBoolean("-deprecated_deleted.()Z");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_endDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date _deprecated_endDateUtc()
        {
            return CallDate("-deprecated_endDateUtc.()Ljava/util/Date;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_id", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_id()
        {
            return CallString("-deprecated_id.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_media", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
        public unsafe InboxMessage.Media _deprecated_media()
        {
            return CallMedia("-deprecated_media.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_read", "()Z", "")]
        public unsafe bool _deprecated_read()
        {
            return CallBoolean("-deprecated_read.()Z");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_sendDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date _deprecated_sendDateUtc()
        {
            return CallDate("-deprecated_sendDateUtc.()Ljava/util/Date;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_sound", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_sound()
        {
            return CallString("-deprecated_sound.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_startDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date _deprecated_startDateUtc()
        {
            return CallDate("-deprecated_startDateUtc.()Ljava/util/Date;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_subject", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_subject()
        {
            return CallString("-deprecated_subject.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_title", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_title()
        {
            return CallString("-deprecated_title.()Ljava/lang/String;");
        }

        [Obsolete("deprecated")]
        [Register("-deprecated_url", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_url()
        {
            return CallString("-deprecated_url.()Ljava/lang/String;");
        }

        /// <summary>
        /// Both _dirty overloads call the same registered name "-dirty". Only the signature in the
        /// id string, ()Z here and (Z)V below, tells JNI which one to resolve.
        /// </summary>
        [Register("-dirty", "()Z", "")]
        public unsafe bool _dirty()
        {
            return CallBoolean("-dirty.()Z");
        }

        [Register("-dirty", "(Z)V", "")]
        public unsafe void _dirty(bool p0)
        {
            CallVoidWithBoolean("-dirty.(Z)V", p0);
        }

        [Register("-messageHash", "()Ljava/lang/String;", "")]
        public unsafe string _messageHash()
        {
            return CallString("-messageHash.()Ljava/lang/String;");
        }

        /// <summary>
        /// Calls the (Z)V method "-read", which is separate from the ()Z method "read" bound by
        /// Read below.
        /// </summary>
        [Register("-read", "(Z)V", "")]
        public unsafe void _read(bool p0)
        {
            CallVoidWithBoolean("-read.(Z)V", p0);
        }

        [Register("-requestId", "()Ljava/lang/String;", "")]
        public unsafe string _requestId()
        {
            return CallString("-requestId.()Ljava/lang/String;");
        }

        /// <summary>
        /// No helper exists for int results, so this calls the Int32 invoker directly. The value is
        /// returned without any reference to free.
        /// </summary>
        [Register("-viewCount", "()I", "")]
        public unsafe int _viewCount()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("-viewCount.()I", this, null);
        }

        [Register("alert", "()Ljava/lang/String;", "")]
        public unsafe string Alert()
        {
            return CallString("alert.()Ljava/lang/String;");
        }

        /// <summary>
        /// Each ComponentN method calls the Java method of the same lowercase name. Return types
        /// follow the registered signatures; for example, component8 yields a Media peer and
        /// component14 a map.
        /// </summary>
        [Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1()
        {
            return CallString("component1.()Ljava/lang/String;");
        }

        [Register("component10", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date Component10()
        {
            return CallDate("component10.()Ljava/util/Date;");
        }

        [Register("component11", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date Component11()
        {
            return CallDate("component11.()Ljava/util/Date;");
        }

        [Register("component12", "()Ljava/lang/String;", "")]
        public unsafe string Component12()
        {
            return CallString("component12.()Ljava/lang/String;");
        }

        [Register("component13", "()Ljava/lang/String;", "")]
        public unsafe string Component13()
        {
            return CallString("component13.()Ljava/lang/String;");
        }

        [Register("component14", "()Ljava/util/Map;", "")]
        public unsafe IDictionary<string, string> Component14()
        {
            return CallMap("component14.()Ljava/util/Map;");
        }

        [Register("component4", "()Ljava/lang/String;", "")]
        public unsafe string Component4()
        {
            return CallString("component4.()Ljava/lang/String;");
        }

        [Register("component5", "()Ljava/lang/String;", "")]
        public unsafe string Component5()
        {
            return CallString("component5.()Ljava/lang/String;");
        }

        [Register("component6", "()Ljava/lang/String;", "")]
        public unsafe string Component6()
        {
            return CallString("component6.()Ljava/lang/String;");
        }

        [Register("component7", "()Ljava/lang/String;", "")]
        public unsafe string Component7()
        {
            return CallString("component7.()Ljava/lang/String;");
        }

        [Register("component8", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
        public unsafe InboxMessage.Media Component8()
        {
            return CallMedia("component8.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;");
        }

        [Register("component9", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date Component9()
        {
            return CallDate("component9.()Ljava/util/Date;");
        }

        /// <summary>
        /// Asks the Java object for a new InboxMessage built from the fifteen given values.
        /// </summary>
        [Register("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;", "")]
        public unsafe InboxMessage Copy(string id, string requestId, string messageHash, string subject, string title, string alert, string sound, InboxMessage.Media media, Java.Util.Date startDateUtc, Java.Util.Date endDateUtc, Java.Util.Date sendDateUtc, string url, string custom, IDictionary<string, string> customKeys, int viewCount)
        {
            // Each string becomes a new JNI local reference owned by this method. A null string
            // gives a zero handle, which Java receives as null.
            IntPtr nativeId = JNIEnv.NewString(id);
            IntPtr nativeRequestId = JNIEnv.NewString(requestId);
            IntPtr nativeMessageHash = JNIEnv.NewString(messageHash);
            IntPtr nativeSubject = JNIEnv.NewString(subject);
            IntPtr nativeTitle = JNIEnv.NewString(title);
            IntPtr nativeAlert = JNIEnv.NewString(alert);
            IntPtr nativeSound = JNIEnv.NewString(sound);
            IntPtr nativeUrl = JNIEnv.NewString(url);
            IntPtr nativeCustom = JNIEnv.NewString(custom);
            // Produces a local Java map handle for customKeys. This method owns that handle and
            // releases it in the finally block.
            IntPtr nativeCustomKeys = JavaDictionary<string, string>.ToLocalJniHandle(customKeys);
            try
            {
                // Fifteen slots, filled in exactly the order of the registered signature: seven
                // Strings, Media, three Dates, two Strings, Map, int. Swapping any two assignments
                // would pass Java an argument of the wrong type.
                JniArgumentValue* args = stackalloc JniArgumentValue[15];
                args[0] = new JniArgumentValue(nativeId);
                args[1] = new JniArgumentValue(nativeRequestId);
                args[2] = new JniArgumentValue(nativeMessageHash);
                args[3] = new JniArgumentValue(nativeSubject);
                args[4] = new JniArgumentValue(nativeTitle);
                args[5] = new JniArgumentValue(nativeAlert);
                args[6] = new JniArgumentValue(nativeSound);
                // Peer objects are passed by their existing handle, with null becoming a zero
                // handle. These are not new references, so unlike the strings they are not deleted
                // afterwards.
                args[7] = new JniArgumentValue(media == null ? IntPtr.Zero : media.Handle);
                args[8] = new JniArgumentValue(startDateUtc == null ? IntPtr.Zero : startDateUtc.Handle);
                args[9] = new JniArgumentValue(endDateUtc == null ? IntPtr.Zero : endDateUtc.Handle);
                args[10] = new JniArgumentValue(sendDateUtc == null ? IntPtr.Zero : sendDateUtc.Handle);
                args[11] = new JniArgumentValue(nativeUrl);
                args[12] = new JniArgumentValue(nativeCustom);
                args[13] = new JniArgumentValue(nativeCustomKeys);
                args[14] = new JniArgumentValue(viewCount);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;", this, args);
                // Wraps the Java result as a new InboxMessage peer that takes ownership of the
                // returned local reference.
                return Java.Lang.Object.GetObject<InboxMessage>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs whether or not the call threw, freeing every local reference created above.
                // Without this, repeated calls on one thread could fill the JNI local reference
                // table.
                JNIEnv.DeleteLocalRef(nativeId);
                JNIEnv.DeleteLocalRef(nativeRequestId);
                JNIEnv.DeleteLocalRef(nativeMessageHash);
                JNIEnv.DeleteLocalRef(nativeSubject);
                JNIEnv.DeleteLocalRef(nativeTitle);
                JNIEnv.DeleteLocalRef(nativeAlert);
                JNIEnv.DeleteLocalRef(nativeSound);
                JNIEnv.DeleteLocalRef(nativeUrl);
                JNIEnv.DeleteLocalRef(nativeCustom);
                JNIEnv.DeleteLocalRef(nativeCustomKeys);
                // Keeps the managed argument objects reachable until the Java call has returned.
                // Otherwise a collection during the call could release the handles already copied
                // into args.
                GC.KeepAlive(media);
                GC.KeepAlive(startDateUtc);
                GC.KeepAlive(endDateUtc);
                GC.KeepAlive(sendDateUtc);
                GC.KeepAlive(customKeys);
            }
        }

        [Register("custom", "()Ljava/lang/String;", "")]
        public unsafe string Custom()
        {
            return CallString("custom.()Ljava/lang/String;");
        }

        /// <summary>
        /// Returns the map from the Java customKeys method, wrapped by CallMap.
        /// </summary>
        [Register("customKeys", "()Ljava/util/Map;", "")]
        public unsafe IDictionary<string, string> CustomKeys()
        {
            return CallMap("customKeys.()Ljava/util/Map;");
        }

        /// <summary>
        /// Reads the ()Z method "deleted", not the (Z)V "-deleted" that the deleted overload above
        /// calls.
        /// </summary>
        [Register("deleted", "()Z", "")]
        public unsafe bool Deleted()
        {
            return CallBoolean("deleted.()Z");
        }

        [Register("endDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date EndDateUtc()
        {
            return CallDate("endDateUtc.()Ljava/util/Date;");
        }

        [Register("id", "()Ljava/lang/String;", "")]
        public unsafe string Id()
        {
            return CallString("id.()Ljava/lang/String;");
        }

        /// <summary>
        /// Named InvokeMedia because C# forbids a member sharing its name with the nested Media
        /// type declared in this class.
        /// </summary>
        [Register("media", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
        public unsafe InboxMessage.Media InvokeMedia()
        {
            return CallMedia("media.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;");
        }

        [Register("read", "()Z", "")]
        public unsafe bool Read()
        {
            return CallBoolean("read.()Z");
        }

        [Register("sendDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date SendDateUtc()
        {
            return CallDate("sendDateUtc.()Ljava/util/Date;");
        }

        [Register("sound", "()Ljava/lang/String;", "")]
        public unsafe string Sound()
        {
            return CallString("sound.()Ljava/lang/String;");
        }

        [Register("startDateUtc", "()Ljava/util/Date;", "")]
        public unsafe Java.Util.Date StartDateUtc()
        {
            return CallDate("startDateUtc.()Ljava/util/Date;");
        }

        [Register("subject", "()Ljava/lang/String;", "")]
        public unsafe string Subject()
        {
            return CallString("subject.()Ljava/lang/String;");
        }

        [Register("title", "()Ljava/lang/String;", "")]
        public unsafe string Title()
        {
            return CallString("title.()Ljava/lang/String;");
        }

        /// <summary>
        /// Returns whatever text the Java toJsonString method produces. Nothing is serialized on
        /// the C# side.
        /// </summary>
        [Register("toJsonString", "()Ljava/lang/String;", "")]
        public unsafe string ToJsonString()
        {
            return CallString("toJsonString.()Ljava/lang/String;");
        }

        [Register("url", "()Ljava/lang/String;", "")]
        public unsafe string Url()
        {
            return CallString("url.()Ljava/lang/String;");
        }

        /// <summary>
        /// Peer for the nested Java Media class, built the same way as the outer class. It has its
        /// own registration, so its method lookups are made against the Media class.
        /// </summary>
        [Register("com/salesforce/marketingcloud/messages/inbox/InboxMessage$Media", DoNotGenerateAcw = true)]
        public sealed class Media : Java.Lang.Object
        {
            /// <summary>
            /// This field hides the outer class's _members, so every call in Media resolves against
            /// the Media Java class rather than InboxMessage.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/inbox/InboxMessage$Media", typeof(InboxMessage.Media));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Media(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Media needs its own copy of this helper. The outer CallString is an instance method
            /// bound to the outer _members table and could not be called on a Media.
            /// </summary>
            unsafe string CallString(string id)
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Backed by the Java getter getAltText. The obsolete InvokeAltText below calls the
            /// separate Java method altText.
            /// </summary>
            public unsafe string AltText
            {
                [Register("getAltText", "()Ljava/lang/String;", "")]
                get { return CallString("getAltText.()Ljava/lang/String;"); }
            }

            /// <summary>
            /// Backed by getUrl. InvokeUrl takes a different name because C# cannot have a method
            /// and a property both called Url.
            /// </summary>
            public unsafe string Url
            {
                [Register("getUrl", "()Ljava/lang/String;", "")]
                get { return CallString("getUrl.()Ljava/lang/String;"); }
            }

            /// <summary>
            /// Kept alongside the AltText property, and marked Obsolete so callers get a compiler
            /// warning.
            /// </summary>
            [Obsolete("deprecated")]
            [Register("altText", "()Ljava/lang/String;", "")]
            public unsafe string InvokeAltText()
            {
                return CallString("altText.()Ljava/lang/String;");
            }

            /// <summary>
            /// Component1 and Component2 call the Java methods of the same lowercase names and
            /// return their strings.
            /// </summary>
            [Register("component1", "()Ljava/lang/String;", "")]
            public unsafe string Component1()
            {
                return CallString("component1.()Ljava/lang/String;");
            }

            [Register("component2", "()Ljava/lang/String;", "")]
            public unsafe string Component2()
            {
                return CallString("component2.()Ljava/lang/String;");
            }

            /// <summary>
            /// Only strings are passed, so both arguments are new local references released in
            /// finally, and there are no peers to keep alive.
            /// </summary>
            [Register("copy", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
            public unsafe InboxMessage.Media Copy(string url, string altText)
            {
                IntPtr nativeUrl = JNIEnv.NewString(url);
                IntPtr nativeAltText = JNIEnv.NewString(altText);
                try
                {
                    // The two slots follow the signature order, url first and then altText.
                    // Swapping them would swap the values seen by Java.
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeUrl);
                    args[1] = new JniArgumentValue(nativeAltText);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", this, args);
                    // Wraps the returned Java object as a new Media peer that owns the local
                    // reference.
                    return Java.Lang.Object.GetObject<InboxMessage.Media>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Frees both string references even if the Java call threw.
                    JNIEnv.DeleteLocalRef(nativeUrl);
                    JNIEnv.DeleteLocalRef(nativeAltText);
                }
            }

            /// <summary>
            /// Calls the Java method "url", which is separate from the getUrl method behind the Url
            /// property.
            /// </summary>
            [Obsolete("deprecated")]
            [Register("url", "()Ljava/lang/String;", "")]
            public unsafe string InvokeUrl()
            {
                return CallString("url.()Ljava/lang/String;");
            }
        }
    }
}
