using LorreVik.Policy.AuthSignals;
using Xunit;

public class SignalTests
{
    [Fact]
    public void UnsetEvidenceEnumeratesAsEmpty() => Assert.Empty(new PolicyAuthSignal { Id = "s1" }.Evidence);
}
