/*
 * Moves this object back and forth between two points at speed units per second, switching target
 * when within 1 unit of the current one.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveAround : MonoBehaviour {

	public Transform target_one;
	public Transform target_two;
	public Transform targetV;
	public float speed;
	private bool target = false;
	private bool target2 = false;
	private float distance;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// target false means heading for target_one; arrival sets it true, and reaching target_two
		// sets it false again, so target2 stays false throughout.
		if (target == false && target2 == false) {
			distance = Vector3.Distance(transform.position, target_one.position);
			if(distance > 1.0f)
			{
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target_one.position, step);
			}
			else
			{
			target = true;
			}
		}
		else if (target == true && target2 == false) 
		{
			distance = Vector3.Distance(transform.position, target_two.position);
			if(distance > 1.0f)
			{
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target_two.position, step);
			}
			else
			{
			target = false;
			target2 = false;
			}
		}

	}
}
