// Stand-in for ProBuilder's shape types the generated AOT code names (names only).
namespace UnityEngine.ProBuilder.Shapes
{
    public abstract class Shape { }
    public class Arch : Shape { }
    public class Cone : Shape { }
    public class Cube : Shape { }
    public class Cylinder : Shape { }
    public class Door : Shape { }
    public class Pipe : Shape { }
    public class Plane : Shape { }
    public class Prism : Shape { }
    public class Sphere : Shape { }
    public class Sprite : Shape { }
    public class Stairs : Shape { }
    public class Torus : Shape { }
}
