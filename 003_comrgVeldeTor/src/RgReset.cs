namespace com.rg.VeldeTor
{
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the restart and quit entry points for the whole game.
	/// </summary>
	public class RgReset : MonoBehaviour
	{


		public static void StartReset ()
		{
            Application.Quit ();
		}

		public IEnumerator Reset ()
		{
			// The prefab is loaded before the live object is destroyed, and a frame passes before
			// the new copy is created. Destroy only takes effect at the end of the frame, so
			// without the wait the new VeldeTor's Awake would still see the old instance and destroy
			// itself.
			var newVeldeTor = Resources.Load ("VeldeTor/VeldeTor");

			GameObject go = GameObject.Find ("VeldeTor");
			GameObject.Destroy (go);



			yield return null;


			GameObject.Instantiate (newVeldeTor);


		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
	}
}
