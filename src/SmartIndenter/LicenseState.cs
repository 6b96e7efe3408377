namespace SmartIndenter;

/// <summary>
/// Enumeration of the possible license states for a specific product.
/// </summary>
public enum LicenseState
{
    /// <summary>
    /// the product is licensed.
    /// </summary>
    Licensed,
    /// <summary>
    /// The product is being used in trial mode.
    /// </summary>
    InTrial,
    /// <summary>
    /// The product is not licensed and any allowed trial period has expired.
    /// </summary>
    TrialExpired,
    /// <summary>
    /// The product was previously licensed but it has been refunded.
    /// </summary>
    Refunded,
    /// <summary>
    /// The product was previously licensed but it has been revoked.
    /// </summary>
    Revoked
}
