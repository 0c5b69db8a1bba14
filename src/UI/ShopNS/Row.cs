/*
 * An empty component with no behavior of its own.
 */
using UnityEngine;

namespace UI.ShopNS
{
public class Row : MonoBehaviour {
	
}
}
