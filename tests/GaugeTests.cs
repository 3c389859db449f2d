/*
 * Checks how Gauge maps Mbps to a needle angle. At scale 1, 0 and below are held at 320, and 500
 * and above at 39.2. Scale 2 doubles every tick, so 70 lands where 35 did.
 */
using Jalvevan.Util;
using Xunit;

public class GaugeTests
{
    [Fact]
    public void AngleInterpolatesBetweenTicksAndIsPinnedAtBothEnds()
    {
        Gauge.UpdateGaugeScale(1);
        Assert.Equal(161.5f, Gauge.CalculateAngleFromMbps(35), 2);
        Assert.Equal(320f, Gauge.CalculateAngleFromMbps(-1));
        Assert.Equal(320f, Gauge.CalculateAngleFromMbps(0));
        Assert.Equal(39.2f, Gauge.CalculateAngleFromMbps(500));
        Assert.Equal(39.2f, Gauge.CalculateAngleFromMbps(900));
    }

    [Fact]
    public void ScaleMultipliesTheBaseTicksWithoutCompounding()
    {
        Gauge.UpdateGaugeScale(2);
        Gauge.UpdateGaugeScale(2);
        Assert.Equal(new float[] { 0, 4, 10, 20, 40, 100, 300, 600, 1000 }, Gauge.getNumbers());
        Assert.Equal(161.5f, Gauge.CalculateAngleFromMbps(70), 2);
        // The scale is static, so later tests get scale 1 back.
        Gauge.UpdateGaugeScale(1);
    }
}
