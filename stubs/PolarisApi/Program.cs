// Stand-in for the transit GraphQL API that GraphRouteDataStore posts its query to, which can't be
// had here: serves the routes of the JSON file named as the first argument, read at start, and
// runs each POST to /graphql against a schema with just what the app asks for.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using GraphQL;
using GraphQL.SystemTextJson;
using GraphQL.Transport;
using GraphQL.Types;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace PolarisApi
{
    public static class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// args: the routes file, then the web host's own options such as --urls.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var routes = JsonSerializer.Deserialize<List<AllCurrentRoute>>(File.ReadAllText(args[0]));
            var schema = Schema.For(@"
                type Query { routes: Routes }
                type Routes { allCurrentRoutes: [Route] }
                type Route { routeId: String busId: String routeColor: String routeUrl: String routeDescription: String routeTitle: String }");
            var serializer = new GraphQLSerializer();
            var app = WebApplication.CreateBuilder(args[1..]).Build();
            app.MapPost("/graphql", async (HttpContext http) =>
            {
                var request = await serializer.ReadAsync<GraphQLRequest>(http.Request.Body);
                var result = await new DocumentExecuter().ExecuteAsync(options =>
                {
                    options.Schema = schema;
                    options.Query = request.Query;
                    options.Variables = request.Variables;
                    options.Root = new { routes = new { allCurrentRoutes = routes } };
                });
                http.Response.ContentType = "application/json";
                await serializer.WriteAsync(http.Response.Body, result);
            });
            return app;
        }
    }
}
