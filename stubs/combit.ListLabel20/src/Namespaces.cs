// Stand-in for combit List & Label 20: namespaces the project names only in using directives
// (combit.ListLabel20.DataProviders, .Preview, .DesignerControl; crComboLL20 in 066; ListLabelInterface20 in 040).
// A namespace exists in an assembly only through a type, so each holds one internal placeholder class.
namespace combit.ListLabel20.DataProviders { internal static class NamespaceMarker { } }
namespace combit.ListLabel20.Preview { internal static class NamespaceMarker { } }
namespace combit.ListLabel20.DesignerControl { internal static class NamespaceMarker { } }
namespace crComboLL20 { internal static class NamespaceMarker { } }
