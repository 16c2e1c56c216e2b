// A plain stand-in for the Unity engine's UI images.
using System;
using System.Collections;

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
			StartCoroutine(Fade(GetComponent<CanvasRenderer>(), alpha, duration));
		}
		// Moves the alpha linearly to the target over the duration.
		static IEnumerator Fade(CanvasRenderer renderer, float alpha, float duration) {
			float from = renderer.GetAlpha();
			for (float t = 0; t < duration; ) {
				yield return null;
				t += Time.deltaTime;
				renderer.SetAlpha(from + (alpha - from) * Math.Min(1, t / duration));
			}
		}
	}

	public class Image : Graphic {
	}

	public class RawImage : Graphic {
	}
}
