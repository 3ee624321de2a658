// Namespaces that the style rules, pages and tests import with `using` and in which nothing of
// their own is left: what they use from them resolves to the shared widgets and the Zebble
// namespace. Declaring them keeps those using lines valid.
namespace UI.Shared { }

namespace UI.Controls { }

namespace Common { }

namespace Controls { }

namespace AU { }

namespace FenvoNia { }

namespace SolveRio.Apis { }

namespace UI.Modules.Learn { }

namespace UI.Slide { }

namespace SolveRio.Abstractions.Resources { }

namespace Auth { }

namespace SolveRio.Screens { }
