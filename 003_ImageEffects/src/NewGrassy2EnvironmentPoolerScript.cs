/// <summary>
/// Adds nothing to EnvironmentPool, so it pools one prefab through current.
/// </summary>
public class NewGrassy2EnvironmentPoolerScript : EnvironmentPool<NewGrassy2EnvironmentPoolerScript>
{
}
