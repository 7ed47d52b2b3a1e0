// Namespaces and the static class that Purchases' source files import (using) although nothing
// in them is used from there; they stand empty so that the imports resolve.
namespace AccSys { static class dbSubs { } }
namespace brataTra { }
namespace Libs { }
namespace Ini { }
