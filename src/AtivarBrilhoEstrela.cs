/*
 * Replays the attached exSprite's default animation each time more than cooldown seconds of summed
 * frame time have passed since the last replay, at the speed Start gives that animation.
 */
using UnityEngine;

public class AtivarBrilhoEstrela : MonoBehaviour
{
   public float cooldown;
   public float speedAnimation;

   private float lastTime;
   private float newTime;
   exSprite sprite;

   // Use this for initialization
   void Start()
   {
      sprite = GetComponent<exSprite>();
      sprite.spanim.defaultAnimation.speed = speedAnimation;
   }

   // Update is called once per frame
   void Update()
   {
      newTime += Time.deltaTime;
      if( newTime - lastTime > cooldown )
      {
         sprite.spanim.Play( sprite.spanim.defaultAnimation.name );
         lastTime = newTime;
      }
   }
}
