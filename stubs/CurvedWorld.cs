// Stand-in for the Curved World shader controller (VacuumShaders.CurvedWorld): keeps the bend values the game sets.
namespace VacuumShaders.CurvedWorld
{
	public class CurvedWorld_Controller : UnityEngine.MonoBehaviour
	{
		static CurvedWorld_Controller active;

		/// <summary>The controller of the loaded scene, or null when it has none.</summary>
		public static CurvedWorld_Controller get { get { return active; } }

		void Awake() { active = this; }

		public float _V_CW_Bend_X;

		public float _V_CW_Bend_Y;
	}
}
