/*
 * Bounces the ship off this trigger: a collider named "SpaceShip" moving up gets velocity (0, -2),
 * and otherwise gets (0, 2).
 */
using UnityEngine;

public class Limit : MonoBehaviour 
{
    
	void OnTriggerEnter2D(Collider2D collider)
    {
	if(collider.name == "SpaceShip")
	{
	  if(collider.gameObject.rigidbody2D.velocity.y > 0)
	  {
	  collider.gameObject.rigidbody2D.velocity = new Vector2(0,-2f);
	  }
	  else
       {
	  collider.gameObject.rigidbody2D.velocity = new Vector2(0,2f);
        }
	}
	}
}
