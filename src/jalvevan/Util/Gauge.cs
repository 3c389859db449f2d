/*
 * Maps a speed in Mbps to a gauge needle angle by linear interpolation between adjacent tick
 * marks. The tick table is static and mutable: UpdateGaugeScale rescales it, and that change
 * affects getNumbers and every later angle calculation. DisplayNewGauge hides a gauge object and
 * puts a fresh prefab instance under the same parent.
 */
using Assets.Jalvevan.Util;
using UnityEngine;

namespace Jalvevan.Util
{
    public class Gauge
    {

        /// <summary>
        /// The unscaled copy, so UpdateGaugeScale always multiplies the original ticks instead of
        /// compounding earlier scales.
        /// </summary>
        private static float[] numbersBase = new float[] {0, 2, 5, 10, 20, 50, 150, 300, 500};

        //numbers representing the gauge tickmarks
        private static float[] numbers = new float[] { 0, 2, 5, 10, 20, 50, 150, 300, 500 };

        //the gauge angles matching to numbers
        private static float[] angles = new float[] {320, 280.4f, 246.2f, 213.8f, 178.5f, 144.5f, 112.5f, 73.6f, 39.2f};

        public static float[] getNumbers()
        {
            return numbers;
        }

        /// <summary>
        /// Scale 2 turns the ticks into 0, 4, 10, 20, 40, 100, 300, 600, 1000.
        /// </summary>
        public static void UpdateGaugeScale(int scale)
        {
            for (int i = 0; i < numbers.Length; ++i)
            {
                numbers[i] = numbersBase[i] * scale;
            }
        }

        /// <summary>
        /// With the default ticks, 7 Mbps picks index 2 (5, 246.2) and index 3 (10, 213.8), giving
        /// 246.2 + 2 * -32.4 / 5 = 233.24. Angles fall as speed rises, so taking the Max with
        /// angles[8] clamps the result at 39.2.
        /// </summary>
        public static float CalculateAngleFromMbps(float mbps)
        {
            if (mbps < 0)
            {
                return angles[0];
            }
            int minNumber = 0;
            int maxNumber;
            // If mbps is at or above every tick, the loop never breaks and minNumber stays 0, so
            // the extrapolated angle drops far below 39.2 and the final Max clamps it there.
            for (int i = 0; i < numbers.Length; i++)
            {
                if (numbers[i] > mbps)
                {
                    minNumber = Mathf.Max(0, i - 1);
                    break;
                }
            }
            // Caps the index at 8 to stay inside the nine-entry tables.
            maxNumber = Mathf.Min(8, minNumber + 1);


            float minNumberMbps = numbers[minNumber];
            float maxNumberMbps = numbers[maxNumber];
            float minAngle = angles[minNumber];
            float maxAngle = angles[maxNumber];

            return Mathf.Max(minAngle + ((mbps - minNumberMbps) * (maxAngle - minAngle)) / (maxNumberMbps - minNumberMbps), angles[8]);
        }

        /// <summary>
        /// Subtracts a random amount between a tenth and a fifth of the value.
        /// </summary>
        public static float DecreaseFloat(float currentValue)
        {
            return currentValue - UnityEngine.Random.Range(currentValue * 0.2f, currentValue * 0.1f); //decrease ..
        }

        public static void DisplayNewGauge(Transform transform, GameObject gameObject)
        {
            gameObject.SetActive(false);
            GameObject gObj = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/GaugeComponent"));
            // Parenting to transform.parent places the new gauge beside the given transform.
            gObj.transform.parent = transform.parent;
            TranslationUtil.updateLocalization(gObj);
            gObj.GetComponent<GaugeComponentAnim>().IsFirstTime = false;
        }
    }
}
