using System;
using System.Collections.Generic;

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
    /// Record equality compares this list by reference, as with Evidence.
    /// </summary>
    public IReadOnlyList<string>? Inputs { get; init; }

    public string? Signer { get; init; }

    public Transparency? Transparency { get; init; }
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
    /// Record equality compares this list by reference, so equal evidence held in separate lists
    /// makes signals unequal. It defaults to an empty array, so an unset list enumerates as empty.
    /// </summary>
    public IReadOnlyList<EvidenceRef> Evidence { get; init; } = Array.Empty<EvidenceRef>();

    public Provenance? Provenance { get; init; }

    /// <summary>
    /// DateTime equality ignores Kind, so local and UTC values with equal ticks compare equal.
    /// </summary>
    public DateTime Created { get; init; }
}
