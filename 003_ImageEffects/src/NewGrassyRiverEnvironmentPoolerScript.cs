/// <summary>
/// Adds nothing to EnvironmentPool; one prefab, reached through current.
/// </summary>
public class NewGrassyRiverEnvironmentPoolerScript : EnvironmentPool<NewGrassyRiverEnvironmentPoolerScript>
{
}
