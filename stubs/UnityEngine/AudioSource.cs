// Engine stand-in (Unity): a speaker; a sound played is printed.
using System;

namespace UnityEngine {

	public class AudioSource : Behaviour {

		public void PlayOneShot(AudioClip __clip) {

			Console.WriteLine("sound: " + __clip.name);
		}
	}
}
