/*
 * Global view interface with Show, taking a path and a name, plus Dispose.
 */
using UnityEngine;

public interface RgIView
{
	void Dispose ();
	void Show(string _path,string _name);
}
