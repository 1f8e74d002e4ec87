/// <summary>
/// Adds nothing to EnvironmentPool; one prefab, reached through current.
/// </summary>
public class NewDesert_Terrain_001_PoolerScript : EnvironmentPool<NewDesert_Terrain_001_PoolerScript>
{
}
