/*
 * Moves the object along its local -z at speed units per second and deactivates it after it has
 * travelled life units or touches a collider tagged CloudBottom.
 */
using System;
[Serializable]
public class UpwardMovement : UnityEngine.MonoBehaviour
{
    public float speed;
    public float life;
    private float startPosition;
    private bool variableSet;
    public virtual void Start()
    {
        variableSet = false;
    }

    public virtual void Update()
    {
        if (!variableSet)
        {
            startPosition = transform.localPosition.z;
            variableSet = true;
        }

        transform.Translate(0f, 0f, -speed * UnityEngine.Time.deltaTime);
        // Start z is taken on the first Update after each enable; with start 10 and life 4 the
        // object turns off once z falls below 6.
        if (!(transform.localPosition.z >= startPosition - life))
        {
            transform.Translate(0f, 0f, 0f);
            variableSet = false;
            gameObject.SetActive(false);
        }

    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "CloudBottom")
        {
            transform.Translate(0f, 0f, 0f);
            variableSet = false;
            gameObject.SetActive(false);
        }

    }

    public virtual void Main()
    {
    }

    public UpwardMovement()
    {
    }
}
