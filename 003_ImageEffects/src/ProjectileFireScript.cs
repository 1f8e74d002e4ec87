/*
 * Fires a pooled projectile from a tagged spawn point when this object is clicked, with a minimum
 * gap between shots. The firing side comes from fireLeft and fireRight, which OnColSetCameraPos
 * sets, and the projectiles come from the static NewProjectilePoolerScript instance.
 */
using UnityEngine;

public class ProjectileFireScript : MonoBehaviour
{
    float timeOfLastShot;
    GameObject spawnPoint;
    Vector3 pos;
    bool spawnPointSet;

    public bool fireRight;
    public bool fireLeft;


    public float delayBeforeNextShot = 0.25f;
    public float delayBeforeSetSpawnPoint = 0.7f;



    private void Awake()
    {

    }

    private void FixedUpdate()
    {
        // The tag search starts only after delayBeforeSetSpawnPoint seconds since the level
        // loaded, and repeats each physics step while spawnPointSet is false.
        if (Time.timeSinceLevelLoad > delayBeforeSetSpawnPoint && spawnPointSet == false)
        {
            spawnPoint = GameObject.FindWithTag("ProjectileSpawnPointObject");

            if (spawnPoint)
            {
                pos = spawnPoint.transform.position;
            }
        }
    }

    void FireProjectile()
    {
        // Before the spawn point is found there is nowhere to fire from, so the shot is skipped.
        if (spawnPoint == null) return;
        // fireLeft wins if both flags are true; with neither set, a click does nothing.
        if (fireLeft)
        {
            GameObject projectile = NewProjectilePoolerScript.currentObstacle.GetPooledProjectile();

            // Null means the pool had no inactive projectile and growth was off, so this shot is
            // dropped.
            if (projectile == null) return;
            pos = spawnPoint.transform.position;
            projectile.transform.position = pos;
            projectile.SetActive(true);
        }
        else if (fireRight)
        {
            GameObject projectile2 = NewProjectilePoolerScript.currentObstacle.GetPooledProjectile2();

            if (projectile2 == null) return;
            pos = spawnPoint.transform.position;
            projectile2.transform.position = pos;
            projectile2.SetActive(true);
        }
    }

    private void OnMouseDown()
    {
        // With the 0.25 delay, a click at 2.2 seconds after a shot at 2.0 gives 0.2, which is not
        // greater, so it is ignored.
        if (Time.time - timeOfLastShot > delayBeforeNextShot)
        {
            // The method is called by its name as a string, so renaming FireProjectile would stop
            // shots without a compile error.
            Invoke("FireProjectile", 0);
            timeOfLastShot = Time.time;
            Debug.Log("Projectile Fired");
        }
    }
}
