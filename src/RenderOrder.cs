/*
 * Empty component whose RequireComponent attribute makes Unity ensure a Renderer on its
 * GameObject.
 */
using UnityEngine;

[RequireComponent (typeof (Renderer))]
public class RenderOrder : MonoBehaviour
{
	
}
