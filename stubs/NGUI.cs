// A stand-in for NGUI, an asset-store UI plug-in for Unity: only the widget members that src/ and
// the example use. Nothing is drawn; the host sets UICamera.hoveredObject before it sends OnClick.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	
	public class AnchorPoint {
		
		public float relative;
		
		public float absolute;
		
		public void Set (float relative, float absolute) {
			this.relative = relative;
			this.absolute = absolute;
		}
	}
	
	public AnchorPoint leftAnchor = new AnchorPoint();
	
	public AnchorPoint rightAnchor = new AnchorPoint();
	
	public AnchorPoint bottomAnchor = new AnchorPoint();
	
	public AnchorPoint topAnchor = new AnchorPoint();
	
	public int width = 100;
	
	public int height = 100;
	
	private float mAlpha = 1f;
	
	public float alpha {
		get { return mAlpha; }
		set { mAlpha = value < 0f ? 0f : value > 1f ? 1f : value; }
	}
	
	public void SetDimensions (int w, int h) {
		width = w;
		height = h;
	}
}

public class UILabel : UIWidget {
	
	public string text = "";
}

public class UISprite : UIWidget {
}

public class UICamera : MonoBehaviour {
	
	public static GameObject hoveredObject;
}
