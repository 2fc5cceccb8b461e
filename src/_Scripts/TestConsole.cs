/*
 * Declares an empty internal MonoBehaviour with no behaviour of its own.
 */
using UnityEngine;

namespace _Scripts{
	internal class TestConsole : MonoBehaviour {

	}
}
