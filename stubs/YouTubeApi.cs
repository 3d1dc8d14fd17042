// Stand-in for the YouTube Data API package (Google.Apis.YouTube.v3), which the program names only
// in using directives: empty namespaces, so those directives compile.
namespace Google.Apis.YouTube.v3
{
}

namespace Google.Apis.YouTube.v3.Data
{
}
