// Stand-in for Unity's Visual Effect Graph component: a plain component, no effect is simulated.
namespace UnityEngine.VFX
{
    public class VisualEffect : Behaviour { }
}
