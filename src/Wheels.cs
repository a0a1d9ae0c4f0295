using UnityEngine;

//Wheel Object class
public class Wheels : MonoBehaviour {

    //Event running when collides on the triger
	public void OnTriggerEnter (Collider col)
	{
        if (col.gameObject.tag == "Finish")
            MovingPhone.wheels += 1;
    }

    //Event running when leaving the triger
    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Finish")
            MovingPhone.wheels -= 1;
    }
}
