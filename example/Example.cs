/*
 * Builds a sample signal with evidence and provenance, prints it and each evidence entry, then
 * compares it with a fresh copy.
 */
#:project ../src/LorreVik.Policy.AuthSignals.csproj
using LorreVik.Policy.AuthSignals;
PolicyAuthSignal Build() => new()
{
    Id = "sig-1", Subject = "pkg:app@1.0", SignalType = "attestation", Created = DateTime.UnixEpoch,
    Evidence = [new() { Kind = "sbom", Digest = "sha256:ab12" }, new() { Kind = "vex", Scope = "prod" }],
    Provenance = new() { Pipeline = "ci", Inputs = ["src"], Transparency = new() { SkipReason = "offline" } },
};
var signal = Build();
Console.WriteLine(signal);
foreach (var evidence in signal.Evidence) Console.WriteLine(evidence);
// Build runs again, so both sides hold separate list instances.
Console.WriteLine($"Equal: {signal == Build()}");
