/*
 * Static physics helpers that change only the x and z velocity of a Rigidbody, keeping y, and that
 * switch off collisions between objects' colliders.
 */
using UnityEngine;

[System.Serializable]
public partial class Util : MonoBehaviour 
{
	/// <summary>
	/// Clamps x and z separately into the range -maxVelocity to maxVelocity, so with maxVelocity 5
	/// a velocity of (8, 3, -2) becomes (5, 3, -2).
	/// </summary>
	public static void clampVelocity (Rigidbody rigidbody,float maxVelocity)
	{
		float x_velocity = 0f ;
		float z_velocity = 0f ;
		
		if ( rigidbody.velocity.x > (maxVelocity) )
		{
			x_velocity = maxVelocity ;
			
		}
		else if ( rigidbody.velocity.x < (-maxVelocity) )
		{
			x_velocity = -maxVelocity ;
		}
		else
		{
			x_velocity = rigidbody.velocity.x ;
		}

		if ( rigidbody.velocity.z > (maxVelocity) )
		{
			z_velocity = maxVelocity ;
			
		}
		else if ( rigidbody.velocity.z < (-maxVelocity) )
		{
			z_velocity = -maxVelocity ;
		}
		else
		{
			z_velocity = rigidbody.velocity.z ;
		}
		
		rigidbody.velocity = new Vector3(x_velocity,rigidbody.velocity.y,z_velocity);
		
		
	}

	// 讓graze不要亂飛的function
	public static void safeVelocity (Rigidbody rigidbody)
	{
		// 過小的投影值會資料遺失而讓物件亂飛
		// 在逼近此值進位
		if (rigidbody.velocity.x <= 0.1f && rigidbody.velocity.x >= -0.1f)
		{
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y,rigidbody.velocity.z) ;
		}

		// Reads the velocity again after the x step, so an x already set to 0 is kept, and (0.05,
		// 1, -0.08) becomes (0, 1, 0).
		if (rigidbody.velocity.z <= 0.1f && rigidbody.velocity.z >= -0.1f)
		{
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x,rigidbody.velocity.y,0) ;
		}
	}
	
    public static void IgnoreAllColliders (GameObject obj , GameObject objB)
    {
		// every collider of obj ignores collisions with every collider of objB
        int Obj1ColliderCnt = obj.GetComponents<Collider>().Length;
        int Obj2ColliderCnt = objB.GetComponents<Collider>().Length;


        // Every collider pair across the two objects goes to Physics.IgnoreCollision, and if
        // either object has no colliders nothing is done.
        for (int o2cnt = 0; o2cnt < Obj2ColliderCnt; ++o2cnt)
        {
            for (int i = 0; i < Obj1ColliderCnt; ++i)
            {
                Physics.IgnoreCollision(objB.GetComponents<Collider>()[o2cnt], obj.GetComponents<Collider>()[i]);
                
            }
        }
    
    }

    public static void IgnoreCollidersWithTag(GameObject obj , string tag_name)
    {
        // Only objects carrying the tag at call time are paired with obj, so objects tagged
        // afterwards still collide with it.
        GameObject[]tag_gos = GameObject.FindGameObjectsWithTag(tag_name);

        for(int tag_go_id = 0 ;tag_go_id < tag_gos.Length ; tag_go_id++)
        {

            IgnoreAllColliders(obj, tag_gos[tag_go_id]);
        }
        
    }

	public void Main ()
	{
	}

}
