/*
 * Acts as one key of a code pad. On click it writes its number into CodeEntryManager and raises
 * newIntAdded, and the manager's next Update places the number in the first empty slot.
 */
using System;
using UnityEngine;

[Serializable]
public class CodeEntryButton : MonoBehaviour
{
	public int button;

	public GameObject codeEntryManagerGameObject;

	private CodeEntryManager targetCodeEntrScript;

	public CodeEntryButton()
	{
		button = 1;
	}

	public virtual void Awake()
	{
		// Cached once. The referenced object must carry a CodeEntryManager, or the click handler
		// fails.
		targetCodeEntrScript = (CodeEntryManager)codeEntryManagerGameObject.GetComponent(typeof(CodeEntryManager));
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUpAsButton()
	{
		targetCodeEntrScript.intToAdd = button;
		targetCodeEntrScript.newIntAdded = true;
	}

	public virtual void Main()
	{
	}
}
