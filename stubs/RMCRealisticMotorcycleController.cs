// Small replacement for the motorcycle controller asset that yon drives; not the asset. Each
// physics step it moves its own object forward by motorInput and sideways by steerInput.
using UnityEngine;

public class RMCRealisticMotorcycleController : MonoBehaviour {
	public static float motorInput, steerInput;

	void FixedUpdate () {
		transform.Translate(steerInput, 0, motorInput);
	}
}
