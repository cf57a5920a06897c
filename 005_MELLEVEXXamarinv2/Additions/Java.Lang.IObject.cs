// Java.Lang.IObject, which the _Jazzy InAppMessageManager interfaces derive from, is no Mono.Android type: this binding
// declares it as the plain Java object interface (every Java.Lang.Object peer satisfies it).
using Android.Runtime;

namespace Java.Lang {
	public interface IObject : IJavaObject {
	}
}
