// Stand-in for namespaces the scripts only name in using lines: Boo.Lang, UnityEngine.Events, UnityEngine.SceneManagement, UnityEngine.SocialPlatforms.
namespace Boo.Lang { internal static class NamespaceAnchor { } }

namespace UnityEngine.Events { internal static class NamespaceAnchor { } }

namespace UnityEngine.SceneManagement { internal static class NamespaceAnchor { } }

namespace UnityEngine.SocialPlatforms { internal static class NamespaceAnchor { } }
