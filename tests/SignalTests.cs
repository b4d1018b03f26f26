/*
 * Tests that signals compare by content: separately built signals with equal values are equal and
 * hash alike, while changed evidence, inputs or Created kind make them unequal.
 */
using System;
using System.Collections.Generic;
using LorreVik.Policy.AuthSignals;
using Xunit;

public class SignalTests
{
    /// <summary>
    /// Created is one UTC tick; the last test changes only its kind.
    /// </summary>
    static PolicyAuthSignal Build() => new()
    {
        Id = "s1", Created = new(1, DateTimeKind.Utc),
        Evidence = [new() { Kind = "sbom" }], Provenance = new() { Inputs = ["src"] },
    };

    [Fact]
    public void UnsetEvidenceEnumeratesAsEmpty() => Assert.Empty(new PolicyAuthSignal { Id = "s1" }.Evidence);

    [Fact]
    public void SignalsBuiltFromEqualValuesInSeparateListsAreEqual()
    {
        var (a, b) = (Build(), Build());
        Assert.True(a == b && a.Equals(b));
        Assert.Equal(a.GetHashCode(), b.GetHashCode());
        Assert.Single(new HashSet<PolicyAuthSignal> { a, b });
    }

    [Fact]
    public void SignalsWithOtherEvidenceInputsOrCreatedKindAreUnequal()
    {
        var a = Build();
        Assert.NotEqual(a, a with { Evidence = [new() { Kind = "vex" }] });
        Assert.NotEqual(a, a with { Provenance = new() { Inputs = ["lib"] } });
        // DateTime equality ignores Kind, so this passes only if signal equality also compares the
        // kind.
        Assert.NotEqual(a, a with { Created = DateTime.SpecifyKind(a.Created, DateTimeKind.Local) });
    }
}
