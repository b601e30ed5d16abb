using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Destroy_enTests
{
    [Fact]
    public void RemovesItsObjetivoMatameEnSecondsAfterItStarts()
    {
        Host.Reset();
        var objetivo = new GameObject("Objetivo");
        var killer = new GameObject("Killer").AddComponent<Destroy_en>();
        killer.Objetivo = objetivo;
        killer.MatameEn = 2;
        for (int i = 0; i < 59; i++) Host.Frame(1 / 30f);
        Assert.True(objetivo);
        for (int i = 0; i < 3; i++) Host.Frame(1 / 30f);
        Assert.False(objetivo);
    }
}
