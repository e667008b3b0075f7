// Stands in for Unity's AudioSource: there is no sound device, so playing writes one line.
namespace UnityEngine {

	public class AudioSource {

		public void PlayDelayed(float delay) {
			System.Console.WriteLine("AudioSource plays after " + delay + " seconds");
		}
	}
}
