// Empty stand-ins for the namespaces that src/ names in using lines and uses nothing from: the
// mobile ads kit, Unity's ads and the tweening library.
namespace GoogleMobileAds.Api { }
namespace UnityEngine.Advertisements { }
namespace DG.Tweening { }
