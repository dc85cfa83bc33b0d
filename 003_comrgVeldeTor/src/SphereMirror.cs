using UnityEngine;

public class SphereMirror : MonoBehaviour {

		// Use this for initialization
		void Start () {

			Transform changeTrans = transform;
 
			// Reading mesh gives this object its own mesh copy, so other users of the shared mesh
			// are not flipped.
			Vector2 [] uvs = changeTrans.GetComponent<MeshFilter>().mesh.uv;
 
			// Setting u to 1 - u mirrors the texture horizontally, for example 0.25 becomes 0.75.
			// v is unchanged.
			for (int i = 0; i < uvs.Length; i++) uvs[i] = new Vector2(1 - uvs[i].x, uvs[i].y);
 
			changeTrans.GetComponent<MeshFilter>().mesh.uv = uvs;
		}

		// Update is called once per frame
		void Update () {
	
		}
	}
