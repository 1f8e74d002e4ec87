/*
 * Checks that a ChangeMaterial on a normal object takes the active vehicle's saved colour index
 * from PlayerPrefs, while one marked as a prop keeps its own preset index.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
	[Fact]
	public void SavedColourPaintsTheVehicleButPropsKeepTheirPresets()
	{
		PlayerPrefs.SetInt("Active Vehicle", 5);
		PlayerPrefs.SetInt("Vehicle05Color", 4);
		var materials = new Material[11];
		for (int i = 0; i < materials.Length; i++) materials[i] = new Material("paint " + i);
		ChangeMaterial vehicle = null, prop = null;
		Host.Build(() =>
		{
			vehicle = new GameObject("Vehicle").AddComponent<ChangeMaterial>();
			prop = new GameObject("Prop").AddComponent<ChangeMaterial>();
			foreach (ChangeMaterial c in new[] { vehicle, prop })
			{
				Scenes.Paint(c.gameObject, "default");
				c.materialsArray = materials;
			}
			prop.isProp = true;
			// All three presets are 9, so the prop must show materials[9] and not the saved index
			// 4, whichever preset it uses.
			prop.defaultInt = prop.tint1Int = prop.tint2Int = 9;
		});
		Host.Step();
		Assert.Same(materials[4], vehicle.GetComponent<Renderer>().sharedMaterial);
		Assert.Same(materials[9], prop.GetComponent<Renderer>().sharedMaterial);
	}
}
