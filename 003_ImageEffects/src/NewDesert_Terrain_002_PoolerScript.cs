/// <summary>
/// An EnvironmentPool with no additions, pooling its single prefab via current.
/// </summary>
public class NewDesert_Terrain_002_PoolerScript : EnvironmentPool<NewDesert_Terrain_002_PoolerScript>
{
}
