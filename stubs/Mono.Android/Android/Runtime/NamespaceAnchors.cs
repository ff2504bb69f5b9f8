// The binding's generated invokers name `using Android.OS; using Android.Views;`, as every Xamarin binding does.
// These internal anchors make the namespaces exist until the host stand-in fills them; delete them then.
namespace Android.OS { internal static class NamespaceAnchor {} }
namespace Android.Views { internal static class NamespaceAnchor {} }
