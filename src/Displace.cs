/*
 * Switches global shader keywords so vertex displacement is on while this component is enabled, in
 * edit mode as well as play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(WaterBase))]
public class Displace : MonoBehaviour
{
	WaterBase waterBase;
	
	public void Start()
	{
		if (!waterBase)
		{
			waterBase = (WaterBase) gameObject.GetComponent(typeof(WaterBase));	
		}
	}
	
	public void OnEnable()
	{
		// Each ON/OFF pair is set together so exactly one keyword of the two stays active.
		Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
		Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
	}
	
	public void OnDisable()
	{
		Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
		Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
	}

}
