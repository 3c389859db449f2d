/*
 * Sets its own game object active when Unity calls Awake on this component.
 */
using UnityEngine;
using Assets.Jalvevan.UI.Animation;

namespace Assets.Jalvevan.UI
{
    public class UpdateLink : MonoBehaviour
    {
        private void Awake()
        {
            gameObject.SetActive(true);
        }
    }
}
