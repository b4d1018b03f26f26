using System;
using System.Collections.Generic;
using System.Linq;

namespace LorreVik.Policy.AuthSignals;

/// <summary>
/// Evidence reference for an authority signal.
/// </summary>
public record EvidenceRef
{
    public string Kind { get; init; } = string.Empty;

    public string? Uri { get; init; }

    public string? Digest { get; init; }

    public string? Scope { get; init; }
}

/// <summary>
/// Transparency log metadata.
/// </summary>
public record Transparency
{
    public string? RekorUuid { get; init; }

    public string? SkipReason { get; init; }
}

/// <summary>
/// Provenance details for an authority signal input.
/// </summary>
public record Provenance
{
    public string? Pipeline { get; init; }

    /// <summary>
    /// Record equality compares this list item by item, in order, as with Evidence.
    /// </summary>
    public IReadOnlyList<string>? Inputs { get; init; }

    public string? Signer { get; init; }

    public Transparency? Transparency { get; init; }

    public virtual bool Equals(Provenance? other) =>
        other is not null && EqualityContract == other.EqualityContract && Pipeline == other.Pipeline
        && (Inputs is null ? other.Inputs is null : other.Inputs is not null && Inputs.SequenceEqual(other.Inputs))
        && Signer == other.Signer && Transparency == other.Transparency;

    public override int GetHashCode() => HashCode.Combine(Pipeline, Inputs?.Count, Signer, Transparency);
}

/// <summary>
/// Canonical policy-ingestable authority signal record.
/// </summary>
public record PolicyAuthSignal
{
    public string Id { get; init; } = string.Empty;

    public string? Tenant { get; init; }

    public string Subject { get; init; } = string.Empty;

    public string SignalType { get; init; } = string.Empty;

    public string? Source { get; init; }

    public double? Confidence { get; init; }

    /// <summary>
    /// Record equality compares this list item by item, in order, so equal evidence held in separate lists
    /// keeps signals equal. It defaults to an empty array, so an unset list enumerates as empty.
    /// </summary>
    public IReadOnlyList<EvidenceRef> Evidence { get; init; } = Array.Empty<EvidenceRef>();

    public Provenance? Provenance { get; init; }

    /// <summary>
    /// Record equality compares this by value and by Kind, so local and UTC values with equal ticks differ.
    /// </summary>
    public DateTime Created { get; init; }

    public virtual bool Equals(PolicyAuthSignal? other) =>
        other is not null && EqualityContract == other.EqualityContract && Id == other.Id && Tenant == other.Tenant
        && Subject == other.Subject && SignalType == other.SignalType && Source == other.Source
        && Confidence.Equals(other.Confidence) && Evidence.SequenceEqual(other.Evidence)
        && Provenance == other.Provenance && Created == other.Created && Created.Kind == other.Created.Kind;

    public override int GetHashCode() =>
        HashCode.Combine(Id, Tenant, Subject, SignalType, Source, Confidence, Evidence.Count, Provenance) ^ Created.GetHashCode();
}
