// Stand-ins for namespaces that src/ names only in `using` lines: Unity's SceneManagement,
// EventSystems and Events, and DOTween's DG.Tweening. None of their members is called.
namespace UnityEngine.SceneManagement { internal static class unused { } }
namespace UnityEngine.EventSystems { internal static class unused { } }
namespace UnityEngine.Events { internal static class unused { } }
namespace DG.Tweening { internal static class unused { } }
