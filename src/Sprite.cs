/*
 * Writes its quad's corners straight into the manager's shared vertices array from firstVertex on,
 * top-left, bottom-left, bottom-right, top-right, matching the UV order the manager sets.
 */
using UnityEngine;

// A quad of a SpriteManager's mesh that stands around its client's position.
public class Sprite {
	public int drawLayer;
	SpriteManager manager;
	GameObject client;
	float width, height;
	int firstVertex;

	public Sprite(SpriteManager manager, GameObject client, float width, float height, int firstVertex) {
		this.manager = manager;
		this.client = client;
		this.width = width;
		this.height = height;
		this.firstVertex = firstVertex;
	}

	/// <summary>
	/// Example: a 2 by 1 sprite at (5, 3, 0) gets corners from x 4 to 6 and y 2.5 to 3.5, all at
	/// the client's z.
	/// </summary>
	public void Transform() {
		Vector3 p = client.transform.position;
		float w = width / 2, h = height / 2;
		manager.vertices[firstVertex] = new Vector3(p.x - w, p.y + h, p.z);
		manager.vertices[firstVertex + 1] = new Vector3(p.x - w, p.y - h, p.z);
		manager.vertices[firstVertex + 2] = new Vector3(p.x + w, p.y - h, p.z);
		manager.vertices[firstVertex + 3] = new Vector3(p.x + w, p.y + h, p.z);
	}
}
