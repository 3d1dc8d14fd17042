// Stand-in for NReco.VideoConverter, which NuGet does not serve here and which the program names
// only in a using directive: an empty namespace, so that directive compiles.
namespace NReco.VideoConverter
{
}
