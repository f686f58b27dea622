// Stand-in for the iTween package: the component type alone, which the scripts look for and remove.
using UnityEngine;

public class iTween : MonoBehaviour
{
}
