/*
 * Fires the ExplodeText animator trigger once the shared static flag is raised, so every instance
 * reacts on its next frame.
 */
using System;
[Serializable]
public class TitleExplosionAnimation : UnityEngine.MonoBehaviour
{
    public UnityEngine.Animator anim;
    public int explodeTextHash;
    [NonSerialized]
    public static bool triggerExplosion;
    public virtual void Start()
    {
        triggerExplosion = false;
        anim = (UnityEngine.Animator) GetComponent("Animator");
    }

    public virtual void Update()
    {
        bool boolTrue;
        boolTrue = true;
        if (triggerExplosion == boolTrue)
        {
            // Repeats every frame while the flag stays true, since nothing here lowers it.
            anim.SetTrigger(explodeTextHash);
        }
    }

    public virtual void Main()
    {
    }

    public TitleExplosionAnimation()
    {
        explodeTextHash = UnityEngine.Animator.StringToHash("ExplodeText");
    }
}
