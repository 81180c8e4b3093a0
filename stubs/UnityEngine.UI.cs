// Stand-in for Unity's UI components that src/ uses; not the real UnityEngine.UI. Nothing is drawn:
// the host prints them.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public float fillAmount = 1f;
	}
}
