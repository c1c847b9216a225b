// Stand-in for the touch-controls asset: the object that carries it is all the scripts use.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
