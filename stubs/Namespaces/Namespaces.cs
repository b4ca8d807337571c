// Stand-in for namespaces that the game's scripts import but take no type from (uGUI, the studio's and plugins' namespaces): one internal type each, so `using X;` compiles in another project.
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace WelcomeGameUtils { internal static class NamespaceMarker { } }
namespace WelcomeGameUtils.WelcomeFileExplorer { internal static class NamespaceMarker { } }
namespace uSuperPicture { internal static class NamespaceMarker { } }
namespace IrregularMap { internal static class NamespaceMarker { } }
namespace Scrolls { internal static class NamespaceMarker { } }
namespace BubbleSpace { internal static class NamespaceMarker { } }
namespace FingerGestures { internal static class NamespaceMarker { } }
namespace AssemblyCSharp { internal static class NamespaceMarker { } }
