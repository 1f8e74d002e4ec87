/*
 * Holds five public flags for social-platform features, and this class never reads them itself.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SocialAPI : MonoBehaviour {

	public bool isAuthenticated = false;
	public bool showSocialWindow = false;
	public bool showTestButtons = true;
	public bool clearAchievements = false;
	public bool loadScores = false;
}
