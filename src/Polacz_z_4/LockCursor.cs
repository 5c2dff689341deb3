using UnityEngine;

public class LockCursor : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        Screen.lockCursor = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}
}
