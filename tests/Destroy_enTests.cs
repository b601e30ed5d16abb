/*
 * Checks that Destroy_en removes its Objetivo after MatameEn seconds: it is still alive after 59
 * steps and gone after 62.
 */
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
        var killer = Motor.Pon<Destroy_en>("Killer");
        killer.Objetivo = objetivo;
        killer.MatameEn = 2;
        Motor.Corre(59 * Motor.Paso);
        Assert.True(objetivo);
        Motor.Corre(3 * Motor.Paso);
        Assert.False(objetivo);
    }
}
