// Stand-in for the 2D toolkit's button: the scripts only turn it on and off, and the host presses it by sending the handler's message.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
