/*
 * Empty component that the example and tests add to the water object.
 */
using UnityEngine;

public class WaterBase : MonoBehaviour
{

}
