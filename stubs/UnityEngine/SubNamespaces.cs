// Stand-in for the Unity engine (UnityEngine): the sub-namespaces that files import but use nothing of; one type each so the imports resolve.
namespace UnityEngine.UI { public abstract class Graphic { } }
namespace UnityEngine.EventSystems { public abstract class UIBehaviour { } }
namespace UnityEngine.Networking { public class UnityWebRequest { } }
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
namespace UnityEngine.Assertions { public static class Assert { } }
namespace UnityEngine.SocialPlatforms { public interface ISocialPlatform { } }
