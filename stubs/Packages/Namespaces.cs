// Stand-in for the namespaces the scripts import without using a member of them (UnityEngine's
// Serialization, EventSystems and U2D, and EvveTro.Localization.Demo), and for Visual Scripting's
// AddComponent<T>() extension on a component.
using UnityEngine;

namespace UnityEngine.Serialization
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.EventSystems
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.U2D
{
    internal static class NamespaceMarker
    {
    }
}

namespace EvveTro.Localization.Demo
{
    internal static class NamespaceMarker
    {
    }
}

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static T AddComponent<T>(this Object holder) where T : Component =>
            (holder as GameObject ?? ((Component)holder).gameObject).AddComponent<T>();
    }
}
