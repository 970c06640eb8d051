using UnityEngine;

/// <summary>
/// Touch input. Mouse button 0 is the one touch.
/// </summary>
public class Utility {

	/// <summary>
	/// True in the frame a touch begins on c, while no dialog is up.
	/// </summary>
	public static bool isClicked_2D(Collider2D c) {
		return isTouchedDown() && !AppController.isDialogue && Physics2D.OverlapPoint(getPositionVector2()) == c;
	}

	public static bool isTouched() {
		return Input.GetMouseButton(0);
	}

	public static bool isTouchedDown() {
		return Input.GetMouseButtonDown(0);
	}

	public static TouchPhase getTouched_Phase2D(int i) {
		if(isTouchedDown()) {
			return TouchPhase.Began;
		}
		return isTouched() ? TouchPhase.Moved : TouchPhase.Ended;
	}

	public static Vector2 getPositionVector2() {
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	/// <summary>
	/// 0: the screen point where a touch began this frame, else zero. 1: the touch's screen point now.
	/// </summary>
	public static Vector3 getPositionVector3(int i) {
		if(i == 0) {
			return isTouchedDown() ? Input.mousePosition : Vector3.zero;
		}
		return Input.mousePosition;
	}
}
