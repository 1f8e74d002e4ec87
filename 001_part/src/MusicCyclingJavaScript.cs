/*
 * Picks a soundtrack layout from the saved active vehicle number, then steps through up to six
 * track slots, each played a set number of times before moving on. Start overwrites the slots,
 * their lengths in seconds and the loop settings for known vehicle numbers, then starts slot 0 on
 * the required AudioSource. FixedUpdate compares the source's playback time with the current
 * slot's length and either restarts the clip or switches to the next slot. lastTrack holds the
 * current slot and loopCounter the plays so far.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class MusicCyclingJavaScript : MonoBehaviour
{
	/// <summary>
	/// Indexes 0 to 5 are read or written below, so the array needs six entries whenever a later
	/// slot can be reached.
	/// </summary>
	public AudioClip[] soundtrack;
	public float audioSourceTime;
	public int audioCheck;
	/// <summary>
	/// Each length is compared with AudioSource.time, so a slot is restarted or left once playback
	/// reaches this value, even if the clip itself runs longer.
	/// </summary>
	public float track0Length = 12.852f;
	public float track1Length = 25.652f;
	public float track2Length = 25.652f;
	public float track3Length = 25.652f;
	public float track4Length = 25.652f;
	public float track5Length = 25.652f;
	
	public AudioClip[] vehicle3Tracks;
	public AudioClip[] vehicle5Tracks;
	public AudioClip[] vehicle6Tracks;
	public AudioClip[] vehicle7Tracks;
	public AudioClip[] vehicle8Tracks;
	public AudioClip[] vehicle9Tracks;
	public AudioClip[] vehicle10Tracks;
	public AudioClip[] vehicle11Tracks;
	public AudioClip[] vehicle12Tracks;
	public AudioClip[] vehicle13Tracks;
	public AudioClip[] vehicle14Tracks;
	public AudioClip[] vehicle16Tracks;
	public AudioClip[] vehicle17Tracks;
	public AudioClip[] vehicle32Tracks;
	
	/// <summary>
	/// The slot now playing, 0 to 5; FixedUpdate acts only on these values.
	/// </summary>
	public int lastTrack;
	public bool loop0Endless;
	/// <summary>
	/// loopCounter is set to 1 when a slot starts, so a repeat count of 2 gives two plays and 1
	/// gives one play. An Endless flag holds the counter at 0, so that slot repeats while its count
	/// is above 0.
	/// </summary>
	public int loop1Repeat = 2;
	public bool loop1Endless;
	public int loop2Repeat = 2;
	public bool loop2Endless;
	public int loop3Repeat = 1;
	public bool loop3Endless;
	public int loop4Repeat = 2;
	public bool loop4Endless;
	public int loop5Repeat = 5;
	public int loopCounter;
	public bool musicPlaying;
	public GameObject transitionSound;
	public AudioSource audioSource;
	public int activeVehicle;

	// Use this for initialization
	public virtual void  Start (){
			// PlayerPrefs.GetInt returns 0 when the key is missing, and 0 matches no branch below,
			// so the inspector settings stay in use.
			activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		
		// Each branch replaces only the slots, lengths and loop settings it names; anything else
		// keeps its inspector value. Here slots 1 to 4 play once each, then slot 5 repeats.
		if(activeVehicle == 7) {
			soundtrack[0] = vehicle7Tracks[0];
			soundtrack[1] = vehicle7Tracks[0];
			soundtrack[2] = vehicle7Tracks[1];
			soundtrack[3] = vehicle7Tracks[0];
			soundtrack[4] = vehicle7Tracks[1];
			soundtrack[5] = vehicle7Tracks[0];
			track0Length = 38.214f;
			track1Length = 38.214f;
			track2Length = 36.630f;
			track3Length = 38.214f;
			track4Length = 36.630f;
			track5Length = 38.214f;
			loop1Repeat = 1;
			loop2Repeat = 1;
			loop3Repeat = 1;
			loop4Repeat = 1;
			loop5Repeat = 5;
		}
		// Slot 1 loops forever after slot 0, because loop1Endless keeps loopCounter at 0, below
		// loop1Repeat of 1.
		if(activeVehicle == 12) {
			soundtrack[0] = vehicle12Tracks[0];
			soundtrack[1] = vehicle12Tracks[1];
			soundtrack[2] = vehicle12Tracks[1];
			soundtrack[3] = vehicle12Tracks[1];
			soundtrack[4] = vehicle12Tracks[1];
			soundtrack[5] = vehicle12Tracks[1];
			track0Length = 6.270f;
			track1Length = 31.970f;
			loop1Repeat = 1;
			loop1Endless = true;
		}
		if(activeVehicle == 17) {
			soundtrack[0] = vehicle17Tracks[0];
			soundtrack[1] = vehicle17Tracks[0];
			soundtrack[2] = vehicle17Tracks[0];
			soundtrack[3] = vehicle17Tracks[0];
			soundtrack[4] = vehicle17Tracks[0];
			soundtrack[5] = vehicle17Tracks[0];
			track0Length = 31.878f;
			loop0Endless = true;
		}
		// These groups set only slot 0 and loop0Endless, so playback never leaves slot 0 and the
		// other slots are never read.
		if(activeVehicle == 3 || activeVehicle == 26 || activeVehicle == 33 || activeVehicle == 35 ) {
			soundtrack[0] = vehicle3Tracks[0];
			track0Length = 86.955f;
			loop0Endless = true;
		}
		if(activeVehicle == 5 || activeVehicle == 31 ) {
			soundtrack[0] = vehicle5Tracks[0];
			track0Length = 28.776f;
			loop0Endless = true;
		}
		if(activeVehicle == 6 || activeVehicle == 23 || activeVehicle == 30 || activeVehicle == 13) {
			soundtrack[0] = vehicle6Tracks[0];
			track0Length = 69.300f;
			loop0Endless = true;
		}
		if(activeVehicle == 8 || activeVehicle == 15 || activeVehicle == 29) {
			soundtrack[0] = vehicle8Tracks[0];
			track0Length = 62.370f;
			loop0Endless = true;
		}
		if(activeVehicle == 9 || activeVehicle == 24 || activeVehicle == 28) {
			soundtrack[0] = vehicle9Tracks[0];
			track0Length = 29.502f;
			loop0Endless = true;
		}
		
		if(activeVehicle == 11 || activeVehicle == 19 || activeVehicle == 36) {
			soundtrack[0] = vehicle11Tracks[0];
			track0Length = 56.034f;
			loop0Endless = true;
		}
		
		// Slots 0 and 1 play once each, then slot 2 repeats endlessly; slots 3 to 5 are not
		// reached.
		if(activeVehicle == 10 || activeVehicle == 18 || activeVehicle == 25) {
			soundtrack[0] = vehicle10Tracks[0];
			soundtrack[1] = vehicle10Tracks[1];
			soundtrack[2] = vehicle10Tracks[2];
			track0Length = 71.940f;
			track1Length = 71.940f;
			track2Length = 47.949f;
			loop1Repeat = 1;
			loop2Repeat = 1;
			loop2Endless = true;
		}
		if(activeVehicle == 14) {
			soundtrack[0] = vehicle14Tracks[0];
			track0Length = 32.043f;
			loop0Endless = true;
		}
		if(activeVehicle == 16 || activeVehicle == 20 || activeVehicle == 34) {
			soundtrack[0] = vehicle16Tracks[0];
			track0Length = 55.968f;
			loop0Endless = true;
		}
		if(activeVehicle == 32) {
			soundtrack[0] = vehicle32Tracks[0];
			track0Length = 25.542f;
			loop0Endless = true;
		}
		
		
		
		//find the audiosource component
		this.audioSource = (AudioSource) this.GetComponent(typeof(AudioSource));
		
		//Start the music on the first track
		if(audioSource.playOnAwake == false) {
			// With playOnAwake on, lastTrack stays at its default and the source is already
			// playing; it is only moved on to the vehicle's first clip below.
			audioSource.clip = soundtrack[0];
			// Resetting lastTrack and audioCheck here makes FixedUpdate start from slot 0.
			audioSource.Play();
			lastTrack = 0;
			musicPlaying = true;
			audioCheck = 0;
		}
		else if(audioSource.clip != soundtrack[0]) {
			audioSource.clip = soundtrack[0];
			audioSource.Play();
		}
		
	}
	
	public virtual void  FixedUpdate (){		
		audioSourceTime = audioSource.time;
		// Each fixed step that reads a time of exactly 0 is counted; on the second one since the
		// last reset, Play is called again and the count is cleared.
		if(audioSource.time ==0) {
			audioCheck ++;
			if(audioCheck >=2) {
				audioSource.Play();
				audioCheck = 0;
			}
		}
		//start track 0
		if(lastTrack == 0)
			if((audioSource.time >= track0Length || audioCheck > 1)) {
			// musicPlaying is cleared first so that only one of the two blocks below runs: the
			// endless restart sets it back to true, and the switch to slot 1 is then skipped.
			musicPlaying = false;
			//loop track 0 endlessly!
			if(loop0Endless == true)
				if(musicPlaying == false) {
					audioSource.time = 0;
					audioSource.Play();
					lastTrack = 0;
					musicPlaying = true;
					Debug.Log("Music Track 0 looped");
				}
			//switch to track 1
			if(musicPlaying == false) {
				// Slot 1 starts with loopCounter at 1, because this play already counts, or at 0
				// when endless, so the counter never reaches loop1Repeat.
				audioSource.clip = soundtrack[1];
				audioSource.Play();
				lastTrack = 1;
				if(loop1Endless == false)
					loopCounter = 1;
				if(loop1Endless == true)
					loopCounter = 0;
				musicPlaying = true;
				Debug.Log("Music Track Switched to 1");
			}
			
			
			audioCheck = 0;
		}
		
		// This is a separate if, not part of the else chain, so it also runs in the step that just
		// switched from slot 0. Because audioCheck was cleared there, it acts only once slot 1
		// reaches its own length.
		if(lastTrack == 1) {
			// Example with loop1Repeat 2: the counter is 1 at the switch, the first end restarts
			// the clip and raises it to 2, and the second end moves on to slot 2, so slot 1 plays
			// twice.
			if(loopCounter < loop1Repeat) {
				if((audioSource.time >= track1Length || audioCheck > 1)) {
					// Setting time to 0 before Play restarts the same clip from its beginning.
					audioSource.time = 0;
					audioSource.Play();
					lastTrack = 1;
					if(loop1Endless == false)
						loopCounter ++;
					musicPlaying = true;
					Debug.Log("Music Track 1 looped");
					
					audioCheck = 0;
				}
			}
			else if(loopCounter >= loop1Repeat) {
				if((audioSource.time >= track1Length || audioCheck > 1)) {
					audioSource.clip = soundtrack[2];
					audioSource.Play();
					lastTrack = 2;
					if(loop2Endless == false)
						loopCounter = 1;
					if(loop2Endless == true)
						loopCounter = 0;
					musicPlaying = true;
					Debug.Log("Music Track Switched to 2");
					
					audioCheck = 0;
				}
			}
		}
		
		else if(lastTrack == 2) {
			// Slots 2, 3 and 4 follow the same restart-then-advance pattern as slot 1, using their
			// own repeat counts and Endless flags.
			if(loopCounter < loop2Repeat) {
				if((audioSource.time >= track2Length || audioCheck > 1)) {
					audioSource.time = 0;
					audioSource.Play();
					lastTrack = 2;
					if(loop2Endless == false)
						loopCounter ++;
					musicPlaying = true;
					Debug.Log("Music Track 2 looped");
					
					audioCheck = 0;
				}
			}
			else if(loopCounter >= loop2Repeat) {
				if((audioSource.time >= track2Length || audioCheck > 1)) {
					audioSource.clip = soundtrack[3];
					audioSource.Play();
					lastTrack = 3;
					if(loop3Endless == false)
						loopCounter = 1;
					if(loop3Endless == true)
						loopCounter = 0;
					musicPlaying = true;
					Debug.Log("Music Track Switched to 3");
					
					audioCheck = 0;
				}
			}
		}
		
		else if(lastTrack == 3) {	
			
			if(loopCounter < loop3Repeat) {
				if((audioSource.time >= track3Length || audioCheck > 1)) {
					audioSource.time = 0;
					audioSource.Play();
					lastTrack = 3;
					if(loop3Endless == false)
						loopCounter ++;
					musicPlaying = true;
					Debug.Log("Music Track 3 looped");
					
					audioCheck = 0;
				}
			}
			
			else if(loopCounter >= loop3Repeat) {			
				if((audioSource.time >= track3Length || audioCheck > 1)) {
					audioSource.clip = soundtrack[4];
					audioSource.Play();
					lastTrack = 4;
					if(loop4Endless == false)
						loopCounter = 1;
					if(loop4Endless == true)
						loopCounter = 0;
					musicPlaying = true;		
					Debug.Log("Music Track Switched to 4");
					
					audioCheck = 0;
				}
			}
			
		}
		
		else if(lastTrack == 4) {	
			
			if(loopCounter < loop4Repeat) {
				if((audioSource.time >= track4Length || audioCheck > 1)) {	
					audioSource.time = 0;
					audioSource.Play();
					lastTrack = 4;
					if(loop4Endless == false)
						loopCounter ++;
					musicPlaying = true;	
					Debug.Log("Music Track 4 looped");
					
					audioCheck = 0;
				}
			}
			
			else if(loopCounter >= loop4Repeat) {		
				if((audioSource.time >= track4Length || audioCheck > 1)) {
					audioSource.clip = soundtrack[5];
					audioSource.Play();
					lastTrack = 5;
					// Slot 5 has no Endless flag. loopCounter starts at 0 here, and the += 0 below
					// leaves it there, so slot 5 keeps repeating as long as loop5Repeat is above
					// 0.
					loopCounter = 0;
					musicPlaying = true;
					Debug.Log("Music Track Switched to 5");
					
					audioCheck = 0;
				}
			}
			
		}
		
		
		else if(lastTrack == 5) {
			if(loopCounter < loop5Repeat)
				if((audioSource.time >= track5Length || audioCheck > 1)) {
				audioSource.time = 0;
				audioSource.Play();
				lastTrack = 5;
				loopCounter +=0;
				musicPlaying = true;
				Debug.Log("Music Track 5 looped");
				
				audioCheck = 0;
			}
			
			
		}
		
		
	}
}
