using UnityEngine;

public class TriggerBot : MonoBehaviour {
    protected Transform m_Transform;
    /// <summary>
    /// Static, so every TriggerBot shares one flag.
    /// </summary>
    public static bool isFiring;
    public bool AutoFire = true;
	public float range = 10f;
	public GameObject shot;
	public GameObject muzzFlash;
	public Transform shotSpawn;
	public Transform muzzle;
	public float fireRate;
	private float nextFire;

	//initialization function
	public void Start () {
        // If no object has this name, Find returns null and this line throws.
        m_Transform = GameObject.Find("AssaultRifle01").transform;
	}

	// Called once per physics step
	public void FixedUpdate () {
		if (AutoFire)
        {
		//use a ray to determine what is in front of the player
	        //If the player is directly facing an object with a rigidbody it is shot at.
	        Ray ray = new Ray(m_Transform.position, m_Transform.forward);
	        RaycastHit hit;
	        if (Physics.Raycast(ray, out hit, range))
	        {
		        Rigidbody body = hit.collider.attachedRigidbody;
	
		        // With fireRate 0.25 and a shot at t=2.0, the next shot needs t above 2.25.
		        if(body != null && Time.time > nextFire)
		        {
                    isFiring = true;
			        //move the time when the player can fire again into the future.
			        nextFire = Time.time + fireRate;
			        //instantiate both the bullet and muzzleflash, taking them from their 
			        //respective gameobjects, spawn pos, and rotation
			        Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
			        Instantiate(muzzFlash, muzzle.position, muzzle.rotation);
		        }
                else
                {
                    // Only reached when the ray hits something; a miss keeps the previous value.
                    isFiring = false;
                }
	        }
        }
		
	}
}
