/// <summary>
/// An EnvironmentPool with no additions, pooling its single prefab via current.
/// </summary>
public class NewGrassyEnvironment_005_PoolerScript : EnvironmentPool<NewGrassyEnvironment_005_PoolerScript>
{
}
