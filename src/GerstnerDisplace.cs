/*
 * Gets its displacement keyword switching entirely from Displace and adds nothing of its own.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(WaterBase))]
public class GerstnerDisplace : Displace
{

}
