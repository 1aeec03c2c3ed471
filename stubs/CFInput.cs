// Stand-in for CFInput, the touch-controls asset: its on-screen joystick and buttons hand on to
// UnityEngine.Input, whose values the host sets.
using UnityEngine;

public static class CFInput {
	public static float GetAxisRaw(string axisName) => Input.GetAxisRaw(axisName);
	public static bool GetButtonDown(string buttonName) => Input.GetButtonDown(buttonName);
}
