/*
 * Empty MonoBehaviour in the Welrinor namespace with no code of its own.
 */
using UnityEngine;

namespace Welrinor {
	public class AndroidOnly : MonoBehaviour {
	}
}
