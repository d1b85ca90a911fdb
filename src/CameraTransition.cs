/*
 * Glides this object from where it is to target's position; setting trans starts one move and
 * Update clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class CameraTransition : MonoBehaviour
{
	public Transform target;
	public float transitionDuration = 2.5f;
	public bool trans;

	public void Update()
	{
		if (trans)
		{
			StartCoroutine(Transition());
			trans = false;
		}
	}

	IEnumerator Transition()
	{
		float t = 0f;
		Vector3 startingPos = transform.position ;
		while(t < 1f)
		{
			// With timeScale 1 and transitionDuration 2.5, each frame adds deltaTime/2.5, so t
			// reaches 1 after about 2.5 seconds.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			transform.position = Vector3.Lerp(startingPos, target.position, t);
			yield return 0;
		}
	}
}
