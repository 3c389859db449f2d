/*
 * On enable, writes each value from Gauge.getNumbers into the label at the same index of
 * OrderedNumbers.
 */
using Jalvevan.Util;
using TMPro;
using UnityEngine;

public class GaugeNumbersUpdater : MonoBehaviour {
    public TextMeshPro[] OrderedNumbers;

    private void OnEnable()
    {
        float[] calculatedNumbers = Gauge.getNumbers();
        for (int i = 0; i < calculatedNumbers.Length; i++)
        {
            OrderedNumbers[i].text = calculatedNumbers[i].ToString();
        }
    }
}
