// Plain stand-ins for Unity's UI and SceneManagement and for DOTween, whose namespaces DataManager names.
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace DG.Tweening { }
