/*
 * When an object named player hits it, ends the round as a fail, spawns the exp prefab here and
 * destroys itself.
 */
using UnityEngine;

public class Exp : MonoBehaviour {
	public GameObject exp;
	void OnCollisionEnter (Collision col) {
		if (col.gameObject.name == "player") {
				MovingPhone.fail = true;
				MovingPhone.win = false;
				MovingPhone.areMoving = false;
				Instantiate (exp, transform.position, Quaternion.identity);

				Destroy (gameObject);
				
		}
	}
}
