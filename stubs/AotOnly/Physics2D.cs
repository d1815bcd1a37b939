// Stand-in for the 2D physics result the generated AOT code tests for truth: a hit is true when it names a collider.
namespace UnityEngine
{
    public class Collider2D : Behaviour { }
    public struct RaycastHit2D
    {
        Collider2D m_Collider;
        public Collider2D collider => m_Collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }
}
