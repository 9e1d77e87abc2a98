/*
 * Each AddSprite grows the four parallel arrays by one quad, fills its UVs, white colours and
 * triangle indices, then lets the new Sprite place its vertices. Sprites keep only their
 * firstVertex offset and reach the arrays through the manager's fields, so a Resize that swaps an
 * array leaves them working.
 */
using UnityEngine;
using System.Collections;

// Keeps the quads of its sprites in one mesh: 4 vertices, UVs and colours and 2 triangles a sprite.
public class SpriteManager : MonoBehaviour {
	public Mesh mesh;
	public ArrayList activeBlocks = new ArrayList();
	public Vector3[] vertices = new Vector3[0];
	public Vector2[] UVs = new Vector2[0];
	public Color[] colors = new Color[0];
	public int[] triIndices = new int[0];
	public bool vertCountChanged, uvsChanged, colorsChanged, updateBounds, autoUpdateBounds;

	static Vector2[] quadUVs = { new Vector2(0, 1), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1) };
	static int[] quadTriangles = { 0, 3, 1, 3, 2, 1 };

	void Awake() {
		mesh = new Mesh();
	}

	public Sprite AddSprite(GameObject client, float width, float height) {
		int first = vertices.Length, firstIndex = triIndices.Length;
		System.Array.Resize(ref vertices, first + 4);
		System.Array.Resize(ref UVs, first + 4);
		System.Array.Resize(ref colors, first + 4);
		System.Array.Resize(ref triIndices, firstIndex + 6);
		for (int i = 0; i < 4; i++) {
			UVs[first + i] = quadUVs[i];
			colors[first + i] = Color.white;
		}
		for (int i = 0; i < 6; i++) {
			// Example: the third sprite has first 8, so its indices are 8, 11, 9, 11, 10, 9.
			triIndices[firstIndex + i] = first + quadTriangles[i];
		}
		Sprite sprite = new Sprite(this, client, width, height, first);
		sprite.Transform();
		activeBlocks.Add(sprite);
		vertCountChanged = true;
		return sprite;
	}
}
