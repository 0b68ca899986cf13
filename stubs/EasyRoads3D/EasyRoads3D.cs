// Stand-in for EasyRoads3D v3: the game only names its namespace, so it holds one road-network placeholder.
namespace EasyRoads3Dv3
{
    internal sealed class ERRoadNetwork
    {
    }
}
