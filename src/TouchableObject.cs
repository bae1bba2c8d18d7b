/*
 * Base for touch-aware components: caches the object's exSprite in Awake and offers empty touch
 * callbacks that TouchInput calls and subclasses override.
 */
using UnityEngine;

public class TouchableObject : MonoBehaviour {

    protected exSprite sprite;

    /// <summary>
    /// A subclass that overrides Awake must call base.Awake, or sprite stays null.
    /// </summary>
    public virtual void Awake()
    {
        sprite  = gameObject.GetComponent<exSprite>();
    }

    public virtual void OnTouchDown()
    {

    }

    public virtual void OnTouchStay()
    {

    }

    public virtual void OnTouchUp()
    {

    }

    public exSprite Sprite
    {
        get
        {
            return sprite;
        }
        set
        {
            sprite = value;
        }
    }
}
