/*
 * Sets draw order in Start. UI objects get an overriding Canvas sorting order, and other objects
 * get the same order on every child Renderer.
 */
using UnityEngine;

public class UIDepth : MonoBehaviour
{
	public int order = 0;
	public bool isUI = true;
	
	void Start()
	{
		if (isUI)
		{
			Canvas canvas = GetComponent<Canvas>();
			if (canvas == null)
			{
				canvas = gameObject.AddComponent<Canvas>();
			}
			canvas.overrideSorting = true;
			canvas.sortingOrder = order;
		}
		else 
		{
			Renderer[] renderers =  GetComponentsInChildren<Renderer>();
			foreach (Renderer r in renderers)
			{
				r.sortingOrder = order;
			}
		}
	}
}
