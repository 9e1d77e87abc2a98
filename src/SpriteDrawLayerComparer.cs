/**

Used in conjunction with the Array.Sort
Uses IComparer interface to carry out a sort based on the draw layer
	
**/

using UnityEngine;
using System.Collections;

public class SpriteDrawLayerComparer : System.Collections.IComparer {
	
	static Sprite s1, s2;
	
    int System.Collections.IComparer.Compare(System.Object a, System.Object b) {
        s1=(Sprite)a;
		s2=(Sprite)b;
		// Sorts ascending by drawLayer; Array.Sort is unstable, so equal layers keep no set order.
		if (s1.drawLayer>s2.drawLayer) return (1);
		if (s1.drawLayer<s2.drawLayer) return (-1);
		return (0);
    }
}
