/*
 * Nests two lists of route items inside a Data wrapper, one for current routes and one for active
 * routes.
 */
using NorvoTia.Models;
using System.Collections.Generic;

public class Routes
{
    public List<RouteListItem> allCurrentRoutes { get; set; }
    public List<RouteListItem> allActiveRoutes { get; set; }
}

public class Data
{
    public Routes Routes { get; set; }
}
