// The screens name these namespaces in using lines but call nothing in them; an internal anchor makes each exist.
namespace Android.Database { internal static class NamespaceAnchor {} }
namespace Android.Locations { internal static class NamespaceAnchor {} }
namespace Android.Opengl { internal static class NamespaceAnchor {} }
