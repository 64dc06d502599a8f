/// <summary>
/// Holds one route's identifiers, link, description, title and color as unvalidated strings.
/// </summary>
public class AllCurrentRoute
{
    public string routeId { get; set; }
    public string busId { get; set; }
    public string routeUrl { get; set; }
    public string routeDescription { get; set; }
    public string routeTitle { get; set; }
    public string routeColor { get; set; }
}
