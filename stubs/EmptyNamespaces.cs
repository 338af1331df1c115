// Stand-in: namespaces that the game's files import but use nothing from. Each holds one empty
// type so that its using directive compiles.
namespace Microsoft.Xna.Framework.Audio { public class EmptyNamespace { } }
namespace Microsoft.Xna.Framework.Content { public class EmptyNamespace { } }
namespace Microsoft.Xna.Framework.Media { public class EmptyNamespace { } }
namespace FlatRedBall.AI.Pathfinding { public class EmptyNamespace { } }
namespace FlatRedBall.Graphics.Model { public class EmptyNamespace { } }
namespace FlatRedBall.Graphics.Particle { public class EmptyNamespace { } }
namespace FlatRedBall.Graphics.PostProcessing { public class EmptyNamespace { } }
namespace FlatRedBall.Localization { public class EmptyNamespace { } }
namespace FlatRedBall.Math.Splines { public class EmptyNamespace { } }
namespace FlatRedBall.Performance.Measurement { public class EmptyNamespace { } }
namespace FlatRedBall.Screens { public class EmptyNamespace { } }
namespace FlatRedBall.Utilities { public class EmptyNamespace { } }
