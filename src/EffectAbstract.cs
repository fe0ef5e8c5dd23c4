/*
 * Base for visual effects that show themselves at a given position; subclasses add a coloured
 * variant.
 */
using UnityEngine;

public abstract class EffectAbstract : MonoBehaviour
{

    public virtual bool IsActive()
    {
        return gameObject.active;
    }

    public void Deactive()
    {
        gameObject.active = false;
    }

    public virtual void Active(Vector3 pos)
    {
        this.transform.position = pos;
        gameObject.active = true;
    }

    public abstract void Active(Vector3 pos, Color color);
}
