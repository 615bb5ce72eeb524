using System.Collections.Generic; // Needed for generating the List<UIVertex>
using UnityEngine;
using UnityEngine.UI; // Needed for the UIVertex struct and the BaseVertexEffect class

// This line puts your effect in the UI/Effects menu.
[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseVertexEffect
{
	[SerializeField]
	private Color32 topColor = Color.white;
	[SerializeField]
	private Color32 bottomColor = Color.black;

	// ModifyVertices is the only function that is required when inheriting from BaseVertexEffect. It is called when the UI Mesh is regenerated.
	public override void ModifyVertices(List<UIVertex> vertexList)
	{
		// If the component is disabled, don't do anything.
		if (!IsActive())
		{
			// Returning here leaves the vertex colours as the Graphic produced them.
			return;
		}

		// Get the amount of vertices on the UI object's mesh.
		int count = vertexList.Count;
		// If the mesh doesn't have any vertices, then there's nothing for this effect to do.
		if (count > 0)
		{
			// Get first vertex in vertext buffer, this is used at the initial value of y.
			var startY = vertexList[0].position.y;
			var endY = vertexList[0].position.y;

			// Get minY and maxY in vertext buffer.
			for (int i = 1; i < count; i++)
			{
				float y = vertexList[i].position.y;
				// Both bounds start at the first vertex, so one comparison chain finds the minimum
				// and maximum.
				if (y > endY) {
					endY = y;
				} else if (y < startY) {
					startY = y;
				}
			}

			// Example: vertices spanning y -50 to 50 give height 100, so a vertex at y 0 gets 0.5,
			// halfway between bottomColor and topColor.
			float uiElementHeight = endY - startY;
			for (int i = 0; i < count; i++)
			{
				UIVertex uiVertex = vertexList[i];
				// Lerp color by y-position in vertext buffer.
				// If you want to change it such as left <-> right, you change uiVertex.position.x.
				uiVertex.color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - startY) / uiElementHeight);
				vertexList[i] = uiVertex;
			}
		}
	}
}
