/*
 * Empty MonoBehaviour; attaching it adds no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class UAP_ScrollControl : MonoBehaviour
{
}
