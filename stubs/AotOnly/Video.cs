// Stand-in for the video player types the generated AOT code names (names only; no video plays).
namespace UnityEngine.Video
{
    public class VideoClip : Object { }
    public class VideoPlayer : Behaviour { }
}
