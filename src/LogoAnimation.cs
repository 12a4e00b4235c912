/*
 * Plays the logo sequence's sounds, and when AnimationComplete is called it frees unused assets
 * and loads scene index 1. PlaySound uses the AudioSource on "Main Camera", while the numbered
 * methods play their clips one-shot on this object's own source.
 */
using UnityEngine;

public class LogoAnimation : MonoBehaviour {

	public AudioClip LogoSound1;
	public AudioClip LogoSound2;
	public AudioClip LogoSound3;
	public AudioClip LogoSound4;
	public AudioClip LogoSound5;
	
	public void AnimationComplete()
	{
		Resources.UnloadUnusedAssets();

		Application.LoadLevel(1);
	}
	
	public void PlaySound()
	{
		GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
	}
	
	public void PlaySound1()
	{
		audio.PlayOneShot(LogoSound1);
	}
	
	public void PlaySound2()
	{
		audio.PlayOneShot(LogoSound2);
	}
	
		public void PlaySound3()
	{
		audio.PlayOneShot(LogoSound3);
	}
	
	public void PlaySound4()
	{
		audio.PlayOneShot(LogoSound4);
	}
	
	public void PlaySound5()
	{
		audio.PlayOneShot(LogoSound5);
	}
}
