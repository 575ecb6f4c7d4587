/*
 * Draws a texture through immediate-mode GUI, sized and placed against the screen or another
 * Sprite2D. Start keeps the inspector values as originals. updateVariables then runs scale, pivot
 * and position in that order, since each step reads the width, height or pivot set by the one
 * before. If the sprite it depends on is not ready, layout waits on that sprite's onReady, and
 * setReady then fires this sprite's own onReady for its dependants. OnGUI rotates, crops and draws
 * the texture and raises mouse events, with a static field letting only the lowest-index sprite
 * under the mouse handle them.
 */
using UnityEngine;

public class Sprite2D : MonoBehaviour
{
	// textures
	public Texture2D texture;
	
	// variables
	public Rect crop = new Rect(0, 0, 1, 1);
	public float width;
	public float height;
	public float scale = 1;
	private float originalWidth;
	private float originalHeight;
	private float originalScale = 1;
	
	// scaling
	public int scaleTo;
	public GameObject scaleAs;

	// position
	public int positionType;
	public int positionTo;
	public float x;
	public float y;
	private float originalX;
	private float originalY;
	
	// position to
	public GameObject posToObj;
	public int positionXfrom = 1;
	public int positionYfrom = 1;
	
	// pivoting
	public int pivotType;
	public float pivotX;
	public float pivotY;
	private float originalPivX;
	private float originalPivY;
	
	// pivot from
	public int pivotXFrom;
	public int pivotYFrom;
	
	// rotation
	public float currentValue;
	public float rotation;
	public float minRotation;
	public float maxRotation = 360.0f;
	
	// events
	public delegate void function();
	public event function onReady;
	
	// mouse events
	public event function mouseDown;
	public event function mouseUp;
	public event function mouseOver;
	public event function mouseOut;
	
	// depth index
	public int index;
	
	// check if textures are scaled and positioned
	public bool posToPiv;
	public bool ready;
	
	// bools for events
	bool hover;
	public bool display = true;
	static int? eventLevel;
	
	// scaling and positioning check
	void Start()
	{
		// A zero width or height means the texture's pixel size, so texture must be set then;
		// these originals are the base every later rescale multiplies.
		if (width == 0)
			width = originalWidth = texture.width;
		else
			originalWidth = width;
			
		if (height == 0)
			height = originalHeight = texture.height;
		else
			originalHeight = height;
		originalScale = scale;
		originalX = x;
		originalY = y;
		originalPivX = pivotX;
		originalPivY = pivotY;
		updateVariables();
	}
	
	// set scale and position if possible
	public void updateVariables()
	{
		// Scaling to another sprite (scaleTo 3) needs its final scale, so if it is not ready the
		// whole layout is deferred to its onReady. Handlers added here stay subscribed, so each
		// later setReady on that sprite reruns this layout.
		if (scaleAs != null && scaleTo == 3 && !scaleAs.GetComponent<Sprite2D>().ready)
		{
			scaleAs.GetComponent<Sprite2D>().onReady += delegate {
				setScale();
				setPivot();
				// When the position target is the scale target, it is already ready here, because
				// setReady sets ready before firing onReady.
				if (posToObj != null && positionTo == 1 && scaleAs != posToObj && !posToObj.GetComponent<Sprite2D>().ready)
				{
					posToObj.GetComponent<Sprite2D>().onReady += delegate {
						setPosition();
						setReady();
					};
				}
				else
				{
					setPosition();
					setReady();
				}
			};
		}
		else
		{
			setScale();
			setPivot();
			if (posToObj != null && positionTo == 1 && !posToObj.GetComponent<Sprite2D>().ready)
			{
				posToObj.GetComponent<Sprite2D>().onReady += delegate {
						setPosition();
						setReady();
				};
			}
			else
			{
				setPosition();
				setReady();
			}
		}
	}
	
	// set ready to true and call onReady function
	void setReady()
	{
		ready = true;
		if (onReady != null)
			onReady();
	}
	
	// scale types
	void setScale()
	{
		if (scaleTo == 1) scaleToWidth();
		else if (scaleTo == 2) scaleToHeight();
		else if (scaleTo == 3 && scaleAs != null) scaleToObject(scaleAs.GetComponent<Sprite2D>());
		else scaleToNone();
	}
	
	// not scaling
	public void scaleToNone()
	{
		scale = originalScale;
		setSize();
	}
	
	// scaling to width
	public void scaleToWidth()
	{
		// For example, originalWidth 256 on a 1024-wide screen with originalScale 1 gives scale 4
		// and width 1024; height scales by the same factor.
		scale = (originalScale * (Screen.width / originalWidth));
		setSize();
	}   
	
	// scaling to height
	public void scaleToHeight()
	{
		scale = (originalScale * (Screen.height / originalHeight));
		setSize();
	}
	
	// scaling to other object
	public void scaleToObject(Sprite2D sprite2D)
	{
		scale = (originalScale * (sprite2D.scale));
		setSize();
	}
	
	// set width, height
	void setSize()
	{
		width = (originalWidth * scale);
		height = (originalHeight * scale);
	}
	
	// set pivot
	void setPivot()
	{
		// x pivot from
		if (pivotXFrom == 0) setPivotXLeft();
		else if (pivotXFrom == 1) setPivotXCenter();
		else setPivotXRight();
		
		// y pivot from
		if (pivotYFrom == 0) setPivotYTop();
		else if (pivotYFrom == 1) setPivotYCenter();
		else setPivotYBottom();
		
		// skewed pivot
		if (pivotXFrom == 3) setPivotXToLeftY();
		else if (pivotXFrom == 4) setPivotXToRightY();
		else if (pivotYFrom == 3) setPivotYToTopX();
		else if (pivotYFrom == 4) setPivotYToBotX();
		
		// pivot type
		if (pivotType == 1)
		{
			// pivotXFrom or pivotYFrom 3 and 4 first fall to right or bottom above, then the skew
			// step derives that axis from the other, and an X skew suppresses any Y skew.
			// pivotType 1 reads the original pivot as a fraction of size, otherwise as pixels:
			// width 200, centre, originalPivX 0.1 gives 100 + 20 = 120. Each call rebuilds from
			// originals, so repeats do not accumulate.
			pivotX += (originalPivX * width);
			pivotY += (originalPivY * height);
		}
		
		else
		{
			pivotX += originalPivX;
			pivotY += originalPivY;
		}
	}
	
	// x pivot
	public void setPivotXLeft()
	{
		pivotX = 0;
	}
	public void setPivotXCenter()
	{
		pivotX = width / 2;
	}
	public void setPivotXRight()
	{
		pivotX = width;
	}
	public void setPivotXToLeftY()
	{
		pivotX = pivotY;
	}
	public void setPivotXToRightY()
	{
		pivotX = width - pivotY;
	}
	
	// y pivot
	public void setPivotYTop()
	{
		pivotY = 0;
	}
	public void setPivotYCenter()
	{
		pivotY = height / 2;
	}
	public void setPivotYBottom()
	{
		pivotY = height;
	}
	public void setPivotYToTopX()
	{
		pivotY = pivotX;
	}
	public void setPivotYToBotX()
	{
		pivotY = height - pivotX;
	}
	
	// set position
	public void setPosition()
	{
		// The target is the screen unless positionTo is 1 with a posToObj. For X, values 0 and 1
		// put this sprite's right or left edge on the target's left edge, 2 centres it, and 3 and
		// 4 put its right or left edge on the target's right edge; Y does the same with top and
		// bottom.
		Rect toRect = new Rect(0, 0, Screen.width, Screen.height);
		
		if (posToObj != null && positionTo == 1)
		{
			Sprite2D otherSpriteToPosTo = posToObj.GetComponent<Sprite2D>();
			toRect = new Rect(otherSpriteToPosTo.x, otherSpriteToPosTo.y, otherSpriteToPosTo.width, otherSpriteToPosTo.height);
		}
			
		// x from
		if (positionXfrom == 0) setXLeftTo(toRect.x);
		else if (positionXfrom == 1) setXRightTo(toRect.x);
		else if (positionXfrom == 2) setXCenterTo(toRect.x + toRect.width / 2);
		else if (positionXfrom == 3) setXLeftTo(toRect.x + toRect.width);
		else if (positionXfrom == 4) setXRightTo(toRect.x + toRect.width);
		
		// y from
		if (positionYfrom == 0) setYTopTo(toRect.y);
		else if (positionYfrom == 1) setYBotTo(toRect.y);
		else if (positionYfrom == 2) setYCenterTo(toRect.y + toRect.height / 2);
		else if (positionYfrom == 3) setYTopTo(toRect.y + toRect.height);
		else if (positionYfrom == 4) setYBotTo(toRect.y + toRect.height);
		
		// position type
		if (positionType == 1)
		{
			// Example: an 800-wide screen, a 100-wide sprite, positionXfrom 2 and no posToPiv give
			// x = 400 - 50 = 350, then positionType 1 adds originalX times 800, otherwise
			// originalX pixels.
			x += (originalX * toRect.width);
			y += (originalY * toRect.height);
		}
		else
		{
			x += originalX;
			y += originalY;
		}
	}
	
	// setting x position
	public void setXLeftTo(float toX)
	{
		// With posToPiv, the pivot rather than the edge lands on toX.
		x = toX - width + (posToPiv ? pivotX : 0);
	}
	public void setXRightTo(float toX)
	{
		x = toX - (posToPiv ? pivotX : 0);
	}
	public void setXCenterTo(float toX)
	{
		x = toX - (posToPiv ? pivotX : width / 2);
	}
	
	// setting y position
	public void setYTopTo(float toY)
	{
		y = toY - height + (posToPiv ? pivotY : 0);
	}
	public void setYBotTo(float toY)
	{
		y = toY - (posToPiv ? pivotY : 0);
	}
	public void setYCenterTo(float toY)
	{
		y = toY - (posToPiv ? pivotY : height / 2);
	}
	
	// gui texture
	void OnGUI()
	{	
		// variables
		Matrix4x4 startMatrix = GUI.matrix;
		Rect cropRect;
		// The crop fractions pick an on-screen group, and the texture is drawn inside it shifted
		// back, so only that part shows: width 200 and crop (0.5, 0, 0.5, 1) give a 100-wide group
		// starting 100 in, showing the right half.
		cropRect = new Rect(x + Mathf.Floor(width * crop.x), y + Mathf.Floor(height * crop.y), width * crop.width, height * crop.height);
			
		// rotation
		rotation = rotation >= 0 ? (rotation - ((int)rotation / 360) * 360) : (rotation - (((int)rotation / 360 - 1) * 360));
		// The line above wraps rotation into 0 to 360 (370 gives 10, -30 gives 330) before
		// clamping. currentValue, clamped to 0 to 100, then replaces it linearly: min 0, max 360
		// and value 25 give 90 degrees.
		if (rotation > maxRotation) rotation = maxRotation;
		else if (rotation < minRotation) rotation = minRotation;
		
		// value rotation
		if (currentValue >= 0 && currentValue <= 100)
			rotation = minRotation + ((maxRotation - minRotation) / 100) * currentValue;
		else if (currentValue < 0)
		{
			currentValue = 0;
			rotation = minRotation;
		}
		else if (currentValue > 100)
		{
			currentValue = 100;
			rotation = maxRotation;
		}
					
	    // drawing
	    GUI.depth = index;
	    
	    // rotate
		GUIUtility.RotateAroundPivot(rotation, new Vector2(x + pivotX, y + pivotY));
	    
	    // draw texture
		GUI.BeginGroup(cropRect);
		{
			GUI.DrawTexture(new Rect(Mathf.Floor(-width * crop.x), Mathf.Floor(-height * crop.y), width, height), texture);
		}
		GUI.EndGroup();
		
	    // interaction
	    Event evt = Event.current;
	    // The hit test uses the unrotated crop rectangle.
	    if (evt.mousePosition.x >= cropRect.x && evt.mousePosition.x <= cropRect.x + cropRect.width && evt.mousePosition.y >= cropRect.y && evt.mousePosition.y <= cropRect.y + cropRect.height)
	    {
	    	// eventLevel is shared by every Sprite2D: the lowest index under the mouse claims it,
	    	// as lower GUI.depth draws on top, and only the claimant raises events.
	    	if (eventLevel == null || eventLevel > index) eventLevel = index;
	    	if (eventLevel == index)
	    	{
		    	switch (evt.type)
				{
					case EventType.MouseDown:
						if (mouseDown != null)
							mouseDown();
						break;
			    		
			    	case EventType.MouseUp:
						if (mouseUp != null)
							mouseUp();
						break;
						
					case EventType.Repaint:
						// hover makes mouseOver fire once per entry until mouseOut clears it.
						if (mouseOver != null && !hover)
						{
							hover = true;
							mouseOver();
						}
						break;
				}
			}
		}
		
		// mouse out
		else
		{
			// Leaving releases the claim so a sprite underneath can take it.
			if (eventLevel == index) eventLevel = null;
			
			if (eventLevel != index)
			{
				switch (evt.type)
				{
			    	case EventType.Repaint:
						if (mouseOut != null && hover)
						{
							hover = false;
							mouseOut();
						}
						break;
				}
			}
		}
	    
	    // again to be safe  
	    GUI.matrix = startMatrix;
	}
}
