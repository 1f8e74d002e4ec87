/*
 * Darkens the material of this object while it is dragged with the mouse.
 */
using System;
[Serializable]
public class TestDragScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.Renderer rend;
    public virtual void Start()
    {
        rend = (UnityEngine.Renderer) GetComponent(typeof(UnityEngine.Renderer));
    }

    public virtual void OnMouseDrag()
    {
        // Lowers each channel, alpha too, by deltaTime per frame: half a second of dragging takes
        // (1,1,1,1) to (0.5,0.5,0.5,0.5).
        rend.material.color = rend.material.color - (UnityEngine.Color.white * UnityEngine.Time.deltaTime);
    }

    public virtual void Main()
    {
    }

    public TestDragScript()
    {
    }
}
