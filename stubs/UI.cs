// Stand-in for Unity's UI slider (UnityEngine.UI): keeps its value; no drawing.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float minValue { get; set; }

		public float maxValue { get; set; } = 1f;

		public float value { get; set; }

		public float normalizedValue { get { return maxValue == minValue ? 0f : (value - minValue) / (maxValue - minValue); } }
	}
}
