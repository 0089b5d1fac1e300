// Stand-in for the club's web service, which can't be reached from here. It serves every path
// that the app's data services and push service build below /app/v1_01/index.php, from the data
// file club.json, read again on each request (so a feed or a score added to it shows at the app's
// next poll). Paging, lookups by id and "feeds after id" are computed from the file; device
// registrations and their channels are kept in memory and printed. The app keeps its address:
// run it with HTTP_PROXY=http://127.0.0.1:PORT and its requests for www.clubapp.example come here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ClubServer
{
	public static class ClubWebService
	{
		public static void Main(string[] args)
		{
			Build(args).Run();
		}

		public static WebApplication Build(string[] args, string dataFile = null)
		{
			var builder = WebApplication.CreateBuilder(args);
			builder.Logging.ClearProviders();
			var app = builder.Build();
			dataFile = dataFile ?? Path.Combine(AppContext.BaseDirectory, "club.json");
			Func<string, JsonArray> data = key => JsonNode.Parse(File.ReadAllText(dataFile))[key].AsArray();
			var devices = new Dictionary<int, JsonObject>();
			var api = app.MapGroup("/app/v1_01/index.php");

			api.MapGet("/news", (int limit, int offset) => Page(data("news"), "create_date", limit, offset, "content", "links"));
			api.MapGet("/news/{id:int}", (int id) => Json(ById(data("news"), id)));
			api.MapGet("/ticker", (int limit, int offset) => Page(data("tickers"), "scheduled_at", limit, offset, "feeds"));
			// Without its feeds: the ticker screen asks for them through ticker/feed, from id 0, and
			// keeps them newest first.
			api.MapGet("/ticker/{id:int}", (int id) => Json(Without(ById(data("tickers"), id), "feeds")));
			api.MapGet("/ticker/feed/{tickerId:int}/last/{feedId:int}", (int tickerId, int feedId) =>
			{
				var ticker = ById(data("tickers"), tickerId);
				return ticker == null ? Results.NotFound() : Json(new JsonArray(ticker["feeds"].AsArray()
					.Where(f => (int)f["id"] > feedId).OrderByDescending(f => (int)f["id"]).Select(f => f.DeepClone()).ToArray()));
			});
			api.MapGet("/events", () => Json(data("events")));
			api.MapGet("/teams", () => Json(data("teams")));
			api.MapGet("/teams/{id:int}", (int id) => Json(ById(data("teams"), id)));
			api.MapGet("/table", () => Json(data("table")));
			api.MapGet("/links", () => Json(data("links")));
			api.MapGet("/ad/banner", () => Json(data("banners")));
			api.MapGet("/static/content/{type}", (string type) => Json(data("content").FirstOrDefault(c => (string)c["type"] == type)));
			api.MapGet("/static/image", () =>
			{
				var images = data("images").Where(i => (string)i["type"] == "random").ToList();
				return Json(images.Count == 0 ? null : images[Random.Shared.Next(images.Count)]);
			});
			api.MapGet("/static/image/table", () => Json(data("images").FirstOrDefault(i => (string)i["type"] == "table")));

			api.MapPost("/register", (HttpRequest request) =>
			{
				var form = request.Form;
				lock (devices)
				{
					var id = devices.Count == 0 ? 1 : devices.Keys.Max() + 1;
					var device = new JsonObject
					{
						["id"] = id,
						["name"] = (string)form["name"],
						["token"] = (string)form["token"],
						["type"] = (string)form["type"],
						["channel"] = (string)form["channel"]
					};
					devices[id] = device;
					Console.WriteLine("register: device {0} {1} channels {2}", id, device["name"], device["channel"]);
					return Json(device);
				}
			});
			api.MapDelete("/register/{id:int}", (int id) =>
			{
				lock (devices)
				{
					if (!devices.Remove(id))
						return Results.NotFound();
					Console.WriteLine("unregister: device {0}", id);
					return Json(new JsonObject());
				}
			});
			api.MapPost("/register/{id:int}/{change:regex(^(subscribe|unsubscribe)$)}", (int id, string change, HttpRequest request) =>
			{
				string channel = request.Form["0"];
				lock (devices)
				{
					JsonObject device;
					if (!devices.TryGetValue(id, out device))
						return Results.NotFound();
					var channels = ((string)device["channel"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
					channels.Remove(channel);
					if (change == "subscribe")
						channels.Add(channel);
					device["channel"] = string.Join(",", channels);
					Console.WriteLine("{0}: device {1} channel {2}, now {3}", change, id, channel, device["channel"]);
					return Json(device);
				}
			});
			return app;
		}

		private static JsonNode ById(JsonArray items, int id)
		{
			return items.FirstOrDefault(i => (int)i["id"] == id);
		}

		private static JsonNode Without(JsonNode item, params string[] keys)
		{
			if (item == null)
				return null;
			var copy = item.DeepClone().AsObject();
			foreach (var key in keys)
				copy.Remove(key);
			return copy;
		}

		/// <summary>Newest first by the time key; limit items after offset.</summary>
		private static IResult Page(JsonArray items, string timeKey, int limit, int offset, params string[] leftOut)
		{
			return Json(new JsonArray(items.OrderByDescending(i => (long)i[timeKey]).Skip(offset).Take(limit)
				.Select(i => Without(i, leftOut)).ToArray()));
		}

		/// <summary>Null, an unknown id, answers 404.</summary>
		private static IResult Json(JsonNode node)
		{
			return node == null ? Results.NotFound() : Results.Text(node.ToJsonString(), "application/json");
		}
	}
}
