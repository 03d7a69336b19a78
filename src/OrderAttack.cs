using UnityEngine;

public class OrderAttack : MonoBehaviour {

    //An Array of rigdibody's that are going to be activated
	public GameObject[] rigids;
	private int counter;
	public float TimeSequance = 1;

    //Allows each object to trigger themselves to execute their time sequance
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag("Player"))
		{
			TriggerRigidBodies();
		}
	}
    //Executes that function after X amount of times. 
	void TriggerRigidBodies()
	{
		// Waits TimeSequance, then drops one object per second; each further player entry adds
		// another repeat.
		InvokeRepeating("EnableGravity", TimeSequance, 1);
	}
    //Applys gravity to the object once 
	void EnableGravity()
	{
		// Once the last object has dropped, later calls do nothing.
		if(counter < rigids.Length)
		{
			rigids[counter].GetComponent<Rigidbody2D>().gravityScale = 1;
			counter++;
		}
	}
}
