/// <summary>
/// Adds nothing to EnvironmentPool, so it pools one prefab through current.
/// </summary>
public class NewBeach001EnvironmentPoolerScript : EnvironmentPool<NewBeach001EnvironmentPoolerScript>
{
}
