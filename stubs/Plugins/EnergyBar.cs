// Stand-in for the energy bar plug-in: a bar whose value is kept within its minimum and maximum.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
	public int valueMin = 0, valueMax = 100;
	float current;
	public float valueCurrent
	{
		get { return current; }
		set { current = Mathf.Clamp(value, valueMin, valueMax); }
	}
}
