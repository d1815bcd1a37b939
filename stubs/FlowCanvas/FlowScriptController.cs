// Stand-in for FlowCanvas's graph owner component: the graph assets are not here, so it only holds its enabled state.
namespace FlowCanvas
{
    public class FlowScriptController : UnityEngine.MonoBehaviour { }
}
