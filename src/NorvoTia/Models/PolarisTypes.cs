using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoTia.Models
{
	/// <summary>
	/// This class seems to be a standard class the Polaris API uses for responding to a GraphQL request
	/// </summary>
	public class GraphQLResponseObject
	{
		/// <summary>
		/// Property names are lower case so that they match the response keys exactly.
		/// </summary>
		public Data data { get; set; }
		public object errors { get; set; }
		public string query { get; set; }
		public Document document { get; set; }
		public Operation operation { get; set; }
		public List<Perf> perf { get; set; }
		public bool exposeExceptions { get; set; }
		public object extensions { get; set; }
	}

	#region View Display Models

	/// <summary>
	/// This class is used for displaying a list of routes in the RouteList view
	/// </summary>
	public class RouteListItem
	{
		public string RouteId { get; set; }
		public string RouteTitle { get; set; }
		public string RouteDescription { get; set; }
		public string RouteUrl { get; set; }
		public string RouteColor { get; set; }
		[JsonIgnore]
		public Color RouteDisplayColor
		{
			get
			{
				// Use gray if no route color is set
				if (String.IsNullOrEmpty(RouteColor))
				{
					// A null or empty RouteColor gets a fixed gray stripe.
					return Color.DarkGray;
				}
				else
				{
					return Color.FromHex(RouteColor);
				}
			}
		}
	}

	#endregion
}
