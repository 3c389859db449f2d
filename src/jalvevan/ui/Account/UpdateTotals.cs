/*
 * Fills three text fields from the stored results summary each time the object is enabled, and
 * leaves them unchanged when no results manager exists.
 */
using UnityEngine;
using TMPro;

namespace Jalvevan.UI.Account
{
    public class UpdateTotals : MonoBehaviour
    {

        public TextMeshPro Total;
        public TextMeshPro Highest;
        public TextMeshPro Average;


        private void OnEnable()
        {
            if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
            {
                var summary = GlobalTestConfiguration.Instance.GetResultPersistenceManager().GetSummary();
                Total.text = summary.Count + "";
                // Multiplies by 8 and divides by one million, so a Highest of 12500000 shows as
                // "100.00".
                Highest.text = (8f * summary.Highest / 1000000f).ToString("0.00");
                Average.text = (8f * summary.Average / 1000000f).ToString("0.00");
            }
        }
    }
}
