/*
 * Moves every active sprite again in LateUpdate, after other updates, and then pushes the changed
 * vertex, UV, color and triangle arrays into the mesh.
 */
using UnityEngine;

public class LinkedSpriteManager : SpriteManager {
	Transform t;
	Vector3 pos;
	Sprite s;
	
	void TransformSprites() {
		for (int i=0, maxS=activeBlocks.Count; i<maxS; i++) {
			((Sprite)activeBlocks[i]).Transform();
		}
	}
	
	void LateUpdate() {
		for (int i=0, maxS=activeBlocks.Count; i<maxS; i++) {
			((Sprite)activeBlocks[i]).Transform();  //Linked sprites need to be transformed in LateUpdate in order to follow their anchors
		}
		
		mesh.vertices=vertices;
		// A changed vertex count reassigns all arrays together and clears every dirty flag; in
		// that case the bounds are not recalculated.
		if (vertCountChanged) {
			mesh.uv=UVs;
			mesh.colors=colors;
			mesh.triangles=triIndices;
			vertCountChanged=false;
			uvsChanged=false;
			colorsChanged=false;
		} else {
			if (uvsChanged) {
				mesh.uv=UVs;
				uvsChanged=false;
			}
			if (colorsChanged) {
				colorsChanged=false;
				mesh.colors=colors;
			}
			if (updateBounds||autoUpdateBounds) {
				mesh.RecalculateBounds();
				updateBounds=false;
			}
		}
	}
}
