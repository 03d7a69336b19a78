using UnityEngine;

public class LightAttractor : MonoBehaviour {

	[SerializeField]
	private GameObject gravityPoint;
	public Vector3 axis;
	public Vector3 desiredPosition;
	public float radius = 2.0f;
	public float radiusSpeed = 10f;
	public float rotationSpeed = 80.0f;
	private Transform center;

	//Sets the radius of the center point to the dot object
	void Start()
	{
		center = gravityPoint.transform;
		// Keeps the direction from the center and sets distance to radius: offset (3,4,0) with
		// radius 2 becomes (1.2,1.6,0).
		transform.position = (transform.position - center.position).normalized * radius + center.position;
	}
	
	//this class rotates around the center point
	// and then moves the lignts away or close to the center point
	void Update()
	{
		transform.RotateAround(center.position, axis, rotationSpeed * Time.deltaTime);
		// Radius changes are eased in by moving toward this point.
		desiredPosition = (transform.position - center.position).normalized * radius + center.position;
		transform.position = Vector3.MoveTowards(transform.position, desiredPosition, Time.deltaTime * radiusSpeed);
	}
}
