// Namespaces the game's files import without using anything from them; they must exist to be imported.
namespace Repeat.Stores { }
namespace Repeat.NoNoZone { }
namespace Repeat.Core.Collection { }
namespace Repeat.Utils { }
namespace Repeat.Util { }
namespace Helpers { }
namespace Help { }
namespace Funk.Water { }
namespace Framework.InProgress { }
namespace StandardAssets.Effects { }
namespace UnityTimer { }
namespace SplineMesh { }
