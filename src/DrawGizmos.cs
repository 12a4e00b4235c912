using UnityEngine;

public class DrawGizmos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDrawGizmos()
    {
		Transform[] childObjects = gameObject.GetComponentsInChildren<Transform>();
		
		foreach(Transform childTrans in childObjects)
		{
			Gizmos.DrawCube (childTrans.position, Vector3.one);
		}
    }
}
