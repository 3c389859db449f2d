/*
 * A component whose Start method is empty, so it has no behaviour.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine;

public class AccountHeaderVisibility : MonoBehaviour
{

    void Start ()
    {

	}
}
