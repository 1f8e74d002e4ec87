/*
 * Optionally opens a URL on a tap and returns to the main menu through a preloaded scene. An
 * instance with loadsMenu set starts loading mainMenu in Start with activation held back. It
 * activates the scene once goToMenu becomes true, whether from its own tap or from another
 * instance. Each instance looks up the object tagged loadsMenu and its component of this type so
 * it can forward the request.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnPressLinkOut : MonoBehaviour
{
	public AsyncOperation async;
	public bool useLink;
	public string URL;
	public bool loadsMenu;
	public bool goToMenu;
	public GameObject loadsMenuGameObject;
	private OnPressLinkOut targetloadsMenuScript;

	public OnPressLinkOut()
	{
		useLink = true;
	}

	public virtual IEnumerator Start()
	{
		bool i = true;
		if (this.loadsMenu == i)
		{
			this.async = Application.LoadLevelAsync("mainMenu");
			((AsyncOperation)this.async).allowSceneActivation = false;
			yield return ((AsyncOperation)this.async);
			Debug.Log("Loading complete");
		}
		this.loadsMenuGameObject = GameObject.FindGameObjectWithTag("loadsMenu");
		this.targetloadsMenuScript = ((OnPressLinkOut)this.loadsMenuGameObject.GetComponent(typeof(OnPressLinkOut)));
	}

	public virtual void Update()
	{
		bool i = true;
		if (this.loadsMenu == i && this.goToMenu == i)
		{
			PlayerPrefs.SetInt("StartUpAnimationDelay", 1);
			((AsyncOperation)this.async).allowSceneActivation = true;
		}
	}

	public virtual void OnMouseDown()
	{
		bool i = true;
		if (this.useLink == i)
		{
			Application.OpenURL(this.URL);
		}
		this.goToMenu = true;
		// goToMenu was set just above, so this check depends only on loadsMenu.
		if (this.loadsMenu == i && this.goToMenu == i)
		{
			PlayerPrefs.SetInt("StartUpAnimationDelay", 1);
			((AsyncOperation)this.async).allowSceneActivation = true;
		}
		// Passes the request to the preloading instance, which activates the menu in its Update.
		// The preloader itself never finds it: its Start waits on the held-back load.
		if (this.targetloadsMenuScript != null)
		{
			this.targetloadsMenuScript.goToMenu = true;
		}
		this.goToMenu = true;
	}

	public virtual void Main()
	{
	}
}
