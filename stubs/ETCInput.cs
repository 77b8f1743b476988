// Stand-in for the on-screen touch joystick plug-in: GetAxis returns the value that the joystick
// holds for that axis, which the host sets.
using System.Collections.Generic;

public static class ETCInput {
	static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

	public static float GetAxis (string axisName) {
		float value;
		axes.TryGetValue (axisName, out value);
		return value;
	}

	public static void SetAxis (string axisName, float value) {
		axes[axisName] = value;
	}
}
