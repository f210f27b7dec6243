// Stand-in for the ZenFulcrum Track engine asset: switchhandler imports the namespace and calls nothing in it.
namespace ZenFulcrum.Track
{
}
